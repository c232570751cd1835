/*
 * Pushes this rigidbody upward by Fuerza on every physics step while something stays in its
 * trigger.
 */
using UnityEngine;

public class SubePiedra : MonoBehaviour 
{
    public float Fuerza;
    void OnTriggerStay(Collider Other) 
    {
        rigidbody.AddForce(Vector3.up * Fuerza);
    }
}
