/*
 * Puts out the fire form. When the player enters while Pelotadefuego is set, the fire particles
 * stop and are deactivated, the ball's mesh is shown again and the flag is cleared.
 */
using UnityEngine;

public class Desquemarse2 : PimpedMonoBehaviour {
	private TipoDeBola tipodebola;
	[Tooltip("Son las particulas de fuego que tiene la pelotica como hijo(ParticulasFuegoPelotica, o algo asi), se tienen que añadir aqui")]
	public GameObject ParticulasDeFuego;
	// Use this for initialization
	void Start () 
	{
		var player = GameObject.FindWithTag("Player");
		if(player != null)
			tipodebola = player.GetComponent(typeof(TipoDeBola)) as TipoDeBola;
		if(tipodebola == null){
			Debug.Log("Cannot find 'TipoDeBola' script");
		}
	}
	
	void OnTriggerEnter(Collider other) 
	{
		if (other.tag =="Player") {
			if(tipodebola.Pelotadefuego){
			ParticulasDeFuego.GetComponent<ParticleSystem>().Stop();
			ParticulasDeFuego.SetActive(false);
			// Uses the entering collider's object, which is the player here, rather than a cached
			// reference.
			other.GetComponent<MeshRenderer>().enabled = true;
			tipodebola.Pelotadefuego=false;
		}	
		
		}
	}
}
