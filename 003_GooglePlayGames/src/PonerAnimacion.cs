/*
 * When the player enters the trigger, plays the default animation on two assigned objects and a
 * one-shot sound at this trigger's position.
 */
using UnityEngine;

public class PonerAnimacion : MonoBehaviour
{

    public GameObject ObjetoAAnimar;
    public GameObject Base;
    public AudioClip Sonido;

    void OnTriggerEnter(Collider other) 
    {
        if (other.tag == "Player") 
        {
            ObjetoAAnimar.animation.Play();
            Base.animation.Play();
            AudioSource.PlayClipAtPoint(Sonido, transform.position);
        }
    }
}
