/*
 * The component EstaEncima holds a reference to; it carries no state of its own.
 */
using UnityEngine;

public class VerATraves : MonoBehaviour {
}
