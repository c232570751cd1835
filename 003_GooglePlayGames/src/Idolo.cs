/*
 * Finds the chafar component on "RocaPersecutora" at Start. When the Player enters, it hides
 * ObjetoAQuitar, plays the Base animation and the Sonido clip, and sets MataAlJugador.
 */
using UnityEngine;

public class Idolo : MonoBehaviour {

	public GameObject ObjetoAQuitar;
	public GameObject Base;
	public AudioClip Sonido;
	chafar Pedrolo;

	void Start () {
		GameObject go = GameObject.Find("RocaPersecutora");
		if(go != null){
			Pedrolo = go.GetComponent<chafar>();
		}
		if(Pedrolo == null){
			Debug.Log("Cannot find 'TipoDeBola' script");
		}
	}
	void OnTriggerEnter(Collider other){
		if(other.tag == "Player"){
			ObjetoAQuitar.SetActive(false);
			Base.animation.Play();
			AudioSource.PlayClipAtPoint(this.Sonido,transform.position);
			Pedrolo.MataAlJugador = true;
		}
	}
}
