/*
 * Raises the gate once the shared counter on the GameController object equals numerodebotones,
 * then zeroes the counter. PuertaActiva prevents a repeat.
 */
using UnityEngine;

public class VayaSube : MonoBehaviour {
	private Variables variables;
	public bool PuertaActiva;
	public int numerodebotones;

	void Start()
	{
		var gc = GameObject.FindWithTag("GameController");
		if(gc != null)
			variables = gc.GetComponent(typeof(Variables)) as Variables;
		if(variables == null){
			Debug.Log("Cannot find 'Variables' script");
		}
	}
	
	
	void Update ()
	{
		if (variables.Numerodeveces == numerodebotones && PuertaActiva == false) 
		{
			animation.Play("subevaya");
			PuertaActiva = true;
			variables.Numerodeveces=0;
		}
	}
}
