/*
 * Lowers the player's rigidbody angular velocity cap to 15 on entering this trigger.
 */
using UnityEngine;

public class ReducirVelocidad : MonoBehaviour
{
    void OnTriggerEnter(Collider other) 
    {
        if (other.tag == "Player")
        {
            other.rigidbody.maxAngularVelocity = 15.0f;
        }
    }
}
