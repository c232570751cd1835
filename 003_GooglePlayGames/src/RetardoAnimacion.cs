/*
 * Plays the named animation Tiempo seconds after start. While RepetirlaManualmente is set, it
 * keeps replaying the animation in a loop.
 */
using UnityEngine;
using System.Collections;

public class RetardoAnimacion : PimpedMonoBehaviour
{
    [Tooltip("El tiempo que tarda la animacion en empezar")]
    public float Tiempo;
    [Tooltip("Si se repite manualmente la animacion")]
    public bool RepetirlaManualmente;
    [Tooltip("El tiempo que tarda en volver a empezar")]
    public float TiempoDeReempiece;
    [Tooltip("El tiempo que tarda la animacion en completarse")]
    public float TiempoQueDuraAnimacion;
    [Tooltip("Nombre que escribiremos de la animacion elegida")]
    public string AnimacionAPoner;

    void Start ()
    {
        StartCoroutine(Animacion());
    }

    void Update()
    {
        // Animacion2 clears the flag at once, so Update starts only one cycle at a time. With
        // TiempoDeReempiece 2 and TiempoQueDuraAnimacion 3, a replay starts about every 5 seconds.
        if (RepetirlaManualmente)
        {
            StartCoroutine(Animacion2());
        }
    }

    IEnumerator Animacion()
    {
        yield return new WaitForSeconds(Tiempo);
        animation.Play(AnimacionAPoner);
    }

    IEnumerator Animacion2()
    {
        // Cleared before the first yield so the next frame's Update doesn't start a second cycle.
        RepetirlaManualmente = false;
        yield return new WaitForSeconds(TiempoDeReempiece);
        animation.Play(AnimacionAPoner);
        yield return new WaitForSeconds(TiempoQueDuraAnimacion);
        RepetirlaManualmente = true;
    }
}
