/*
 * Counter button. A player press while the flecha-tagged arrow is still down plays the press
 * animation and adds one to the shared counter on the Nivel object.
 */
using UnityEngine;

public class ContarBotones : MonoBehaviour {

	public bool BotoncicoActivado;
	private bool activo;
	private Variables variables;
	private FlechaSubeContador flechasube;

	void Start()
	{
		var nivel = GameObject.FindWithTag("Nivel");
		if(nivel != null)
			variables = nivel.GetComponent(typeof(Variables)) as Variables;
		if(variables == null){
			Debug.Log("Cannot find 'Variables' script");
		}
		var flecha = GameObject.FindWithTag("flecha");
		if(flecha != null)
			flechasube = flecha.GetComponent(typeof(FlechaSubeContador)) as FlechaSubeContador;
		if(flechasube == null){
			Debug.Log("Cannot find 'flechasube' script");
		}

	}

	void OnTriggerEnter(Collider other) 
	{
		if (other.tag == "Player" && flechasube.FlechaActiva == false)
		{
			animation.Play("BotonActivado");
			BotoncicoActivado = true;
			// activo stops later presses of this button from counting again. FlechaSubeContador
			// raises the arrow when the total reaches 4.
			if(activo == false)
			{
				variables.Numerodeveces = variables.Numerodeveces +1;
				activo = true;
			}
			print (variables.Numerodeveces);
		}
	}
}
