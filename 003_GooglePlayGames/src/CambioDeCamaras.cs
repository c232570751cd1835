/*
 * When the player enters, disables one camera and enables another to switch views.
 */
using UnityEngine;

public class CambioDeCamaras : MonoBehaviour {
	public Camera Camara1AQuitar;
	public Camera Camara2AActivar;
	void OnTriggerEnter(Collider other) 
	{
		if (other.tag =="Player") 
		{
			Camara1AQuitar.enabled = false;
			Camara2AActivar.enabled = true;
		}
	}
}
