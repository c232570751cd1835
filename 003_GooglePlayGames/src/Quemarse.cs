/*
 * Fire pickup. When a player that is not stone enters, it shows the ball's fire particles, hides
 * the ball's mesh and sets Pelotadefuego, the flag PrenderFuegoAcosas reads to burn objects
 * instead of killing.
 */
using UnityEngine;

public class Quemarse : PimpedMonoBehaviour {

	private TipoDeBola tipodebola;

	[Tooltip("Son las particulas de fuego que tiene la pelotica como hijo(ParticulasFuegoPelotica, o algo asi), se tienen que añadir aqui")]
	public GameObject ParticulasDeFuego;

	void Start()
	{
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
		// A ball with PelotadeRoca, set by TransformarseEnPiedra, cannot catch fire.
		if (other.tag == "Player" && tipodebola.PelotadeRoca == false)
		{
		ParticulasDeFuego.SetActive (true);
		ParticulasDeFuego.GetComponent<ParticleSystem>().Play();
		other.GetComponent <MeshRenderer>().enabled = false;
		tipodebola.Pelotadefuego = true;
		}
	}
}
