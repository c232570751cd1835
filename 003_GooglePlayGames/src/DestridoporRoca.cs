/*
 * When a Roca-tagged object enters, spawns an explosion, destroys this object and optionally plays
 * a sound at its position.
 */
using UnityEngine;

public class DestridoporRoca : MonoBehaviour {
	public GameObject explosion;
	public bool HaceRuido;
	public AudioClip Soniquete;

	void OnTriggerEnter(Collider other) {
		if (other.tag == "Roca") {
			Instantiate(explosion, transform.position, transform.rotation);
			Destroy (gameObject);
			if(HaceRuido)
			{
				AudioSource.PlayClipAtPoint(Soniquete, transform.position);
			}

		}
	}
}
