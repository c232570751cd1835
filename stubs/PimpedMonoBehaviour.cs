/*
 * Stand-in for the inspector package's base class: a MonoBehaviour that only changes how the
 * editor draws a script's fields. Its attributes are already among the scripts.
 */
using UnityEngine;

public class PimpedMonoBehaviour : MonoBehaviour
{
}
