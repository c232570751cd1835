/*
 * Sets up the main menu. Awake caches the quality level, and Start restores saved preferences: the
 * scroll offset, the sound toggle, Google Play sign-in, first-launch graphics and each level's
 * saved value. Start ends by turning the Nieblicas objects on or off to match the current quality
 * level. The nested serializable classes hold button sizes and positions that are set in the
 * inspector.
 */
using UnityEngine;
using com.microeyes.admob;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class Menu : MonoBehaviour {

	public GameObject[]					Nieblicas;
	public GameObject                         CartelsWestern;
	public GameObject                         CartelTerror;
	public GameObject                         CartelJungla;
	public GameObject                         CartelEgipto;
	public Texture						BotonVerde;
	public bool[]						BOTON;
	public Vector2 						scrollPosition0 = Vector2.zero;
	public GUIStyle 					textStyle = new GUIStyle();
	public GUIDrag						GUIDrag;
	public GUITexture					Fondo;
	public GUITexture					Fondo1;
	public GUITexture					Fondo3;
	public Texture						Fondo2;
	string mStatusText = "SingIn";
	public GUISkin 						SkinConBarrica;
	public GUISkin 						Guiskin;
	public GUISkin 						skin2;
	public GUISkin 						logrosskin;
	public GUISkin 						marcadoresskin;
	public GUISkin 						BotonesVerdes;
	public GUISkin 						BotonesAzules;
	public GUISkin 						SkinSinBotones;
	public GUISkin 						Googleskin;
	public GUISkin 						Facebookskin;
	public AudioClip 					clickSound;
	private bool						toggleTxt = true;
	private bool						toggleTxt2;
	public Texture[] 					TexturaGUIBut;
	public BotonesNiveles				botonesNiveles;
	public Vector2 scrollPosition = Vector2.zero;
	public int selGridInt = 255;
	public string[] selStrings = new string[] { "Grid 1", "Grid 2", "Grid 3", "Grid 4" };
	public string[] selStrings2 = new string[] { "Grid 1", "Grid 2", "Grid 3", "Grid 4" };
	/// <summary>
	/// Serializable, so the inspector shows its fields nested under botonesNiveles; the layout
	/// classes below use the same pattern.
	/// </summary>
	[System.Serializable]
	public class BotonesNiveles
	{		
		public float[] BPAnchoBoton;
		public float BTAnchoBoton;
		public float[] BPAltoBoton;
		public float BTAltoBoton;
		
	}
	public BotonBack					botonBack;
	[System.Serializable]
	public class BotonBack
	{		
		public float anchoBotonBack;
		public float altoBotonBack;
		public float posicionXBotonBack;
		public float posicionYBotonBack;
		
	}
	public int 							fontSyze;
	public float 						LargoDelScroll;
	public float 						AnchoDelScroll;
	public float 						LargoDelScroll2;
	public float 						AnchoDelScroll2;
	public float 						posicionXScrollinterno;
	public float 						posicionYScrollinterno;
	public BotonCheck 					botoncheck;
	[System.Serializable]
	public class BotonCheck
	{		
		public float AnchoDelCheck;
		public float AltoDelCheck;
		public float PosicionXDelCheck;
		public float PosicionYDelCheck;
	}
	public Botonnivel1 					botonnivel1;
	[System.Serializable]
	public class Botonnivel1
	{		
		public float anchoBotonnivel1;
		public float altoBotonnivel1;
		public float posicionXBotonnivel1;
		public float posicionYBotonnivel1;
	}
	public Barricasdescroll 			botonbarricasdescroll;
	[System.Serializable]
	public class Barricasdescroll
	{		
		public float anchoBotonBarricasdescroll;
		public float altoBotonBarricasdescroll;
		public float posicionXBotonBarricasdescroll;
		public float posicionYBotonBarricasdescroll;
	}
	public Barricasdescroll2 			botonbarricasdescroll2;
	[System.Serializable]
	public class Barricasdescroll2
	{		
		public float anchoBotonBarricasdescroll2;
		public float altoBotonBarricasdescroll2;
		public float posicionXBotonBarricasdescroll2;
		public float posicionYBotonBarricasdescroll2;
	}
	public BotonScore 					botonScore;
	[System.Serializable]
	public class BotonScore
	{		
		public float anchoBotonScore;
		public float altoBotonScore;
		public float posicionXBotonScore;
		public float posicionYBotonScore;
	}
	public Boton1 						boton1;
	[System.Serializable]
	public class Boton1
	{		
		public float anchoBoton1;
		public float altoBoton1;
		public float posicionXBoton1;
		public float posicionYBoton1;
	}
	public Boton2 						boton2;
	[System.Serializable]
	public class Boton2
	{		
		public float anchoBoton2;
		public float altoBoton2;
		public float posicionXBoton2;
		public float posicionYBoton2;
	}
	public BotonQuit 					botonQuit;
	[System.Serializable]
	public class BotonQuit
	{		
		public float anchoBotonQuit;
		public float altoBotonQuit;
		public float posicionXBotonQuit;
		public float posicionYBotonQuit;
	}
	public float ancho ;
	public float alto ;
	public float posicionX ;
	public float posicionY ;	
	/// <summary>
	/// Starts at 1, so the first key read is "SavedLevel1".
	/// </summary>
	int NumeroDeNivel = 1;
	public int[] Nivelesterminaos ;
	int PrimeraVez;
	string[] names;
	public int[] Puntuacioncica;
	int qualityLevel;
	bool Cargadeniveles = false;
	bool Opciones = false;
	bool Grafisoptions = false;
	bool Hiscor = false;
	bool menuactivo = true;
	/// <summary>
	/// Reported in megabytes by SystemInfo.systemMemorySize.
	/// </summary>
	public int systemmemory;
	/// <summary>
	/// Loaded from the key spelled "PrimeraVezArrancao"; 0 means first launch.
	/// </summary>
	int PrimeraVezArrancado;
	int GoogleActivado;
	int Sonidoonoff;
	float Scroll;
	CambioFondos cambiofondos;
	public Toggle ELtogle; 
	public Toggle ELtogleaut; 

	/// <summary>
	/// Start reads these values again after it may have changed the quality level.
	/// </summary>
	void Awake() {
		qualityLevel = QualitySettings.GetQualityLevel();
		names = QualitySettings.names;
	}
	
	void Start() {	
		// Returns 0 when the key is absent, so a first launch starts the scroll at x = 0.
		Scroll = PlayerPrefs.GetFloat("Scroll");
		scrollPosition0.x = Scroll;
		Sonidoonoff = PlayerPrefs.GetInt("Sonido");
		PrimeraVezArrancado = PlayerPrefs.GetInt("PrimeraVezArrancao");
		// A Sonido value of 0, which an absent key also gives, means sound on; any other value
		// pauses AudioListener for the whole app and unchecks ELtogle.
		if(Sonidoonoff == 0){AudioListener.pause = false;toggleTxt = true;ELtogle.GetComponent<Toggle>().isOn = true;}
		else{AudioListener.pause = true;toggleTxt = false;ELtogle.GetComponent<Toggle>().isOn = false;}
		GoogleActivado = PlayerPrefs.GetInt("GooglePlay");
		// Activate makes PlayGamesPlatform the Social implementation before Authenticate; the
		// achievement triggers check Social.localUser.authenticated. The sign-in result is ignored
		// here.
		if(GoogleActivado == 1){ELtogleaut.GetComponent<Toggle>().isOn = true;PlayGamesPlatform.Activate();Social.localUser.Authenticate((bool success) => {});}
		else{ELtogleaut.GetComponent<Toggle>().isOn = false;}
		systemmemory = SystemInfo.systemMemorySize;
		// Writing PrimeraVezArrancao = 1 keeps this block from running on later launches.
		if(PrimeraVezArrancado == 0){
		// GameController.Start applies this saved Graficas level in each level scene.
		PlayerPrefs.SetInt("Graficas",5);
		QualitySettings.SetQualityLevel(5, true);PlayerPrefs.SetInt("PrimeraVezArrancao",1);
		// Devices reporting 512 MB or less switch to quality index 0 for this session.
		if(systemmemory <= 512){QualitySettings.SetQualityLevel(0, true);qualityLevel = QualitySettings.GetQualityLevel();}
		}
		// Example: with three entries, the loop reads SavedLevel1 to SavedLevel3 into indices 0 to
		// 2, and absent keys give 0.
		for (int i = 0; i < Nivelesterminaos.Length; i ++) {
			Nivelesterminaos [i] = PlayerPrefs.GetInt ("SavedLevel" + NumeroDeNivel);
			NumeroDeNivel ++;
		}
		// Read again so that the Nieblicas check uses the level set above.
		qualityLevel = QualitySettings.GetQualityLevel();
		names = QualitySettings.names;
		// Quality 0 or 1 turns every Nieblicas object off; any higher level turns them on.
		if(qualityLevel == 0 || qualityLevel == 1){for(int i = 0; i < Nieblicas.Length; i++){Nieblicas[i].SetActive(false);}}
		else{for(int i = 0; i < Nieblicas.Length; i++){Nieblicas[i].SetActive(true);}}
	}
}
