/*
 * When the Player enters this trigger while signed in, reports one achievement as fully complete.
 */
using UnityEngine;

public class LogroTablaSecretaNivel7Jung : MonoBehaviour {
	void OnTriggerEnter(Collider other) {
		if(other.tag == "Player"){
			if(Social.localUser.authenticated){
				Social.ReportProgress("YOUR_ACHIEVEMENT_ID_2",100f,(success) => {
				});
			}
		}
	}
}
