using UnityEngine;

public class ContarBotones : MonoBehaviour {

	public bool BotoncicoActivado;
	private bool activo;
	private Variables variables;
	private FlechaSubeContador flechasube;

	void Start()
	{
		var player = GameObject.FindWithTag("Nivel");
		if(player != null)
			variables = player.GetComponent(typeof(Variables)) as Variables;
		if(variables == null){
			Debug.Log("Cannot find 'Variables' script");
		}
		var player2 = GameObject.FindWithTag("flecha");
		if(player2 != null)
			flechasube = player2.GetComponent(typeof(FlechaSubeContador)) as FlechaSubeContador;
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
			if(activo == false)
			{
				variables.Numerodeveces = variables.Numerodeveces +1;
				activo = true;
			}
			print (variables.Numerodeveces);
		}
	}
}
