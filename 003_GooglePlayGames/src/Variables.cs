/*
 * Shared counter of button presses, read and reset by several scripts.
 */
using UnityEngine;

public class Variables : MonoBehaviour {
	public int Numerodeveces;

}
