/*
 * Destroys this object when the player touches it while TipoDeBola.PelotadeRoca is set. It spawns
 * an explosion and returns the ball to mass 1 with the Normal material.
 */
using UnityEngine;

public class Petarcuandoerespiedra : MonoBehaviour 
{
    private TipoDeBola tipodebola;
    GameObject Pelotica;
    public GameObject explosion;
    public Material Normal;

    void Start()
    {
        Pelotica = GameObject.FindWithTag ("Player");
        
        GameObject playerControllerObject = GameObject.FindWithTag("Player");
        
        if (playerControllerObject != null)
        {
            tipodebola = playerControllerObject.GetComponent <TipoDeBola>();
        }
        
        if (tipodebola == null)
        {
            Debug.Log ("Cannot find 'TipoDeBola' script");
        }
        
    }

    void OnTriggerEnter(Collider other) 
    {
        // Without PelotadeRoca the player's touch has no effect here.
        if (other.tag == "Player" && tipodebola.PelotadeRoca) 
        {
            Instantiate(explosion, transform.position, transform.rotation);
            Pelotica.rigidbody.mass = 1.0f;
            Pelotica.GetComponent<MeshRenderer>().material = Normal;
            // Clearing the shared flag makes other objects using this script ignore the player
            // until PelotadeRoca is set again.
            tipodebola.PelotadeRoca = false;
            Destroy(gameObject);
        }
    }
}
