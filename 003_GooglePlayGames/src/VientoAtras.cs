/*
 * Pushes any rigidbody staying in this trigger toward world back with a force of 5 on every
 * physics step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class VientoAtras : MonoBehaviour {

    private void OnTriggerStay(Collider other) {
        if (other.attachedRigidbody) {
            other.attachedRigidbody.AddForce(Vector3.back * 5);
        }
    }
}
