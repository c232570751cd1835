/*
 * Declares empty Start and Update hooks, so attaching it to an object changes no behaviour.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class mouse : MonoBehaviour
{
    
    public mouse()
    {
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
    public virtual void Main()
    {
    }
}
