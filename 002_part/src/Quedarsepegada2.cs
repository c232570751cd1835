/*
 * Makes the player ride on this object: while the player stays in the trigger it becomes a child
 * of this transform, and leaving detaches it to the scene root.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class Quedarsepegada2 : MonoBehaviour
{
    
    public Quedarsepegada2()
    {
    }
    
    public virtual void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player" && other.gameObject.transform.parent != base.gameObject.transform)
        {
            other.gameObject.transform.parent = base.gameObject.transform;
        }
    }
    
    public virtual void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            other.gameObject.transform.parent = null;
        }
    }
    public virtual void Main()
    {
    }
}
