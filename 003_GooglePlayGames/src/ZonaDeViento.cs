/*
 * Applies a configurable wind force to the player's ball while it stays inside this trigger,
 * except when the ball's TipoDeBola has PelotadeRoca set. Start finds the Player-tagged object
 * once and keeps its TipoDeBola; on each physics step the handler then scales the vector (VientoX,
 * VientoY, VientoZ) by FuerzaDelViento.
 */
using UnityEngine;

public class ZonaDeViento : MonoBehaviour {
    // Este script es necesario para el efecto de viento. 

    // Si ponés en el inspector los datos que querés, la bola se va a mover en la dirección inspeccionada (X,Y,Z)
    // Mientras mayor sea el X,Y o Z va a ir más rápido en la dirección que le direccionaste. Si querés darle fuerza al viento,
    // deberás configurar FuerzaDelViento cuanto antes.

    // Cuando no le das suficiente fuerza al viento como para moverse y tiene solo 1 dirección (por ejemplo X = 200 y Y = 0),
    // la bola se empieza a "marear".
    public float FuerzaDelViento;
    public float VientoX;
    public float VientoY;
    public float VientoZ;
    private Vector3 Movimiento;
    TipoDeBola tipodebola;

    void Start() {
        GameObject aux = GameObject.FindWithTag("Player");
        if (aux != null) {
            tipodebola = aux.GetComponent<TipoDeBola>();
        }
        if (tipodebola == null) {
            Debug.Log("Cannot find 'TipoDeBola' script");
        }
    }

    private void OnTriggerStay(Collider other) {
        // The tag test runs first, so colliders that are not the player never read tipodebola.
        if (other.tag == "Player" && !tipodebola.PelotadeRoca) {
            Movimiento = new Vector3(VientoX, VientoY, VientoZ);
            // Example: VientoX 2, VientoY 0, VientoZ 0 and FuerzaDelViento 10 give a force of (20,
            // 0, 0) on every physics step.
            other.rigidbody.AddForce(Movimiento * FuerzaDelViento);
        }
    }
}
