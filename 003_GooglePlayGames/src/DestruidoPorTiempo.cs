/*
 * Destroys its own object TiempoDeVida seconds after it starts.
 */
using UnityEngine;

public class DestruidoPorTiempo : MonoBehaviour {
 
    public float TiempoDeVida;

	void Start ()
	{ 
		Destroy(gameObject, TiempoDeVida); 
	}
}
