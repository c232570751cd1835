/*
 * Tilts this object from the device accelerometer, easing its Euler angles toward the reading
 * scaled by 30 degrees; invertidos flips both axes. euler is public so other code can reset the
 * accumulated tilt.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class PlayerControls : MonoBehaviour
{
    public float VeloocidadDeGiro;
    public float MaximoGiro;
    private float RotacionMaxima;
    public bool invertidos;
    private float Sensivilidad;
    private float normalizedSpeed;
    public Vector3 euler;
    public bool horizontalOrientation;
    
    public PlayerControls()
    {
        RotacionMaxima = 30f;
        Sensivilidad = 1;
        normalizedSpeed = 0.2f;
        euler = Vector3.zero;
        horizontalOrientation = true;
    }
    
    public virtual void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            // Moves the rotation a fifth of the way back to level, once, at the moment the player
            // leaves.
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.identity, 0.2f);
        }
    }
    
    public virtual void FixedUpdate()
    {
        Vector3 tilt = Input.acceleration;
        if (invertidos)
        {
            euler.z = Mathf.Lerp(euler.z, tilt.x * RotacionMaxima, normalizedSpeed);
            euler.x = Mathf.Lerp(euler.x, -tilt.y * RotacionMaxima, normalizedSpeed);
        }
        else
        {
            // With tilt.x at 0.5 the z target is -15 degrees, and a 0.2 factor gives -3, then
            // -5.4, approaching -15.
            euler.z = Mathf.Lerp(euler.z, -tilt.x * RotacionMaxima, normalizedSpeed);
            euler.x = Mathf.Lerp(euler.x, tilt.y * RotacionMaxima, normalizedSpeed);
        }
        Quaternion rotation = Quaternion.Euler(euler);
        // Sensivilidad is 1, so the rotation is set straight to the smoothed angles.
        transform.rotation = Quaternion.Lerp(transform.rotation, rotation, Sensivilidad);
    }
    public virtual void Main()
    {
    }
}
