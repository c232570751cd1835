/*
 * Rotates a set of level objects back to a rest rotation, and moves tagged terrain between layers
 * while the player is inside this trigger. Entering the trigger moves every object tagged terreno
 * in this hierarchy to layer 2, Unity's built-in Ignore Raycast layer. Exiting returns those
 * objects to layer 0. FixedUpdate records the physics step and calls Moving only while
 * Haciendocosas is true. Moving slerps each listed object toward originalRotationValue, zeroes its
 * PlayerControls tilt, and clears the flag once every object has arrived.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public partial class cogercontrol : MonoBehaviour
{
    public Quaternion originalRotationValue;
    public float tiempecico;
    private bool Haciendocosas;
    private float VelocidadDeRegreso;
    public GameObject[] NivelARotarASuSitio;
    
    public cogercontrol()
    {
        VelocidadDeRegreso = 5;
    }
    
    public virtual void Start()
    {
        // The rest rotation is level (identity), and it replaces whatever value was set in the
        // Inspector.
        originalRotationValue = Quaternion.identity;
    }
    
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            SetLayerRecursively(base.gameObject, 2);
            DisableObjects();
        }
    }
    
    /// <summary>
    /// Walks the whole child tree depth first. Only objects tagged terreno change layer, but
    /// untagged objects are still descended into, so tagged grandchildren are reached.
    /// </summary>
    public virtual void SetLayerRecursively(GameObject obj, int newLayer)
    {
        if (obj.tag == "terreno")
        {
            obj.layer = newLayer;
        }
        {
            IEnumerator iterator = UnityRuntimeServices.GetEnumerator(obj.transform);
            while (iterator.MoveNext())
            {
                Transform child = (Transform) RuntimeServices.Coerce(iterator.Current, typeof(Transform));
                SetLayerRecursively(child.gameObject, newLayer);
                UnityRuntimeServices.Update(iterator, child);
            }
        }
    }
    
    public virtual void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            SetLayerRecursively2(base.gameObject, 0);
        }
    }
    
    public virtual void SetLayerRecursively2(GameObject obj, int newLayer)
    {
        if (obj.tag == "terreno")
        {
            obj.layer = newLayer;
        }
        {
            IEnumerator iterator = UnityRuntimeServices.GetEnumerator(obj.transform);
            while (iterator.MoveNext())
            {
                Transform child = (Transform) RuntimeServices.Coerce(iterator.Current, typeof(Transform));
                SetLayerRecursively2(child.gameObject, newLayer);
                UnityRuntimeServices.Update(iterator, child);
            }
        }
    }
    
    public virtual void FixedUpdate()
    {
        // Kept in a field so that Moving can scale its slerp by the physics step.
        tiempecico = Time.fixedDeltaTime;
        if (Haciendocosas)
        {
            Moving();
        }
    }
    
    public virtual void Moving()
    {
        for (int i = 0; i < NivelARotarASuSitio.Length; i++)
        {
            // The slerp factor is step times speed. With a 0.02 s step and speed 5, each step
            // covers 0.1 of the remaining angle, so the approach slows as it nears rest. Zeroing
            // the PlayerControls euler keeps that component's own smoothing from pulling the
            // object back toward the last tilt.
            NivelARotarASuSitio[i].transform.rotation = Quaternion.Slerp(NivelARotarASuSitio[i].transform.rotation, originalRotationValue, tiempecico * VelocidadDeRegreso);
            ((PlayerControls) NivelARotarASuSitio[i].GetComponent(typeof(PlayerControls))).euler = Vector3.zero;
        }
        // Unity's Quaternion == compares by dot product with a small tolerance. Only arrays of one
        // to four entries are checked, and each check needs every entry at rest.
        if (NivelARotarASuSitio.Length == 1 && NivelARotarASuSitio[0].transform.rotation == originalRotationValue)
        {
            Haciendocosas = false;
        }
        if (NivelARotarASuSitio.Length == 2 && NivelARotarASuSitio[0].transform.rotation == originalRotationValue && NivelARotarASuSitio[1].transform.rotation == originalRotationValue)
        {
            Haciendocosas = false;
        }
        if (NivelARotarASuSitio.Length == 3 && NivelARotarASuSitio[0].transform.rotation == originalRotationValue && NivelARotarASuSitio[1].transform.rotation == originalRotationValue && NivelARotarASuSitio[2].transform.rotation == originalRotationValue)
        {
            Haciendocosas = false;
        }
        if (NivelARotarASuSitio.Length == 4 && NivelARotarASuSitio[0].transform.rotation == originalRotationValue && NivelARotarASuSitio[1].transform.rotation == originalRotationValue && NivelARotarASuSitio[2].transform.rotation == originalRotationValue && NivelARotarASuSitio[3].transform.rotation == originalRotationValue)
        {
            Haciendocosas = false;
        }
    }
    public virtual void Main()
    {
    }
}
