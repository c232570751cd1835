/*
 * Breakable obstacle. When the player hits it in rock form, it spawns an explosion and destroys
 * itself. Unless TeQuitaPiedra is off, it also reverts the ball to mass 1, the Normal material and
 * a cleared rock flag.
 */
using UnityEngine;

public class DestruidoPorGolpeDePiedra : MonoBehaviour {
	public GameObject explosion;
	private GameObject Pelotica;
	private TipoDeBola tipodebola;
	private bool Leadao;
	public Material Normal;
	public bool TeQuitaPiedra = true;
	
	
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
		if (other.tag == "Player" && tipodebola.PelotadeRoca) 
		{
			Instantiate(explosion, transform.position, transform.rotation);
			if(TeQuitaPiedra)
			{
			Pelotica.rigidbody.mass=1;
			Pelotica.GetComponent<MeshRenderer>().material=Normal;
			tipodebola.PelotadeRoca=false;
			}
			// Unity defers Destroy to the end of the frame, so nothing here is cut short.
			Destroy (gameObject);
		}
	}

	
}
