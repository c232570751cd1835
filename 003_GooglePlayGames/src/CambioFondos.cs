using UnityEngine;

public class CambioFondos : MonoBehaviour {

	public GUITexture Fondo1;
	public GUITexture Fondo2;	
	public GUITexture Fondo3;	
	public GUITexture Fondo4;
	
	public int Rndm;
	
	void Start()
	{
		ponerfondo();

	}
	
	public void ponerfondo ()
	{
		//el fondo que queramos lo metemos aqui :D
		// Random.Range(0,3); da un numero aleatorio entorno a los numeros escritos
		Rndm = Random.Range(0,3);
		if (Rndm == 0)
		{
		Fondo1.enabled=true;
			
		}
		else if (Rndm == 1)
		{
			Fondo2.enabled=true;
		}
		else if (Rndm == 2)
		{
		Fondo3.enabled=true;	
		}
		
		
	}
	
}
