/*
 * When the player enters and the idol has been taken, reports full progress on an achievement
 * through Unity's Social API, but only if the user is signed in.
 */
using UnityEngine;

public class FinLogroIdolo : MonoBehaviour {
	public LogroIdolo logroidolo;

	// Use this for initialization
	void Start () {
		logroidolo = GameObject.Find ("idolo").GetComponent<LogroIdolo> ();
	
	}

	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player")
		{	
			if (logroidolo.IdoloCogido && Social.localUser.authenticated)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, delegate(bool success){});
			}

		}
	}
}
