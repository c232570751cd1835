/*
 * Spike trap: each time the player enters the trigger, waits Tiempo seconds, then plays this
 * object's default animation.
 */
using UnityEngine;
using System.Collections;

public class SacarPinchos : PimpedMonoBehaviour {

	[Tooltip("Tiempo que tardan en salir los pinchos")]
	public float Tiempo;

	void OnTriggerEnter(Collider other) 
	{
		if (other.tag == "Player") 
		{
			StartCoroutine (Animacion ());
		}
	}
	
	IEnumerator Animacion () {
		yield return new WaitForSeconds (Tiempo);
		animation.Play ();
	}
}
