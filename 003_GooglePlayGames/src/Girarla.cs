/*
 * Turns the assigned camera about the world Y axis each frame until the set total is reached, then
 * disables this component three seconds later. Entering its trigger enables it again.
 */
using UnityEngine;
using System.Collections;

public class Girarla : MonoBehaviour {
	public Camera CamaraRotar;
	private float totalRotation;
	public float RotacionGradosPorSegundo = 45.0f;
	public float RotacionCuantoRota = 180.0f;
	
	void OnTriggerEnter(Collider other) 
	{
		gameObject.GetComponent<Girarla>().enabled = true;
	}
	

	void Update () 
	{
		if (Mathf.Abs(totalRotation) < Mathf.Abs(RotacionCuantoRota)) 
		{
			GirarCamara ();
		}
	}	
	
	void GirarCamara () {

		var rotationY = CamaraRotar.transform.rotation.eulerAngles.y;
		CamaraRotar.transform.rotation = Quaternion.AngleAxis(rotationY + (Time.deltaTime * RotacionGradosPorSegundo), Vector3.up);
	    totalRotation += Time.deltaTime * RotacionGradosPorSegundo;
		
		// At 45 degrees per second with a 180 degree limit, the target is met after about 4
		// seconds. totalRotation is never reset, so later enables do not turn the camera again.
		if (Mathf.Abs(totalRotation) >= Mathf.Abs(RotacionCuantoRota))
			StartCoroutine (QuitarElGirar ());
	}
	

	
	IEnumerator QuitarElGirar ()
	{
		yield return new WaitForSeconds (3);
		
		gameObject.GetComponent<Girarla>().enabled = false;
	}
}
