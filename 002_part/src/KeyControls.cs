/*
 * Tilts this object from the Horizontal and Vertical input axes, easing its angles toward plus or
 * minus RotacionMaxima.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class KeyControls : MonoBehaviour
{
    public float VeloocidadDeGiro;
    public float MaximoGiro;
    public float RotacionMaxima;
    public float Sensivilidad;
    private float normalizedSpeed;
    private Vector3 euler;
    public bool horizontalOrientation;
    
    public KeyControls()
    {
        normalizedSpeed = 0.2f;
        euler = Vector3.zero;
        horizontalOrientation = true;
    }
    
    public virtual void FixedUpdate()
    {
        Vector3 direction = new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"), 0f);
        // Each step closes a tenth of the gap. With RotacionMaxima 30 and right held, euler.z goes
        // 0, -3, -5.7 toward -30; releasing the key eases it back to 0.
        euler.z = Mathf.Lerp(euler.z, -direction.x * RotacionMaxima, 0.1f);
        euler.x = Mathf.Lerp(euler.x, direction.y * RotacionMaxima, 0.1f);
        Quaternion rotation = Quaternion.Euler(euler);
        transform.rotation = Quaternion.Lerp(transform.rotation, rotation, Sensivilidad);
    }
    public virtual void Main()
    {
    }
}
