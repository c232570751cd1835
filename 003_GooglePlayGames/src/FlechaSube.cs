/*
 * The first frame its button reports activation, plays Flecha Sube and marks itself active.
 */
using UnityEngine;

public class FlechaSube : MonoBehaviour {
	private Variables variables;
	public bool FlechaActiva;

	public GameObject BotonAUsar;
	private ApretarBoton apretarBoton;
		
	void Start()
	{
		if(BotonAUsar != null)
			apretarBoton = BotonAUsar.GetComponent(typeof(ApretarBoton)) as ApretarBoton;
		if(apretarBoton == null){
			Debug.Log("Cannot find 'ApretarBoton' script");
		}

	}
	
	
	void Update ()
	{
		if (apretarBoton.BotoncicoActivado == true && FlechaActiva == false) 
		{
			animation.Play("Flecha Sube");
			// Clearing the flag lets the button's first-press branch run again.
			apretarBoton.BotoncicoActivado = false;
			FlechaActiva = true;
		}
	}
}
