/*
 * Lightning flash loop. Every 46.5 seconds Rayo starts Rayo2, which waits 30.5 seconds and then
 * turns this object's GUITexture on and off three times, 0.1 seconds per step.
 */
using UnityEngine;
using System.Collections;

public class rayo : MonoBehaviour {

	// Use this for initialization
	void Start () {

		StartCoroutine (Rayo ());
	}
	
	IEnumerator Rayo () {


		StartCoroutine (Rayo2 ());
		yield return new WaitForSeconds (46.5f);
		// Instead of looping, Rayo starts a new copy of itself each cycle.
		StartCoroutine (Rayo ());
	}

	IEnumerator Rayo2 () {

		yield return new WaitForSeconds (30.5f);
		guiTexture.enabled = true;
		yield return new WaitForSeconds (0.1f);
		guiTexture.enabled = false;
		yield return new WaitForSeconds (0.1f);
		guiTexture.enabled = true;
		yield return new WaitForSeconds (0.1f);
		guiTexture.enabled = false;
		yield return new WaitForSeconds (0.1f);
		guiTexture.enabled = true;
		yield return new WaitForSeconds (0.1f);
		guiTexture.enabled = false;
	}
}
