/*
 * Stone pickup. On player contact it puts out the fire if the ball is burning, then sets the
 * ball's mass to 5, swaps its material to piedra and sets PelotadeRoca, which Quemarse checks to
 * keep the ball from catching fire.
 */
using UnityEngine;

public class TransformarseEnPiedra : MonoBehaviour {

		
		private GameObject Pelotica;
		public Material piedra;
		private TipoDeBola tipodebola;

		public GameObject ParticulasDeFuego;

		// Use this for initialization
		void Start () 
		{
			// Pelotica and TipodeBolaObject both resolve to the same Player-tagged object.
			Pelotica = GameObject.FindWithTag ("Player");
		GameObject TipodeBolaObject = GameObject.FindWithTag ("Player");
		if (TipodeBolaObject != null) 
		{
			tipodebola = TipodeBolaObject.GetComponent <TipoDeBola>();
		}
		if (tipodebola == null) 
		{
			Debug.Log ("Cannot find 'TipoDeBola' script");
		}
		}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player") 
		{
			if (tipodebola.Pelotadefuego == true){
			tipodebola.Pelotadefuego = false;
			ParticulasDeFuego.GetComponent<ParticleSystem>().Stop();
			ParticulasDeFuego.SetActive (false);
				other.GetComponent <MeshRenderer>().enabled = true;
			}
			Pelotica.rigidbody.mass = 5;
			Pelotica.GetComponent<MeshRenderer>().material = piedra;
			tipodebola.PelotadeRoca = true;
		}

	}
}
