/*
 * Pauses and resumes the game on the Escape or Menu key, and draws a pause menu with three panels:
 * main buttons, options and graphics quality. Update only flips isPaused and the time scale. OnGUI
 * reads isPaused and the flags menuactivo, Opciones and Grafisoptions to pick which panel to draw,
 * and the buttons move between panels by setting those flags. The sound switch and the chosen
 * quality level are written to PlayerPrefs under "Sonido" and "Graficas", and Start restores the
 * sound state. nieblas applies the current quality level to the scene through camera view
 * distance, the "fondo" backdrop and the fog objects; it runs at start and on every redraw of the
 * graphics panel.
 */
using UnityEngine;
using System; // Para el Serializable
// Pause Menu
// Simple menu to pause the game

public class PauseMenu : PimpedMonoBehaviour {

	
	private bool FondoActivo;
	/// <summary>
	/// Refilled by nieblas from Camera.allCameras, so anything assigned in the Inspector is
	/// replaced at start.
	/// </summary>
	public Camera[] CamarasEscena;

	/// <summary>
	/// The object named "fondo", looked up by nieblas; its renderer is shown at every quality level
	/// above 0.
	/// </summary>
	private GameObject FondoAbismo;
		
	[Tooltip("Este es el estilo que tendra el menu de pausa")]
	public GUISkin MyGuiSkin; 	// Skin estilo normal
	/// <summary>
	/// Mirrors the current QualitySettings level; nieblas branches on it, and the graphics grid
	/// highlights it.
	/// </summary>
	private int qualityLevel;

	// Config window
	public GUISkin SkinConBarrica; // Skin estilo con barricas, este se va a encargar del estilo de las ventanas

	// Opciones
	private bool Opciones;

	// graficas
	private bool Grafisoptions;
	
	[Tooltip("Tamaño de las fuentes")]
	public int fontSyze;
	
	
	[Tooltip("Tamaño y posicion de las barricas del scroll, a partir de aqui son todo posiciones y tamaños, usese con cuidado, ya que cada uno esta asi de aquella manera")]
	public Barricasdescroll botonbarricasdescroll;
	/// <summary>
	/// Every layout class here holds divisors of the screen size, not pixels: a value of 4 on an
	/// 800-pixel-wide screen gives 800/4 = 200 pixels, so larger values give smaller sizes and
	/// positions nearer the top-left corner.
	/// </summary>
	[Serializable]public class Barricasdescroll {
		public float anchoBotonBarricasdescroll;
		public float altoBotonBarricasdescroll;
		public float posicionXBotonBarricasdescroll;
		public float posicionYBotonBarricasdescroll;
	}
	
	[Serializable]public class Barricasdescroll2 {
		public float anchoBotonBarricasdescroll2;
		public float altoBotonBarricasdescroll2;
		public float posicionXBotonBarricasdescroll2;
		public float posicionYBotonBarricasdescroll2;
	}
	
	
	public BotonBack botonBack;
	[Serializable]public class BotonBack{
		public float anchoBotonBack;
		public float altoBotonBack;
		public float posicionXBotonBack;
		public float posicionYBotonBack;
	}
	public Boton1 boton1;
	[Serializable]public class Boton1{
		public float anchoBoton1;
		public float altoBoton1;
		public float posicionXBoton1;
		public float posicionYBoton1;
	}
	public Boton2 boton2;
	[Serializable]public class Boton2{
		public float anchoBoton2;
		public float altoBoton2;
		public float posicionXBoton2;
		public float posicionYBoton2;
	}
	public Boton3 boton3;
	[Serializable]public class Boton3{
		public float anchoBoton3;
		public float altoBoton3;
		public float posicionXBoton3;
		public float posicionYBoton3;
	}
	public Boton4 boton4;
	[Serializable]public class Boton4{
		public float anchoBoton4;
		public float altoBoton4;
		public float posicionXBoton4;
		public float posicionYBoton4;
	}
	public BotonCheck botoncheck;
	[Serializable]public class BotonCheck{
		public float AnchoDelCheck;
		public float AltoDelCheck;
		public float PosicionXDelCheck;
		public float PosicionYDelCheck;
	}
	public BotonQuit botonQuit;
	[Serializable]public class BotonQuit{
		public float anchoBotonQuit;
		public float altoBotonQuit;
		public float posicionXBotonQuit;
		public float posicionYBotonQuit;
	}
	public BotonOpciones botonOpciones;
	[Serializable]public class BotonOpciones{
		public float anchoBotonOpciones;
		public float altoBotonOpciones;
		public float posicionXBotonOpciones;
		public float posicionYBotonOpciones;
	}
	public float ancho;
	public float alto;
	public float posicionX;
	public float posicionY;
	
	
	
	
	
	/// <summary>
	/// Size and offset of the scroll view's inner content area, in pixels rather than divisors;
	/// content larger than the frame set by botonbarricasdescroll makes the view scroll.
	/// </summary>
	public float LargoDelScroll;
	public float AnchoDelScroll;
	public float LargoDelScroll2;	//innecesario
	public float AnchoDelScroll2;	//innecesario
	public float posicionXScrollinterno;
	public float posicionYScrollinterno;
	
	/// <summary>
	/// Quality level names, used as the labels of the graphics selection grid.
	/// </summary>
	private string[] names;
	
	/// <summary>
	/// Set by Update and by the Menu, Restart and Continue buttons; OnGUI draws nothing while it is
	/// false.
	/// </summary>
	bool isPaused;
	private GameController gameController;
	
	/// <summary>
	/// Saved sound state read in Start: 0 means sound on, any other value means audio paused.
	/// </summary>
	int Sonidoonoff;
	
	[Tooltip("El cuadradico del Grid que sale seleccionado por defecto al iniciar la pantalla, en este caso pongo 255 para que no seleccione ninguno y nos meta")]
	public int selGridInt = 255;
	
	[Tooltip("los nombres de las casillas del Grid, esto da igual por que esta metido en la programacion")]
	public string[] selStrings = new string[] {"Grid 1", "Grid 2", "Grid 3", "Grid 4"};
	
	[Tooltip("los nombres de las casillas del Grid, esto da igual por que esta metido en la programacion")]
	public string[] selStrings2 = new string[] {"Grid 1", "Grid 2", "Grid 3", "Grid 4"};
	
	// Posicion del Scroll
	[Tooltip("Posicion del Scroll de desplacamiento vertical de las casillas del Grid")]
	public Vector2 scrollPosition = Vector2.zero;
	
	/// <summary>
	/// Fog objects; nieblas leaves them active only at quality level 2 and above.
	/// </summary>
	public GameObject[] Nieblicas;
	
	void Start ()
	{
	
		// Al iniciar escena, devuelve el estado guardado del sonido, bien off o bien On
		Sonidoonoff = PlayerPrefs.GetInt("Sonido");
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts with sound on.
		if(Sonidoonoff == 0)
		{
			AudioListener.pause = false;
			toggleTxt = true;
		}
		else
		{
			AudioListener.pause = true;
			toggleTxt = false;
		}
		
		
		// If no object has this tag, gameController stays null; Update reads its gameWin flag
		// every frame.
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null)
		{
			gameController = gameControllerObject.GetComponent <GameController>();
		}
		if (gameController == null)
		{
			Debug.Log ("Cannot find 'GameController' script");
		}
		
		//Nos vamos a Opciones graficas
		
		
		
		qualityLevel = QualitySettings.GetQualityLevel ();// la principal
		names = QualitySettings.names;// la de propinas
		
		// Runs after qualityLevel is read, so the scene matches the level active when it loads.
		nieblas ();
		
		
	}
	
	void Update ()
	{
		//----- inicio de todo el panel de PauseGame
		
		// desactivado
		if (Input.GetKeyDown (KeyCode.Escape) && !isPaused && !gameController.gameWin) 
		{
			print("Puased");
			// A time scale of 0 stops time-scaled movement and physics steps, but OnGUI keeps
			// running, so the menu still works while the game is frozen.
			Time.timeScale = 0f;
			isPaused = true;
		} 		
		
		// activado
		else if (Input.GetKeyDown (KeyCode.Escape) && isPaused && !gameController.gameWin) 
		{
			print("Unpuased");
			Time.timeScale = 1f;
			isPaused = false;
			// Resuming with the key closes any open submenu, so the next pause opens on the main
			// buttons.
			Opciones = false;
			Grafisoptions = false;
			menuactivo = true;
		}
		
		//----- final de todo el panel de PauseGame

		
		
		
		//  con el boton de menu
		
		//----- inicio de todo el panel de PauseGame
		
		// desactivado
		if (Input.GetKeyDown (KeyCode.Menu) && !isPaused && !gameController.gameWin) 
		{
			print("Puased");
			// Same pause handling as the Escape block, for the Menu key.
			Time.timeScale = 0f;
			isPaused = true;
		} 		
		
		// activado
		else if (Input.GetKeyDown (KeyCode.Menu) && isPaused && !gameController.gameWin) 
		{
			print("Unpuased");
			Time.timeScale = 1f;
			isPaused = false;
			Opciones = false;
			Grafisoptions = false;
			menuactivo = true;
		}
		
		//----- final de todo el panel de PauseGame
		
	}
	
	
	
	
	
	/// <summary>
	/// True means sound on; Start sets it from the saved value before the first OnGUI pass.
	/// </summary>
	private bool toggleTxt = true;
	
	/// <summary>
	/// True while the main buttons panel is shown; cleared by Options, and set again by back or by
	/// resuming with a key.
	/// </summary>
	private bool menuactivo = true;
	
	void OnGUI()
	{	
		GUI.skin = MyGuiSkin;// Skin de estilo normal:
		
		// Copied from the skin's button style so the font size can change without altering the
		// shared skin; Screen.width/20 gives 40-point text on an 800-pixel-wide screen.
		GUIStyle fuente = new GUIStyle (GUI.skin.button);
		fuente.fontSize = Screen.width/20;
		
		if (isPaused) 
		{
			
			//-----------------------------------------
			
			// inicio del menu normal
			
			if(menuactivo)
			{
			
				if(GUI.Button (new Rect ((Screen.width/boton1.posicionXBoton1), (Screen.height/boton1.posicionYBoton1), Screen.width/boton1.anchoBoton1, Screen.height/boton1.altoBoton1), "Menu", fuente))
				{
					Application.LoadLevel("Menu");
				
					// Time.timeScale is global and survives a scene load, so it is reset here;
					// without this the menu scene would start frozen.
					Time.timeScale = 1f;
					isPaused = false;
				}
				
				
				
				
				
					if(GUI.Button (new Rect (Screen.width/boton2.posicionXBoton2, Screen.height/boton2.posicionYBoton2, Screen.width/boton2.anchoBoton2, Screen.height/boton2.altoBoton2), "Restart", fuente))
					{
						// Reloads the current scene by index; the time scale is reset for the same
						// reason as above.
						Application.LoadLevel(Application.loadedLevel);
						Time.timeScale = 1f;
						isPaused = false;
					}	
	
				
					
					if(GUI.Button (new Rect(Screen.width/boton3.posicionXBoton3, Screen.height/boton3.posicionYBoton3, Screen.width/boton3.anchoBoton3, Screen.height/boton3.altoBoton3), "Continue", fuente))
					{
						// menuactivo is already true here, because this button is drawn only on
						// the main panel.
						Time.timeScale = 1f;
						isPaused = false;
					}	
				
				
				
				
					if(GUI.Button (new Rect (Screen.width/botonQuit.posicionXBotonQuit, Screen.height/botonQuit.posicionYBotonQuit, Screen.width/botonQuit.anchoBotonQuit, Screen.height/botonQuit.altoBotonQuit), "Quit Game", fuente))
					{
						// Application.Quit does nothing in the editor, so there the print is the
						// only visible result.
						Application.Quit();
						print("Quit!");
					}
				
					if(GUI.Button (new Rect (Screen.width/botonOpciones.posicionXBotonOpciones, Screen.height/botonOpciones.posicionYBotonOpciones, Screen.width/botonOpciones.anchoBotonOpciones, Screen.height/botonOpciones.altoBotonOpciones), "Options", fuente))
					{
						menuactivo = false;
						Opciones = true;
						
					}
			}
			
			// Opciones
			
			if(Opciones)
			{
				// Opens the graphics panel; that panel's back button returns here, not to the main
				// buttons.
				if(GUI.Button (new Rect (Screen.width/boton4.posicionXBoton4, Screen.height/boton4.posicionYBoton4, Screen.width/boton4.anchoBoton4, Screen.height/boton4.altoBoton4), "Graphics Options", fuente))
				{
					Grafisoptions = true;	
					Opciones = false;
				}	
				
				// GUI.Toggle returns the new state on every pass, so toggleTxt follows the click.
				toggleTxt = GUI.Toggle(new Rect(Screen.width/botoncheck.PosicionXDelCheck, Screen.height/botoncheck.PosicionYDelCheck, Screen.width/botoncheck.AnchoDelCheck , Screen.height/botoncheck.AltoDelCheck), toggleTxt, "Sound On/Off");
				
				// This runs on every OnGUI pass while the panel is open, so the audio state and
				// "Sonido" are rewritten each pass, not only on a click; 0 stores on and 1 stores
				// off, matching Start.
				if(toggleTxt)
				{
					AudioListener.pause = false;
					PlayerPrefs.SetInt ("Sonido", 0);
				}
				else
				
				{
					AudioListener.pause = true;
					PlayerPrefs.SetInt ("Sonido", 1);
					
				}
				
				
				if(GUI.Button (new Rect (Screen.width/botonBack.posicionXBotonBack, Screen.height/botonBack.posicionYBotonBack, Screen.width/botonBack.anchoBotonBack, Screen.height/botonBack.altoBotonBack), "back", fuente))
				{
					menuactivo = true;	
					Opciones = false;
				}
			}
			
			// graficas
			
			if(Grafisoptions)
			{
				// The outer rect uses divisors like the buttons, while the inner rect built from
				// posicionXScrollinterno and the scroll sizes is in pixels.
				scrollPosition = GUI.BeginScrollView (new Rect (Screen.width/botonbarricasdescroll.posicionXBotonBarricasdescroll, Screen.height/botonbarricasdescroll.posicionYBotonBarricasdescroll, Screen.width/botonbarricasdescroll.anchoBotonBarricasdescroll, Screen.height/botonbarricasdescroll.altoBotonBarricasdescroll 	), scrollPosition, new Rect(posicionXScrollinterno, posicionYScrollinterno, AnchoDelScroll, LargoDelScroll));
				
				// A one-column grid over the quality names, highlighted at the current level; it
				// returns the clicked index, or the current level when nothing is clicked, so the
				// 255 default is replaced on the first pass.
				selGridInt = GUI.SelectionGrid (new Rect (Screen.width/11f, Screen.height/10, Screen.width/1.5f, 450), qualityLevel, names, 1);
				
				// Actualizamos el Swich apenas tocamos el otro o activamos iniciamos el juego, esto
				qualityLevel = QualitySettings.GetQualityLevel ();// la principal
				names = QualitySettings.names;// la de propinas
				// Uses the level read before the grid's choice is applied below, so a new choice
				// reaches the scene on the next pass.
				nieblas ();
				
				
				// Only indices 0 to 5 are applied. Because the grid returns the current level when
				// nothing is clicked, that level is reapplied and saved to "Graficas" on every
				// pass.
				for (int i = 0; i < 6; i++)
				{
					if (selGridInt == i)
					{
		    			QualitySettings.SetQualityLevel (i, true);
		    			qualityLevel = QualitySettings.GetQualityLevel ();
		    			PlayerPrefs.SetInt ("Graficas", qualityLevel);
					}	
				}	
				
				
					// The scroll view is closed first so the back button is placed in screen
					// coordinates, not inside the scrolled area.
					GUI.EndScrollView();
				
					// Shares botonBack's layout with the options panel's back button, but here it
					// returns to the options panel.
					if(GUI.Button (new Rect (Screen.width/botonBack.posicionXBotonBack, Screen.height/botonBack.posicionYBotonBack, Screen.width/botonBack.anchoBotonBack, Screen.height/botonBack.altoBotonBack), "back", fuente))
					{
						Opciones = true;	
						Grafisoptions = false;
					}
				
			}	
			
			//-----------------------------------------
		}
	}
	
	
	void nieblas() 
	{
		
		// GameObject.Find returns only an active object named "fondo", and the lookup is repeated
		// on every call.
		FondoAbismo = GameObject.Find ("fondo");
		
		CamarasEscena = Camera.allCameras;
		
		// Starts at 1, so the first camera in Camera.allCameras stays enabled and every other
		// listed camera is turned off.
		for (int i = 1 ; i < CamarasEscena.Length ; i++) 
		{
			CamarasEscena[i].enabled = false;
		}	
		
		// Level 0 hides the backdrop and sets a 25-unit view distance, and higher levels show it
		// at 100 units. For example, at level 1 the backdrop is on, the far plane is 100, and the
		// fog objects are turned on and then off again by the check below.
		if(qualityLevel == 0)
		{
			FondoAbismo.GetComponent<MeshRenderer>().enabled = false;
			
			// The far plane is set on every camera in the array, including those just disabled.
			for (int i = 0 ; i < CamarasEscena.Length ; i++) 
			{
				CamarasEscena[i].farClipPlane = 25;
			}	
		}	
		else
		{
			FondoAbismo.GetComponent<MeshRenderer>().enabled = true;
			
			for (int i = 0 ; i < CamarasEscena.Length ; i++) 
			{
				CamarasEscena[i].farClipPlane = 100;
			}	
			
			for (int i = 0 ; i < Nieblicas.Length ; i++) 
			{
				Nieblicas[i].SetActive(true);
			}
		}
		
		
		if(qualityLevel == 0 || qualityLevel == 1)
		{
			for (int i = 0 ; i < Nieblicas.Length ; i++) 
			{
			Nieblicas[i].SetActive(false);
			}	
		}
		
	}
	
	
	
}
