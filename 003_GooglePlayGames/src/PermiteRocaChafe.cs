/*
 * When anything enters this trigger, sets MataAlJugador on the chafar component of the object
 * named RocaPersecutora, which is found once in Start.
 */
using UnityEngine;

public class PermiteRocaChafe : MonoBehaviour 
{
    private chafar Pedrolo;

    void Start()
    {
        GameObject Pelotazo = GameObject.Find("RocaPersecutora");

        if (Pelotazo != null)
        {
            Pedrolo = Pelotazo.GetComponent <chafar>();
        }
        
        if (Pedrolo == null)
        {
            Debug.Log ("Cannot find 'TipoDeBola' script");
        }
        
    }

    void OnTriggerEnter(Collider other) 
    {
        // Any collider sets the flag, not only the player.
        Pedrolo.MataAlJugador=true;
    }
}
