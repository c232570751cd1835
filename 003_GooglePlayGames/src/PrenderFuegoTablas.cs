/*
 * Decides what happens when the player ball touches this object, based on
 * TipoDeBola.Pelotadefuego. A burning ball spawns explosion2, plays Sonido2 and optionally loses
 * its fire, and this object is destroyed Tiempo seconds later. A ball that isn't burning is
 * parented to this object so it moves with it. If MataAlJugador is set, that ball is killed and
 * the game ends. Start finds the GameController and the player's TipoDeBola once by tag.
 */
using UnityEngine;
using System.Collections;

public class PrenderFuegoTablas : PimpedMonoBehaviour 
{
	[Tooltip("Elegimos si al golpearlo siendo de fuego te lo quita")]
	public bool TeQuitaElFuego;
	[Tooltip("Las particulas de fuego que lleva el jugador, para poder quitarlas")]
	public GameObject ParticulasDeFuego;
	[Tooltip("Las particulas que aparecen al morir el jugador")]
	public GameObject explosion;
	[Tooltip("Las particulas que aparecen al destruirse el objeto")]
	public GameObject explosion2;

	[Tooltip("El sonido de la muerte del jugador")]
	public AudioClip Sonido;
	[Tooltip("El sonido de la quema del objeto cuando es de fuego la pelota")]
	public AudioClip Sonido2;

    [Tooltip("La cantidad de puntos que da si lo matas")]
    public int scoreValue;
    private GameController gameController;

    private TipoDeBola tipodebola;

	[Tooltip("Elegimos si al tocarlo sin ser de fuego te mata")]
	public bool MataAlJugador;

	public float Tiempo;
    
    void Start()
    {
        GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
        
        if (gameControllerObject != null)
        {
            gameController = gameControllerObject.GetComponent <GameController>();
        }
        
        if (gameController == null)
        {
            Debug.Log ("Cannot find 'GameController' script");
        }

        GameObject playerControllerObject = GameObject.FindWithTag ("Player");
        
        if (playerControllerObject != null)
        {
            tipodebola = playerControllerObject.GetComponent <TipoDeBola>();
        }
        
        if (tipodebola == null)
        {
            Debug.Log ("Cannot find 'TipoDeBola' script");
        }
    }
    
    void OnTriggerEnter(Collider other) 
    {
        if (other.tag == "Player") 
        {
			// The fire state is saved before TeQuitaElFuego can clear it, so a ball that loses its
			// fire here still isn't killed by the MataAlJugador check below.
			bool ardia = tipodebola.Pelotadefuego;
			if (tipodebola.Pelotadefuego) 
			{
                Instantiate(explosion2, transform.position, explosion2.transform.rotation);
                AudioSource.PlayClipAtPoint(Sonido2, transform.position);
				// Frees the ball from any parent it was given by an earlier touch while not
				// burning.
				other.gameObject.transform.parent = null;
				if (TeQuitaElFuego) {
					ParticulasDeFuego.GetComponent<ParticleSystem>().Stop();
					ParticulasDeFuego.SetActive(false);
					other.GetComponent<MeshRenderer>().enabled = true;
					tipodebola.Pelotadefuego = false;
				}
                StartCoroutine(prenderfuego());
			}
			else 
			{
				// Makes the ball a child of this object so it travels with it. A later touch while
				// burning sets the parent back to null.
				other.gameObject.transform.parent = gameObject.transform;
			}
			
			if (MataAlJugador && ardia != true)
			{
				Instantiate (explosion, other.transform.position, other.transform.rotation);
				AudioSource.PlayClipAtPoint(Sonido, other.transform.position);
				// Destroys the whole ball object before telling the controller the game is over.
				Destroy (other.gameObject);
				gameController.GameOver ();
			}
        }
    }

    IEnumerator prenderfuego()
    {
        // Several burning touches before the delay ends each start their own coroutine; destroying
        // the object ends them all.
        yield return new WaitForSeconds(Tiempo);
        Destroy(gameObject);
    }
}
