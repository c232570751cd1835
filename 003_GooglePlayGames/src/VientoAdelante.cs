/*
 * Pushes any rigidbody inside this trigger toward world forward with a force of 5 on every physics
 * step.
 */
using UnityEngine;

public class VientoAdelante : MonoBehaviour {

    private void OnTriggerStay(Collider other) {
        if (other.attachedRigidbody) {
            other.attachedRigidbody.AddForce(Vector3.forward * 5);
        }
    }
}
