/*
 * Makes ObjetoACambiarPadre a child of this object when the player enters the trigger.
 */
using UnityEngine;

public class Cambiarpadre : MonoBehaviour {

	
	public GameObject ObjetoACambiarPadre;
		
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player")
		{
			ObjetoACambiarPadre.transform.parent = gameObject.transform;
		}
	}
}
