/*
 * Raises the player's rigidbody angular velocity cap to 200 on entering this trigger.
 */
using UnityEngine;

public class PoderCorrerMas : MonoBehaviour 
{
    void OnTriggerEnter(Collider other) 
    {
        if (other.tag == "Player") 
        {
            other.rigidbody.maxAngularVelocity = 200.0f;
        }
    }
}
