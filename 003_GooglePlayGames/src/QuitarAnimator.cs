/*
 * Turns off the Animator on the object named SpiderQueCorreTabla Esperar seconds after start.
 */
using UnityEngine;
using System.Collections;

public class QuitarAnimator : MonoBehaviour 
{
	public float Esperar;
    private GameObject Spider;

    void Start()
    {
        // The coroutine runs only until its first yield, so Spider is assigned below before the
        // wait ends.
        StartCoroutine(Quitar());
        Spider = GameObject.Find("SpiderQueCorreTabla");
    }

    IEnumerator Quitar()
    {
        yield return new WaitForSeconds(Esperar);
        Spider.GetComponent<Animator>().enabled = false;
    }

}
