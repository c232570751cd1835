/*
 * Sets IdoloCogido true when an object tagged Player enters this trigger.
 */
using UnityEngine;

public class LogroIdolo : MonoBehaviour {
	public bool IdoloCogido = false;

	void OnTriggerEnter(Collider other){
			if(other.tag == "Player"){
					IdoloCogido = true;
			}
	}
}
