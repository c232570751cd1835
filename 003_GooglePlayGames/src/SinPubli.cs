/*
 * Requests the AdMob banner named Anuncio_1 on every frame while this component is active.
 */
using UnityEngine;

public class SinPubli : MonoBehaviour 
{

	// Use this for initialization
	void Start () {
	
		}
	
	// Update is called once per frame
	void Update () {

		com.microeyes.admob.AdmobManager.ShowBanner("Anuncio_1");
	}
}
