/*
 * Spins the object each frame about its local axes, scaling each axis value by VelocidadRotacion
 * per second. For example, X 1 with speed 90 turns 90 degrees per second about X.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
    public float RotacionX;
    public float RotacionY;
    public float RotacionZ;
    public float VelocidadRotacion;

	void Update () 
	{
        transform.Rotate(RotacionX * VelocidadRotacion * Time.deltaTime, RotacionY * VelocidadRotacion * Time.deltaTime, RotacionZ * VelocidadRotacion * Time.deltaTime);
	}
}
