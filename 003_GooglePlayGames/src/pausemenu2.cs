/*
 * Pause, options and graphics menu inside levels. Start finds the GameController, restores the
 * saved sound setting and calls nieblas, which fits cameras, background and fog objects to the
 * current quality level. Update toggles pause on Escape or the Menu key by setting Time.timeScale
 * and showing or hiding the banner, then sets the panels' visibility from isPaused and
 * menuopciones every frame. The public methods are UI callbacks that change those flags, reload
 * scenes or store settings.
 */
using UnityEngine;
using UnityEngine.UI;

public class pausemenu2 : MonoBehaviour {


	/// <summary>
	/// Update clears this on any frame it is not paused, and Continue, Menu and Restart clear it
	/// too.
	/// </summary>
	bool isPaused;
	private GameController gameController;
	public GameObject MenuDePause;	
	public GameObject MenuDeopcion;	
	public GameObject Menugrafico;	
	int GoogleActivado;
	/// <summary>
	/// True while options are open; it hides MenuDePause but leaves the game paused.
	/// </summary>
	bool menuopciones; 
	
	public GameObject[] Nieblicas;
	
	int qualityLevel;
	
	public Camera[] CamarasEscena;
	GameObject FondoAbismo;
	
	int Sonidoonoff;

	public Toggle ELtogle;
	public Toggle ELtogleaut;
	

	// Use this for initialization
	void Start () {
		
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null) 
		{
			gameController = gameControllerObject.GetComponent <GameController>();
		}
		
		if (gameController == null) 
		{
			Debug.Log ("Cannot find 'GameController' script");
		}
		
		
		// Sonido is 0 when on or never saved; this brings AudioListener and the ELtogle toggle in
		// line with what TogleSoun and Voidsmenu store.
		Sonidoonoff = PlayerPrefs.GetInt ("Sonido");
		
		if (Sonidoonoff == 0)
		{
			AudioListener.pause = false;
			ELtogle.GetComponent<Toggle>().isOn=true;
		}
		else
		{
			AudioListener.pause = true;
			ELtogle.GetComponent<Toggle>().isOn=false;
		}
		
		nieblas ();
	}
	
	/// <summary>
	/// Fits the scene to the current quality level: the far clip plane is 20 at level 0, 30 at 1,
	/// 40 at 2 and 100 above that; fondo is shown only above level 2; the Nieblicas objects are off
	/// only at level 0.
	/// </summary>
	void nieblas () {
		qualityLevel = QualitySettings.GetQualityLevel ();
		
		// The scene must have an object named fondo with a MeshRenderer.
		FondoAbismo = GameObject.Find ("fondo");
		
		// Replaces the inspector array with the currently enabled cameras, and the loop then
		// disables every one but the first.
		CamarasEscena = Camera.allCameras;
		
		for (int i = 1; i < CamarasEscena.Length; i++) 
		{
			CamarasEscena [i].enabled = false;					
		}
		
		if (qualityLevel == 0) 
		{
			FondoAbismo.GetComponent <MeshRenderer>().enabled = false;
			
			for (int i = 0; i < CamarasEscena.Length; i++) 
			{		
				CamarasEscena [i].farClipPlane = 20;					
			}
			
		} 
		else if (qualityLevel == 1)
		{
			FondoAbismo.GetComponent <MeshRenderer>().enabled = false;
			for (int i = 0; i < CamarasEscena.Length; i++) 
			{		
				CamarasEscena [i].farClipPlane = 30;					
			}
			
		}
		else if (qualityLevel == 2)
		{FondoAbismo.GetComponent <MeshRenderer>().enabled = false;
			for (int i = 0; i < CamarasEscena.Length; i++) 
			{		
				CamarasEscena [i].farClipPlane = 40;					
			}
			
		} 
		else
		{
			FondoAbismo.GetComponent <MeshRenderer>().enabled = true;
			
			for (int i = 0; i < CamarasEscena.Length; i++) 
			{		
				CamarasEscena [i].farClipPlane = 100;					
			}
			
		}
		
		if (qualityLevel == 0) 
		{
			for (int i = 0; i < Nieblicas.Length; i++) 
			{
				Nieblicas[i].SetActive(false);					
			}
		}
		else
		{
			for (int i = 0; i < Nieblicas.Length; i++) 
			{
				Nieblicas[i].SetActive(true);					
			}
			
		}
	}
	
	/// <summary>
	/// Pause toggling only works while gameController.gameWin is false; timeScale 0 also freezes
	/// physics and coroutines that wait with WaitForSeconds.
	/// </summary>
	void Update () {
		
		//MENU PAUSE
		
		if (Input.GetKeyDown (KeyCode.Escape) && isPaused == false  && gameController.gameWin == false) 
		{
			com.microeyes.admob.AdmobManager.ShowBanner("Anuncio_1");
			print ("Puased");
			Time.timeScale = 0;
			isPaused = true;
		} 
		else if (Input.GetKeyDown (KeyCode.Escape) && isPaused == true  && gameController.gameWin == false){
			com.microeyes.admob.AdmobManager.HideBanner("Anuncio_1");
			print ("Unpuased");
			menuopciones = false;
			Time.timeScale = 1;
			isPaused = false;
		}
		
		if (Input.GetKeyDown (KeyCode.Menu) && isPaused == false && gameController.gameWin == false) 
		{
			com.microeyes.admob.AdmobManager.ShowBanner("Anuncio_1");
			print ("Puased");
			Time.timeScale = 0;
			isPaused = true;
		} 
		else if (Input.GetKeyDown (KeyCode.Menu) && isPaused == true  && gameController.gameWin == false) 
		{
			com.microeyes.admob.AdmobManager.HideBanner("Anuncio_1");
			print ("Unpuased");
			menuopciones = false;
			Time.timeScale = 1;
			isPaused = false;
		}
		
		
		// When paused, the pause panel shows unless options are open; when not paused, all three
		// panels are hidden and isPaused is reset.
		if (isPaused == true  && menuopciones == false) {
			MenuDePause.SetActive(true);
		} else if (isPaused == true  && menuopciones == true) {
			MenuDePause.SetActive(false);
		} else {
			MenuDePause.SetActive(false);
			MenuDeopcion.SetActive(false);
			Menugrafico.SetActive(false);
			isPaused = false;
		}

		// The banner is requested again on every paused frame.
		if (isPaused == true)
			{
				com.microeyes.admob.AdmobManager.ShowBanner("Anuncio_1");
			}
	}
	
	
	// Click Events
	public void Continue () {
		// The next Update hides the panels because isPaused is now false.
		Time.timeScale = 1;
		com.microeyes.admob.AdmobManager.HideBanner("Anuncio_1");
		isPaused = false;
	}
	
	public void QuitGame () {
		Application.Quit ();
		Debug.Log ("Quit Game");
	}
	
	public void Menu () {
		// Time.timeScale is global and survives scene loads, so it must go back to 1 before
		// leaving a paused level.
		Time.timeScale = 1;
		com.microeyes.admob.AdmobManager.ShowBanner("Anuncio_1");
		isPaused = false;
		Application.LoadLevel ("Menu");
	}
	
	public void Restart () {
		Time.timeScale = 1;
		com.microeyes.admob.AdmobManager.ShowBanner("Anuncio_1");
		isPaused = false;
		Application.LoadLevel (Application.loadedLevel);
	}
	
	public void Optiones () {
		menuopciones = true;
	}
	
	public void ButtonBackOpciones () {
		menuopciones = false;
	}
	
	public void TogleSoun (bool togle){
		if (togle == true)
		{
			AudioListener.pause = false;
			PlayerPrefs.SetInt("Sonido", 0);
		}
		else
		{
			AudioListener.pause = true;
			PlayerPrefs.SetInt("Sonido", 1);
		}
	}
	
	/// <summary>
	/// Unlike Voidsmenu.SetQualityLevel, this applies the level at once and reruns nieblas so
	/// cameras and fog match it.
	/// </summary>
	public void SetQualityLevel (int NivelDeCalidad){
		PlayerPrefs.SetInt("Graficas", NivelDeCalidad); 
		QualitySettings.SetQualityLevel(NivelDeCalidad);
		nieblas ();
	}

}
