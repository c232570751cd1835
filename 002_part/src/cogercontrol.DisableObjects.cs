/*
 * The other part of cogercontrol: DisableObjects starts the return to level and switches off every
 * PlayerControls, as quitarcontrol's does.
 */
using System;
using UnityEngine;

public partial class cogercontrol : MonoBehaviour
{
    public virtual void DisableObjects()
    {
        Haciendocosas = true;
        PlayerControls[] players = (PlayerControls[]) FindObjectsOfType(typeof(PlayerControls));
        for (int i = 0; i < players.Length; i++)
        {
            players[i].enabled = false;
        }
    }
}
