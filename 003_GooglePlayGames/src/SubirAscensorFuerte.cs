/*
 * One second after the player enters, disables the sphere collider and plays the door animation. A
 * second later it sets puertascerradas, which SubirAscensor watches.
 */
using UnityEngine;
using System.Collections;

public class SubirAscensorFuerte : MonoBehaviour 
{
    public bool puertascerradas;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            StartCoroutine(SubirAscensor());
        }
    }

    IEnumerator SubirAscensor()
    {
        yield return new WaitForSeconds(1.0f);
        // With the collider off, later entries can't start the sequence again.
        GetComponent<SphereCollider>().enabled = false;
        animation.Play("PuertaAscensor2");
        yield return new WaitForSeconds(1.0f);
        puertascerradas = true;
        
    }
}
