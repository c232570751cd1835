/*
 * The dynamite, on the object named dinamita: once HacerAlgo sets HasTenioQueHacerAlgo, it spawns
 * its explosion where it stands and destroys itself.
 */
using UnityEngine;

public class ExplotarDinamita : MonoBehaviour {
	public bool HasTenioQueHacerAlgo;
	public GameObject explosion;

	void Update () {
		if (HasTenioQueHacerAlgo) {
			Instantiate(explosion, transform.position, transform.rotation);
			Destroy (gameObject);
		}
	}
}
