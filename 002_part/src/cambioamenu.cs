/*
 * Splash screen timer: Start runs as a coroutine, waits five seconds, then loads the scene named
 * Menu.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class cambioamenu : MonoBehaviour
{
    
    public cambioamenu()
    {
    }
    
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(5);
        Application.LoadLevel("Menu");
    }
    public virtual void Main()
    {
    }
}
