/*
 * Deadly boundary. When the player enters, it calls GameOver, destroys the player, spawns an
 * explosion and plays a sound at the player's spot, then destroys itself.
 */
using UnityEngine;

public class Fronteras : MonoBehaviour
{	
	public AudioClip Sonido;
	public GameObject explosion;
	private GameController gameController;
	
	void Start () 
	{
		var gc = GameObject.FindWithTag("GameController");
		if(gc != null)
			gameController = gc.GetComponent(typeof(GameController)) as GameController;
		if(gameController == null){
			Debug.Log("Cannot find 'GameController' script");
		}
		
	}
	
	void OnTriggerEnter(Collider other) 
	{
		if (other.tag =="Player") {
			gameController.GameOver();
			Destroy (other.gameObject);
			// The player is only queued for destruction, so its transform is still readable here.
			Instantiate(explosion, other.transform.position, explosion.transform.rotation);
			AudioSource.PlayClipAtPoint(Sonido, other.transform.position);  
			Destroy (gameObject);
			
		}
	}
}
