/*
 * Pushes any rigidbody inside this trigger toward world right with a force of 5 on every physics
 * step.
 */
using UnityEngine;

public class VientoDer : MonoBehaviour {

    private void OnTriggerStay(Collider other) {
        if (other.attachedRigidbody) {
            other.attachedRigidbody.AddForce(Vector3.right * 5);
        }
    }
}
