/*
 * On each left click or tap, casts a ray from the main camera through the pointer and sends this
 * object's NavMeshAgent to the point it hits.
 */
using UnityEngine;

public class MoverVagoneta : MonoBehaviour {

	private NavMeshAgent agent;

	void Start () 
	{
		agent = GetComponent<NavMeshAgent>();
	}


	void Update () {

		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			// A click that hits no collider leaves the current destination unchanged.
			if(Physics.Raycast(ray, out hit)){
				agent.SetDestination(hit.point);
			}

		}
	
	}
}
