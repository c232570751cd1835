/*
 * Scoring pickup: when it touches the player, it spawns the explosion prefab, adds scoreValue
 * through the tagged GameController and destroys itself.
 */
using UnityEngine;

public class Destruccionporcolision : PimpedMonoBehaviour {

	public GameObject explosion;
	public int scoreValue;
	private GameController gameController;
	
	void Start ()
	{
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null)
		{
			gameController = gameControllerObject.GetComponent <GameController>();
		}
		if (gameController == null)
		{
			Debug.Log ("Cannot find 'GameController' script");
		}
	}
	
    void OnTriggerEnter(Collider other) 
    {
        // Objects tagged "Fronteras" return early, and any other tag except Player also does
        // nothing.
        if (other.tag == "Fronteras")
        {
            return; 
        }
		else if(other.tag == "Player")
		{
        	Instantiate(explosion, transform.position, transform.rotation);
        	gameController.AddScore (scoreValue);

        	Destroy (gameObject);
    	}
	}
}
