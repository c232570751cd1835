/*
 * Rotates this object about the world Z axis each frame once the linked button's activation flag
 * is set, and stops after the set total angle.
 */
using UnityEngine;

public class AbrirPuerta : MonoBehaviour {
	public GameObject BotonAUsar;
	private ApretarBoton apretarBoton;
	private float totalRotation;
	public float RotacionGradosPorSegundo = 45.0f;
	public float RotacionCuantoRota = 90.0f;


	// Use this for initialization
	void Start () {
		if(BotonAUsar != null)
			apretarBoton = BotonAUsar.GetComponent(typeof(ApretarBoton)) as ApretarBoton;
		if(apretarBoton == null){
			Debug.Log("Cannot find 'ApretarBoton' script");
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Abs on both sides lets a negative limit still bound the turn. At 45 degrees per second
		// and a 90 degree limit, it stops after about 2 seconds.
		if (apretarBoton.BotoncicoActivado == true && Mathf.Abs(this.totalRotation) < Mathf.Abs(this.RotacionCuantoRota)) 
		{
		MoverPuerta ();
		}
	}
	
	void MoverPuerta () {
		var rotationZ = this.transform.rotation.eulerAngles.z;
		this.transform.rotation = Quaternion.AngleAxis(rotationZ + (Time.deltaTime * this.RotacionGradosPorSegundo), Vector3.forward);
		this.totalRotation += Time.deltaTime * RotacionGradosPorSegundo;
	}
}
