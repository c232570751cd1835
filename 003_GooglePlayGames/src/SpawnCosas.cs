/*
 * Endless enemy spawner that Start launches. After EsperaParaEmpezar, each wave spawns CuantosMalos
 * random Malos prefabs at Spaunpoint, one every EsperaParaSalir seconds, then waits EsperaOleada
 * before the next wave.
 */
using UnityEngine;
using System.Collections;

public class SpawnCosas : MonoBehaviour {

public GameObject[] Malos;
public int CuantosMalos;
public float EsperaParaSalir;
public float EsperaParaEmpezar;
public float EsperaOleada;
public GameObject Spaunpoint;
	
	private GameObject CosaSpawn;

	void Start()
	{
	StartCoroutine (SpawnWaves ());
	}

	IEnumerator SpawnWaves ()
	{
		yield return new WaitForSeconds (EsperaParaEmpezar);
		while (true) 
		{
		for (int i = 0; i < CuantosMalos; i++)
		{
			// Integer Random.Range excludes the upper bound, so any index can come up; Malos must
			// not be empty.
			GameObject malos = Malos [Random.Range (0, Malos.Length)];
			Quaternion spawnRotation = Quaternion.identity;
			CosaSpawn = Instantiate (malos, Spaunpoint.transform.position, spawnRotation) as GameObject;
			CosaSpawn.transform.parent = gameObject.transform;
			yield return new WaitForSeconds (EsperaParaSalir);
		}
			yield return new WaitForSeconds (EsperaOleada);
		}	
	}
}
