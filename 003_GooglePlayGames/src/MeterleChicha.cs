/*
 * Trigger that, when the player enters, pushes the player's rigidbody by Movimiento times
 * Velocidad and raises its spin limit to 100.
 */
using UnityEngine;

public class MeterleChicha : MonoBehaviour {


	public float Velocidad;
	public Vector3 Movimiento;

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player") {

			other.rigidbody.AddForce(Movimiento*Velocidad);
			other.rigidbody.maxAngularVelocity = 100;
		
		}

	}


}
