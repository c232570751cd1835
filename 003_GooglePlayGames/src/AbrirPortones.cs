/*
 * Plays the assigned opening clip on this object's Animation component.
 */
using UnityEngine;

public class AbrirPortones : MonoBehaviour {

	public AnimationClip AnimacionDeAbrir;

	public void Animacion () {
		GetComponent<Animation>().Play(AnimacionDeAbrir.name);
}
}
