/*
 * Raises the arrow once the shared counter on the Nivel object is exactly 4, then zeroes the
 * counter. FlechaActiva keeps this from repeating.
 */
using UnityEngine;

public class FlechaSubeContador : MonoBehaviour {
	private Variables variables;
	public bool FlechaActiva;

	void Start()
	{
		var nivel = GameObject.FindWithTag("Nivel");
		if(nivel != null)
			variables = nivel.GetComponent(typeof(Variables)) as Variables;
		if(variables == null){
			Debug.Log("Cannot find 'Variables' script");
		}
	}


	void Update ()
	{
		if (variables.Numerodeveces == 4 && FlechaActiva == false) 
		{
			animation.Play("Flecha Sube");
			FlechaActiva = true;
			variables.Numerodeveces = 0;
		}
	}
}
