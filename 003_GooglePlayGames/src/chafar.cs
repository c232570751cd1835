/*
 * Object that reacts to the player. A player in rock form destroys it, with its own particles and
 * sound. Otherwise, if MataAlJugador is set, the player dies and GameOver is called.
 */
using UnityEngine;

public class chafar : PimpedMonoBehaviour {
	private GameController gameController;
	private TipoDeBola tipodebola;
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
	[Tooltip("Elegimos si al tocarlo sin ser de roca te mata")]
	public bool MataAlJugador;



	// Use this for initialization
	void Start () 
	{
		var gc = GameObject.FindWithTag("GameController");
		if(gc != null)
			gameController = gc.GetComponent(typeof(GameController)) as GameController;
		if(gameController == null){
			Debug.Log("Cannot find 'GameController' script");
		}
		var player = GameObject.FindWithTag("Player");
		if(player != null)
			tipodebola = player.GetComponent(typeof(TipoDeBola)) as TipoDeBola;
		if(tipodebola == null){
			Debug.Log("Cannot find 'TipoDeBola' script");
		}
		
	}
	
	void OnTriggerEnter(Collider other) 
	{
		if(other.tag=="Player")
		{
			// Destroy is deferred, and PelotadeRoca is not changed here, so the check below is
			// false in this case. The two branches never both run.
			if (tipodebola.PelotadeRoca) 
			{
				Instantiate(explosion2, transform.position, explosion2.transform.rotation);
				AudioSource.PlayClipAtPoint(Sonido2, transform.position);
				Destroy (gameObject);
			}
			// With MataAlJugador off, a normal ball touches it with no effect.
			if (this.MataAlJugador == true && !tipodebola.PelotadeRoca)
			{
				Instantiate(explosion, other.transform.position, other.transform.rotation);
				AudioSource.PlayClipAtPoint(Sonido, other.transform.position);
				Destroy (other.gameObject);
				// GameOver is called after the player has been queued for destruction.
				gameController.GameOver();
			}
		}
	}
}
