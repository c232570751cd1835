/*
 * Player-triggered button. Every player entry can play a press animation and sound. The first
 * entry sets BotoncicoActivado, optionally swaps a sign's material, and plays the default
 * animation of each listed object.
 */
using UnityEngine;

public class ApretarBoton : PimpedMonoBehaviour {
	[Tooltip("Elegimos si al apretar hace alguna animacion(de momento solo hace esto el boton)")]
	public bool PoneAnimacion;
	[Tooltip("añadimos el sonido que hara al ser apretado")]
	public AudioClip SonidoApretarBoton;
	[Tooltip("Añadimos los GameObject que se va animar")]
	public GameObject[] ObjetoQueSeVaAnimar;
	[Tooltip("Elegimos si hay un cartel que se va a cambiar de material")]
	public bool CambiaCartel;
	[Tooltip("Añadimos Cual cartel es arrastrando el GameObject (normalmente se llama: cartel flecha)")]
	public GameObject CartelACambiar;
	[Tooltip("Añadimos el Material por el que se cambiara el que hay")]
	public Material MaterialACambiar;
	[Tooltip("De uso interno.")]
	public bool BotoncicoActivado;



	void OnTriggerEnter(Collider other) {
		if (other.tag =="Player") {
				if(PoneAnimacion)	
			{	
				animation.Play("BotonActivado");
				AudioSource.PlayClipAtPoint(SonidoApretarBoton, transform.position);
			}
			if(BotoncicoActivado == false){
				BotoncicoActivado = true;
				if (CambiaCartel)
				{
					CartelACambiar.GetComponent<MeshRenderer>().material = MaterialACambiar;
				}
				for( var i = 0; i < ObjetoQueSeVaAnimar.Length; i++){
					ObjetoQueSeVaAnimar[i].animation.Play();
				}
			}
			
		}
	}
}	
