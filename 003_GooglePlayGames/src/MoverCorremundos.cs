/*
 * Each frame, adds a force of velocidaddemovimiento toward world -X to this object's rigidbody, so
 * the push builds up frame by frame.
 */
using UnityEngine;

public class MoverCorremundos : MonoBehaviour {

	public float velocidadderotacion;
	public float velocidaddemovimiento;

	// Update is called once per frame
	void Update () {
		rigidbody.AddForce (Vector3.left * velocidaddemovimiento);
	}
}
