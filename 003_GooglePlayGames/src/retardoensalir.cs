/*
 * One second after start, shows the Free canvas, then hides it two seconds later.
 */
using UnityEngine;
using System.Collections;

public class retardoensalir : MonoBehaviour {
	public Canvas Free;
	// Use this for initialization
	void Start() {

		StartCoroutine(tiempo());
	}
	
	IEnumerator tiempo() {
		yield return new WaitForSeconds(1);
		Free.enabled=true;	
		yield return new WaitForSeconds(2);
		Free.enabled=false;
	}
}
