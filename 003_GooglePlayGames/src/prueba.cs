/*
 * Component whose Start and two public methods, nitos and nitos2, have empty bodies.
 */
using UnityEngine;

public class prueba : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	public void nitos () {}
	
	public void nitos2 () {



	}
	
}
