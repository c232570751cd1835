/*
 * Spawns waves forever. After EsperaParaEmpezar seconds, it creates CuantosMalos random prefabs
 * from Malos at this position, EsperaParaSalir apart, as children of this object. It then waits
 * EsperaOleada before the next wave.
 */
using UnityEngine;
using System.Collections;

public class Spawn2 : MonoBehaviour 
{
    public GameObject[] Malos;
    public int CuantosMalos;
    public float EsperaParaSalir;
    public float EsperaParaEmpezar;
    public float EsperaOleada;
    private GameObject CosaSpawn;

    void Start()
    {
        StartCoroutine(SpawnWaves());
    }

    IEnumerator SpawnWaves()
    {
        yield return new WaitForSeconds(EsperaParaEmpezar);
        while (true)
        {
            for (int i = 0; i < CuantosMalos; i++)
            {
                // The integer Random.Range excludes its upper bound, so each index is from 0 to
                // Malos.Length - 1.
                GameObject malos = Malos[Random.Range(0, Malos.Length)];
                CosaSpawn = Instantiate(malos, transform.position, transform.rotation) as GameObject;
                CosaSpawn.transform.parent = gameObject.transform;
                yield return new WaitForSeconds(EsperaParaSalir);
            }
            yield return new WaitForSeconds(EsperaOleada);
        }
    }
}
