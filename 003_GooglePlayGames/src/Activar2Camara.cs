/*
 * Turns the assigned camera on when a Player-tagged collider enters this trigger, then turns it
 * off again Tiempo seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Activar2Camara : MonoBehaviour {
    // Este script es necesario para la Cámara del jugador si no se ve bien el nivel)
    // Si ponés en el inspector la Cámara y los segundos que querés que se abra, la cámara se abrira cuando la bola del 
    // jugador cruce esta área.
    
    public Camera Camara;
    public float Tiempo = 3f;

    private void OnTriggerEnter(Collider other) {
        if (other.tag == "Player") {
            Camara.enabled = true;
            // Each entry starts its own timer, so if the ball enters again, the earlier timer
            // still turns the camera off before the later one ends.
            StartCoroutine(ApagarCamara());
        }
    }
    IEnumerator ApagarCamara() {
        yield return new WaitForSeconds(Tiempo);
        Camara.enabled = false;
    }
}
