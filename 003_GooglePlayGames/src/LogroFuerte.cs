/*
 * When the Player enters, reports an achievement at 100% only if the Boton's ApretarBoton flag is
 * false and the user is signed in.
 */
using UnityEngine;

public class LogroFuerte : MonoBehaviour {
	public GameObject Boton;

	void OnTriggerEnter(Collider other) {
		if(other.tag == "Player"){
			if(Boton.GetComponent<ApretarBoton>().BotoncicoActivado == false){
				Debug.Log("boton no activo");
				if(Social.localUser.authenticated){
					Social.ReportProgress("YOUR_ACHIEVEMENT_ID_1",100f,(success) => {
					});
				}
			}
		}
	}
}
