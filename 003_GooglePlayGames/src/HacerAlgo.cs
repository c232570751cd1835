/*
 * Finds the object named "dinamita" at Start and sets its ExplotarDinamita HasTenioQueHacerAlgo
 * flag when the Player enters this trigger.
 */
using UnityEngine;

public class HacerAlgo : MonoBehaviour {
	ExplotarDinamita explotardinamita;
	public GameObject Dinamita;

	void Start () {
		Dinamita = GameObject.Find("dinamita");
		explotardinamita = Dinamita.GetComponent<ExplotarDinamita>();
	}
	void OnTriggerEnter(Collider other){
		if(other.tag == "Player"){
			explotardinamita.HasTenioQueHacerAlgo = true;
		}
	}
}
