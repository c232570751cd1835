/*
 * UI callback that plays clickSound once at this object's position.
 */
using UnityEngine;

public class SonidoBoton : MonoBehaviour {
public AudioClip clickSound;
	public void Sonido () {
		AudioSource.PlayClipAtPoint(clickSound, transform.position);
	}

}
