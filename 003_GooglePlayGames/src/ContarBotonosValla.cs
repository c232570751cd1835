/*
 * Counts button presses toward the gate. Variables and VayaSube are found through the
 * GameController and puerta tags, and presses count only while the gate is still down.
 */
using UnityEngine;

public class ContarBotonosValla : MonoBehaviour {
	private bool activo;
	private Variables variables;
	private VayaSube Vayasube;


	public string NombreAnimacion;

	void Start()
	{
		var gc = GameObject.FindWithTag("GameController");
		if(gc != null)
			variables = gc.GetComponent(typeof(Variables)) as Variables;
		if(variables == null){
			Debug.Log("Cannot find 'Variables' script");
		}
		var puerta = GameObject.FindWithTag("puerta");
		if(puerta != null)
			Vayasube = puerta.GetComponent(typeof(VayaSube)) as VayaSube;
		if(Vayasube == null){
			Debug.Log("Cannot find 'Vayasube' script");
		}
		
	}
	
	void OnTriggerEnter(Collider other) 
	{
		if (other.tag == "Player" && Vayasube.PuertaActiva == false)
		{
			animation.Play(NombreAnimacion);
			// Each button adds at most one. VayaSube compares the total with its numerodebotones.
			if(activo == false)
			{
				variables.Numerodeveces = variables.Numerodeveces +1;
				activo = true;
			}
			print (variables.Numerodeveces);
		}
	}
}
