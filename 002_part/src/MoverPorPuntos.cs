/*
 * Carries the ball along a route of one to three waypoints and back while the player rides it,
 * with per-leg durations, optional animations and a sound each round trip. Start records the spawn
 * position as the route's home. OnTriggerEnter sets EstaDentro and loops round trips through
 * MoveObject. OnTriggerExit clears the flag TiempoDeQuitarQueEstaDentro seconds after the player
 * leaves, unless the player has come back in; coming back in keeps the loop under way. The loop
 * checks the flag only before each round trip, so a trip under way finishes and returns home first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class MoverPorPuntos : PimpedMonoBehaviour
{
    [Tooltip("Aqui usaremos este array para asignar a cuantos puntos ira nuestro objeto, cada punto es un GameObject que crearemos, colocaremos en la escena y asignaremos aqui, este objeto pasara uno por uno y volvera al inicio(Hasta ahora solo hay un maximo de 3)")]
    public GameObject[] PuntosAMover;
    /// <summary>
    /// Both arrays are indexed by leg. n waypoints make 2n legs, out through each point and then
    /// back home, so PonerAnimacion and velocidad need at least 2n entries; three waypoints use
    /// indices 0 to 5.
    /// </summary>
    [Tooltip("Elegimos con este Array, donde queremos que haga la animacion, cada elemento es una parada del objeto, hay el doble que paradas ya que el objeto va y viene (Max 6 que es = a 3 puntos de ruta)")]
    public bool[] PonerAnimacion;
    [Tooltip("Esto pondra la velocidad que tardara en hacer cada tramo (Max 6 que es = a 3 puntos de ruta)")]
    public float[] velocidad;
    [Tooltip("nos dice si la pelota esta dentro de la vagoneta, no es necesario tocarlo!")]
    public bool EstaDentro;
    [Tooltip("nos permite elegir que animacion pondra cuando lo elijamos")]
    public String AnimacionAPoner;
    private Vector3 pointA;
    [Tooltip("el tiempo que tiene de retardo cuando la bola sale")]
    public int TiempoDeQuitarQueEstaDentro;
    private bool enRuta;
    private int entradas;
    
    public MoverPorPuntos()
    {
        TiempoDeQuitarQueEstaDentro = 4;
    }
    
    public virtual void Start()
    {
        // The home point is fixed at spawn, so every round trip starts and ends here, wherever the
        // trigger was entered.
        pointA = transform.position;
    }
    
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        // A player coming back in cancels the pending exit and keeps the loop under way instead of
        // starting another.
        if (other.tag == "Player")
        {
            entradas++;
            if (enRuta)
            {
                EstaDentro = true;
                yield break;
            }
            enRuta = true;
        }
        // The array length selects the route, and any other length skips every loop.
        if (other.tag == "Player" && PuntosAMover.Length == 1)
        {
            EstaDentro = true;
            while (EstaDentro)
            {
                // Each round trip opens with a 0.7 second pause and a fresh play of the attached
                // sound.
                yield return new WaitForSeconds(0.7f);
                audio.Play();
                // Leg 0 runs from home to the first point in velocidad[0] seconds. Yielding the
                // started coroutine waits for the leg to finish before the animation check.
                yield return StartCoroutine_Auto(MoveObject(transform, pointA, PuntosAMover[0].transform.position, velocidad[0]));
                if (PonerAnimacion[0])
                {
                    animation.Play(AnimacionAPoner);
                    yield return new WaitForSeconds(3);
                }
                yield return StartCoroutine_Auto(MoveObject(transform, PuntosAMover[0].transform.position, pointA, velocidad[1]));
                if (PonerAnimacion[1])
                {
                    animation.Play(AnimacionAPoner);
                    yield return new WaitForSeconds(3);
                }
            }
        }
        // Two points: home, then 0, then 1, back to 0, then home, making four legs.
        if (other.tag == "Player" && PuntosAMover.Length == 2)
        {
            EstaDentro = true;
            while (EstaDentro)
            {
                yield return new WaitForSeconds(0.7f);
                audio.Play();
                yield return StartCoroutine_Auto(MoveObject(transform, pointA, PuntosAMover[0].transform.position, velocidad[0]));
                if (PonerAnimacion[0])
                {
                    animation.Play(AnimacionAPoner);
                    yield return new WaitForSeconds(3);
                }
                yield return StartCoroutine_Auto(MoveObject(transform, PuntosAMover[0].transform.position, PuntosAMover[1].transform.position, velocidad[1]));
                if (PonerAnimacion[1])
                {
                    animation.Play(AnimacionAPoner);
                    yield return new WaitForSeconds(3);
                }
                yield return StartCoroutine_Auto(MoveObject(transform, PuntosAMover[1].transform.position, PuntosAMover[0].transform.position, velocidad[2]));
                if (PonerAnimacion[2])
                {
                    animation.Play(AnimacionAPoner);
                    yield return new WaitForSeconds(3);
                }
                yield return StartCoroutine_Auto(MoveObject(transform, PuntosAMover[0].transform.position, pointA, velocidad[3]));
                if (PonerAnimacion[3])
                {
                    animation.Play(AnimacionAPoner);
                    yield return new WaitForSeconds(3);
                }
            }
        }
        // Three points: six legs that mirror the path. After leg 0 the animation starts without
        // the three-second pause that the other legs add.
        if (other.tag == "Player" && PuntosAMover.Length == 3)
        {
            EstaDentro = true;
            while (EstaDentro)
            {
                yield return new WaitForSeconds(0.7f);
                audio.Play();
                yield return StartCoroutine_Auto(MoveObject(transform, pointA, PuntosAMover[0].transform.position, velocidad[0]));
                if (PonerAnimacion[0])
                {
                    animation.Play(AnimacionAPoner);
                }
                yield return StartCoroutine_Auto(MoveObject(transform, PuntosAMover[0].transform.position, PuntosAMover[1].transform.position, velocidad[1]));
                if (PonerAnimacion[1])
                {
                    animation.Play(AnimacionAPoner);
                    yield return new WaitForSeconds(3);
                }
                yield return StartCoroutine_Auto(MoveObject(transform, PuntosAMover[1].transform.position, PuntosAMover[2].transform.position, velocidad[2]));
                if (PonerAnimacion[2])
                {
                    animation.Play(AnimacionAPoner);
                    yield return new WaitForSeconds(3);
                }
                yield return StartCoroutine_Auto(MoveObject(transform, PuntosAMover[2].transform.position, PuntosAMover[1].transform.position, velocidad[3]));
                if (PonerAnimacion[3])
                {
                    animation.Play(AnimacionAPoner);
                    yield return new WaitForSeconds(3);
                }
                yield return StartCoroutine_Auto(MoveObject(transform, PuntosAMover[1].transform.position, PuntosAMover[0].transform.position, velocidad[4]));
                if (PonerAnimacion[4])
                {
                    animation.Play(AnimacionAPoner);
                    yield return new WaitForSeconds(3);
                }
                yield return StartCoroutine_Auto(MoveObject(transform, PuntosAMover[0].transform.position, pointA, velocidad[5]));
                if (PonerAnimacion[5])
                {
                    animation.Play(AnimacionAPoner);
                    yield return new WaitForSeconds(3);
                }
            }
        }
        // Reached when the player's loop ends, and at once for a route length outside one to three.
        if (other.tag == "Player")
        {
            enRuta = false;
            audio.Stop();
        }
    }
    
    public virtual IEnumerator OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            // EstaDentro drops TiempoDeQuitarQueEstaDentro seconds after the exit unless the player
            // came back in, and the running loop notices the change only at its next round trip.
            int entrada = entradas;
            yield return new WaitForSeconds(TiempoDeQuitarQueEstaDentro);
            if (entrada == entradas)
            {
                EstaDentro = false;
            }
        }
    }
    
    public virtual IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        float i = 0f;
        // rate is legs per second, so velocidad 2 gives 0.5 and i reaches 1 after about two
        // seconds. A time of zero makes rate infinite, so the first frame lands on endPos.
        float rate = 1f / time;
        while (i < 1f)
        {
            i += Time.deltaTime * rate;
            thisTransform.position = Vector3.Lerp(startPos, endPos, i);
            yield return null;
        }
    }

    public virtual void Main()
    {
    }
}
