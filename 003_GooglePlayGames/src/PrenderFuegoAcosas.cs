/*
 * Hazard that reacts to the player according to the ball's fire state, which it reads from the
 * Player's TipoDeBola. A burning ball sets the object alight: effects play, the ball may lose its
 * fire, and the object is destroyed Tiempo seconds later. A ball that is not burning is killed if
 * MataAlJugador is set, and the game ends through GameController. Start must find both the
 * GameController and the Player before any contact happens.
 */
using UnityEngine;
using System.Collections;

public class PrenderFuegoAcosas : PimpedMonoBehaviour {

	[Tooltip("Elegimos si al golpearlo siendo de fuego te lo quita")]
	public bool TeQuitaElFuego;

	[Tooltip("Las particulas de fuego que lleva el jugador, para poder quitarlas")]
	public GameObject ParticulasDeFuego;

	[Tooltip ("Las particulas que aparecen al morir el jugador")]
	public GameObject explosion;

	[Tooltip ("Las particulas que aparecen al destruirse el objeto")]
	public GameObject explosion2;

	[Tooltip ("El sonido de la muerte del jugador")]
	public AudioClip Sonido;

	[Tooltip ("El sonido de la quema del objeto cuando es de fuego la pelota")]
	public AudioClip Sonido2;

	[Tooltip ("La cantidad de puntos que da si lo matas")]
	public int scoreValue;

	private GameController gameController;
	/// <summary>
	/// The ball's Pelotadefuego flag picks burn or kill here, and Quemarse and
	/// TransformarseEnPiedra also change it.
	/// </summary>
	private TipoDeBola tipodebola;

	[Tooltip("Elegimos si al tocarlo sin ser de fuego te mata")]
	public bool MataAlJugador;
	
	/// <summary>
	/// Seconds the burned object stays before prenderfuego destroys it.
	/// </summary>
	public float Tiempo;
	// Use this for initialization
	void Start () 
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

		// OnTriggerEnter uses tipodebola and gameController without checks, so both lookups must
		// succeed.
		GameObject TipodeBolaObject = GameObject.FindWithTag ("Player");
		if (TipodeBolaObject != null) 
		{
			tipodebola = TipodeBolaObject.GetComponent <TipoDeBola>();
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
			if (tipodebola.Pelotadefuego == true)
			{
				Instantiate (explosion2, transform.position, explosion2.transform.rotation);
				AudioSource.PlayClipAtPoint(Sonido2, transform.position);

				if (TeQuitaElFuego == true)
				{ 
				ParticulasDeFuego.GetComponent<ParticleSystem>().Stop();
				ParticulasDeFuego.SetActive (false);
				other.GetComponent <MeshRenderer>().enabled = true;
				tipodebola.Pelotadefuego = false;
				}
				// The delay keeps the object in place while explosion2 and Sonido2 play.
				StartCoroutine (prenderfuego());
			}
			else if (MataAlJugador == true && tipodebola.Pelotadefuego == false)
			{
				Instantiate (explosion, other.transform.position, other.transform.rotation);
				AudioSource.PlayClipAtPoint(Sonido, other.transform.position);
				// The player object is destroyed before GameOver is called.
				Destroy (other.gameObject);
				gameController.GameOver ();
			}
		}
	}

	IEnumerator prenderfuego ()
	{
		yield return new WaitForSeconds (Tiempo);
		Destroy(gameObject);

	}
}
