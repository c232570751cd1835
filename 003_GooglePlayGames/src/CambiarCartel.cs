/*
 * Swaps the target sign's material to MaterialACambiar whenever the player enters this trigger.
 */
using UnityEngine;

public class CambiarCartel : MonoBehaviour {
	public Material MaterialACambiar;
	public GameObject CartelACambiar;
	void OnTriggerEnter(Collider other) {
		if (other.tag =="Player") {
			
			CartelACambiar.GetComponent<MeshRenderer>().material = MaterialACambiar;
		}
	}
}
