/*
 * When the player enters while in rock form, plays this object's animation and turns the ball back
 * to normal: mass 1, the Normal material, and the rock flag cleared.
 */
using UnityEngine;

public class AnimaSiEresPiedra : MonoBehaviour {
	private GameObject Pelotica;
	private TipoDeBola tipodebola;
	private bool Leadao;
	public Material Normal;
	
	void Start()
	{
		Pelotica = GameObject.FindWithTag ("Player");
		var player = GameObject.FindWithTag("Player");
		if(player != null)
			tipodebola = player.GetComponent(typeof(TipoDeBola)) as TipoDeBola;
		if(tipodebola == null){
			Debug.Log("Cannot find 'TipoDeBola' script");
		}
	}

	void OnTriggerEnter(Collider other) 
	{
		// Leadao keeps this to one time per object.
		if (other.tag == "Player" && tipodebola.PelotadeRoca && !Leadao) 
		{
			animation.Play();
			Pelotica.rigidbody.mass=1;
			Pelotica.GetComponent<MeshRenderer>().material=Normal;
			tipodebola.PelotadeRoca=false;
			Leadao=true;
		}
	}
}
