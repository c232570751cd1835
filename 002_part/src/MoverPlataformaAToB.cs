/*
 * Once the player first enters the trigger, shuttles this object endlessly between where it stood
 * and PuntoB. It plays Vagoneta_TiraBola at B and pauses two seconds at each end.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class MoverPlataformaAToB : MonoBehaviour
{
    public GameObject PuntoB;
    private bool enMarcha;
    
    public MoverPlataformaAToB()
    {
    }
    
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && !enMarcha)
        {
            enMarcha = true;
            Vector3 pointA = transform.position;
            while (true)
            {
                // Each leg takes three seconds. PuntoB is read again on every leg, so moving it
                // changes the later trips.
                yield return StartCoroutine_Auto(MoveObject(transform, pointA, PuntoB.transform.position, 3f));
                animation.Play("Vagoneta_TiraBola");
                yield return new WaitForSeconds(2);
                yield return StartCoroutine_Auto(MoveObject(transform, PuntoB.transform.position, pointA, 3f));
                yield return new WaitForSeconds(2);
            }
        }
    }

    public virtual IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        float i = 0f;
        // Progress grows by deltaTime/time each frame, so time 3 with 0.02 s frames takes 150
        // frames. Lerp clamps values past 1, so the last frame lands exactly on endPos.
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
