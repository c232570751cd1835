/*
 * Polls the SubirAscensorFuerte component on PuertaAscensor each frame and plays SubeAscensor once
 * its puertascerradas flag is set.
 */
using UnityEngine;

public class SubirAscensor : MonoBehaviour 
{
    public GameObject PuertaAscensor;
    private SubirAscensorFuerte PuertaAscensorScript;
    
    // Use this for initialization
    void Start () 
    {
        PuertaAscensorScript = PuertaAscensor.GetComponent <SubirAscensorFuerte>();
    }
	
	// Update is called once per frame
	void Update () 
    {
        if (PuertaAscensorScript.puertascerradas == true) 
        {
            animation.Play("SubeAscensor");
            // Resetting the flag keeps the animation from restarting on the following frames.
            PuertaAscensorScript.puertascerradas = false;
        }
    }
}
