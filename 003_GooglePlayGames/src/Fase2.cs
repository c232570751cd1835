/*
 * When the player enters this trigger, it marks level 2 complete in PlayerPrefs, tells the tagged
 * GameController the game is won, and destroys both the player and itself.
 */
using UnityEngine;

public class Fase2 : MonoBehaviour 
{

	public bool Nivel2Completado; 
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

	void OnTriggerEnter (Collider other)
	{
		
		if(other.tag == "Player") // DESTRUYE EXTERIOR
		{ 
			// A value of 1 under "SavedLevel2" marks the level done.
			PlayerPrefs.SetInt ("SavedLevel2" , 1);
			Debug.Log ("SavedLevel = 2");
			gameController.GameWin ();
			Destroy (other.gameObject);
			Destroy (gameObject);
		}
	}
}
