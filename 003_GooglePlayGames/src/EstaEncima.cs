/*
 * Keeps estaencima true while the player stays inside this trigger, and false after it leaves.
 */
using UnityEngine;

public class EstaEncima : MonoBehaviour {
	private VerATraves veratraves;
	public bool estaencima;
	
	void OnTriggerStay(Collider other) 
	{
		if (other.tag == "Player") 
		{	
			estaencima=true;
		}
		
	}
	void OnTriggerExit(Collider other) 
	{
		if (other.tag == "Player") 
		{	
			estaencima=false;
		}
	}
}
