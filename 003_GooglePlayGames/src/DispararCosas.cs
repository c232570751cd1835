using UnityEngine;

public class DispararCosas : MonoBehaviour {
	public bool AlPasar;
	public float RatioDeDisparo;
	public GameObject Disparo;
	private float ProximoDisparo;
	public Transform SpawnDelDisparo;

	private GameObject Disparico;


	void  Update (){
		if (Time.time > ProximoDisparo && AlPasar == false)
		{
		ProximoDisparo = Time.time + RatioDeDisparo;
		Instantiate (Disparo, SpawnDelDisparo.position, SpawnDelDisparo.rotation);
		audio.Play();
		}
	}

	void OnTriggerStay (Collider other)
	{
		if (other.tag == "Player" && Time.time > ProximoDisparo && AlPasar == true)
		{
			ProximoDisparo = Time.time + RatioDeDisparo;
			Disparico = Instantiate (Disparo, SpawnDelDisparo.position, SpawnDelDisparo.rotation)as GameObject; //assigns disparo instance to the variable Disparico
			Disparico.transform.parent=gameObject.transform;
			audio.Play();
			//assigns the main object as the parent of the "Disparo"

		}
			
	}
}
