/*
 * The ball's state, on the Player-tagged ball: stone (PelotadeRoca) or burning (Pelotadefuego).
 * The fire, stone and wind scripts read and set it.
 */
using UnityEngine;

public class TipoDeBola : MonoBehaviour {
	public bool PelotadeRoca;
	public bool Pelotadefuego;
}
