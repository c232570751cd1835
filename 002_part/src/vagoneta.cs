/*
 * Once the player first enters the trigger, shuttles the cart forever between where it stood and
 * PuntoB, waiting on MoveObject for each three-second leg and pausing two seconds at each end.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class vagoneta : MonoBehaviour
{
	public GameObject PuntoB;
	private bool enMarcha;
	
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player" && !enMarcha){
			enMarcha = true;
			var pointA = transform.position;
			while (true) {
				yield return StartCoroutine(MoveObject(transform, pointA, PuntoB.transform.position, 3.0f));
				animation.Play("Vagoneta_TiraBola");
				yield return new WaitForSeconds(2);
				yield return StartCoroutine(MoveObject(transform, PuntoB.transform.position, pointA, 3.0f));
				yield return new WaitForSeconds(2);
	        } 
		}
	} 
	
	
	public IEnumerator MoveObject (Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
	    var i= 0.0f;
	    var rate= 1.0f/time;
	    while (i < 1.0f) {
	        // Lerp clamps i to 1, so the last frame lands exactly on endPos; with time 3, i
	        // reaches 0.5 after 1.5 seconds.
	        i += Time.deltaTime * rate;
	        thisTransform.position = Vector3.Lerp(startPos, endPos, i);
	        yield return null;
	    }
	}
}
