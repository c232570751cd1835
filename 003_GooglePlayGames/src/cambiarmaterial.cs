/*
 * Switches this object's MeshRenderer to MaterialACambiar when the player enters; the change is
 * not undone on exit.
 */
using UnityEngine;

public class cambiarmaterial : MonoBehaviour 
{
    public Material MaterialACambiar;

    void OnTriggerEnter(Collider other) 
    {
        if (other.tag == "Player") 
        {
            GetComponent<MeshRenderer>().material = MaterialACambiar;
        }
    }
}
