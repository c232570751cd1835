/*
 * Deactivates the assigned object while the player is inside this trigger and reactivates it when
 * the player leaves.
 */
using UnityEngine;

public class VolverInvisible : MonoBehaviour 
{
    public GameObject ObjetoAVolverInvisible;

    void OnTriggerEnter(Collider other) 
    {
        if (other.tag == "Player") 
        {
            ObjetoAVolverInvisible.SetActive(false);
        }
    }

    void OnTriggerExit(Collider other) 
    {
        if (other.tag == "Player") 
        {
            ObjetoAVolverInvisible.SetActive(true);
        }
    }
}
