/*
 * While the player is inside this trigger, Objeto's MeshCollider is made non-convex; one second
 * after the player leaves, it becomes convex again, unless the player has come back in by then.
 */
using UnityEngine;
using System.Collections;

public class Bujero : MonoBehaviour {
	public GameObject Objeto;

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player")
		{
			StopAllCoroutines();
			Objeto.transform.GetComponent<MeshCollider>().convex = false;
		}
	}
	
		void OnTriggerExit (Collider other)
	{
		if (other.tag == "Player")
		{
			StartCoroutine(Salirfuera());
		}
	}	
	
	IEnumerator Salirfuera ()
	{
		yield return new WaitForSeconds(1);
		Objeto.transform.GetComponent<MeshCollider>().convex = true;
	}	
	
	
}
