/*
 * Launches the object along its local up axis at speed Velocidad once, at start.
 */
using UnityEngine;

public class MoverPalante : MonoBehaviour {
	
	public float Velocidad;
	
	void Start ()
	{
		rigidbody.velocity = transform.up * Velocidad;
	}
	
}
