/*
 * Runs one level's HUD and its end states. Start finds the HUD texts by name or tag, resets the
 * score, hides the banner and applies the saved graphics level. Update adds frame time to Tiempo
 * and writes it as mm:ss into both time texts. GameOver stops the music, plays the death clip and
 * sets gameOver, after which Update reloads the scene 4.5 seconds later. GameWin plays one of
 * three win clips, shows the end canvas with the score and sets timeScale to 0. Menu, Restart and
 * cambiodenivel then set timeScale back to 1 and load a scene.
 */
using UnityEngine;
using com.microeyes.admob;
using System.Collections;
using UnityEngine.UI;

public class GameController : PimpedMonoBehaviour {
	
	public GameObject CartelTerror;  
	public GameObject CartelJungla;  
	public GameObject CartelEgipto;  
	public GameObject CartelsWestern;  
	[Tooltip("Sonido de la muerte")]
	public AudioClip	Muerte; 
	[Tooltip("Sonido del WIN")]
	public AudioClip 	WinSound;  
	public AudioClip 	WinSound2;

	public AudioClip 	WinSound3; 
	private int Randon;
	[Tooltip("Imagen que se usara para cuando mueres, Es un GuiTexture de la escena")]
	public GUITexture ImagenDeMorir; 
	[Tooltip("Texto que se usara para poner el Win, Es un GuiText")]
	public GameObject PuntuacionTexto;

	[Tooltip("Texto que se usara para poner el Score, Es un GuiText")]
	Text TextScore;
	Text TextScoreSomb;


	GameObject ObjetoTextScore;
	GameObject ObjetoTextScoreSomb;




	public bool                          gameOver        	= false;
	public bool                          gameWin        	= false;
	public int                           score           	= 0;
	[Tooltip("El estilo que tendra el menu de pasar al siguiente nivel")]
	public GUISkin                       MyGuiSkin       	= null;
	/// <summary>
	/// Seconds counted by Update from the inspector's starting value; it stops growing while
	/// timeScale is 0, because deltaTime is then 0.
	/// </summary>
	public float 						Tiempo; 
	[Tooltip("Texto que se usara para poner el Tiempo, Es un Text")]
	Text TimeText;
	Text TimeTextSomb;


	GameObject ObjetoTimeText;
	GameObject ObjetoTimeTextSomb;

	static Camera 						       main;
	public int tiempoenint; 
	GameObject                         		menudelfinal;
	GameObject               					Pelotica;
	GameObject 									Musicas;
	int qualityLevel;
	int NivelCalidad;


	void Start(){
		
		// An absent key reads as 0; Menu stores 5 here on first launch.
		NivelCalidad = PlayerPrefs.GetInt("Graficas");
		AdmobManager.HideBanner("Anuncio_1");
		QualitySettings.SetQualityLevel(NivelCalidad);
		qualityLevel = QualitySettings.GetQualityLevel ();
		QualitySettings.SetQualityLevel(NivelCalidad);
		Debug.Log(qualityLevel);
		// Every name and tag looked up here must exist in the scene, because the results are used
		// just below without null checks.
		PuntuacionTexto = GameObject.Find("TextoConPuntosFin");
		menudelfinal = GameObject.FindWithTag("MenuDeFinal");
		ObjetoTimeText = GameObject.Find("TextoTiempo");
		ObjetoTimeTextSomb = GameObject.Find("TextoTiempoSombra");
		ObjetoTextScore = GameObject.Find("TextoScore");
		ObjetoTextScoreSomb = GameObject.Find("TextoScoreSombra");
		TimeText = ObjetoTimeText.GetComponent<Text>();
		TimeTextSomb = ObjetoTimeTextSomb.GetComponent<Text>();
		TextScore = ObjetoTextScore.GetComponent<Text>();
		TextScoreSomb = ObjetoTextScoreSomb.GetComponent<Text>();
		Pelotica = GameObject.FindWithTag("Player");
		Musicas = GameObject.FindWithTag("Musicas");
		
		gameOver 		= false;
		gameWin 		= false;
		score 			= 0;	
		// Only TimeText is cleared here; Update writes both time texts on the next frame.
		TimeText.text			= string.Empty;		
		UpdateScore();
	}


	
	void Update() {
		Tiempo+= Time.deltaTime; 
		tiempoenint = Mathf.FloorToInt (Tiempo);
		// Example: Tiempo 125.7 floors to 125, so minutes = 2 and seconds = 5, shown as "02:05".
		int minutes = tiempoenint /60;
		int seconds = tiempoenint%60;
		TimeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
		TimeTextSomb.text = string.Format("{0:00}:{1:00}", minutes, seconds);
		// Reloading waits on scaled time, which works because GameOver leaves timeScale unchanged.
		if(gameOver){StartCoroutine(Empezardenuevo());}
	}
	IEnumerator Empezardenuevo (){
		yield return new WaitForSeconds(4.5f);
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void AddScore(int newScoreValue){
		score += newScoreValue;
		UpdateScore();
	}
	/// <summary>
	/// Replaces the score instead of adding to it.
	/// </summary>
	public void AddScoreFinal(int newScoreValue){
		score = newScoreValue;
		UpdateScore();
	}
	void UpdateScore(){
		TextScore.text = "Score: " + score;
		TextScoreSomb.text = "Score: " + score;
	}
	public void GameOver(){ 
		// Turns off the music source so that only the death clip is heard.
		Musicas.GetComponent<AudioSource>().enabled = false;//Quito la musica
		AudioSource.PlayClipAtPoint(this.Muerte,Pelotica.transform.position);
		ImagenDeMorir.enabled=true;
		gameOver = true;
	}
	
	public void GameWin(){
		AdmobManager.ShowBanner("Anuncio_1"); 

		// The integer overload excludes the upper bound, so Randon is 1, 2 or 3 and each value
		// selects one win clip.
		Randon = Random.Range(1, 4);
		Debug.Log(Randon);
		Pelotica.GetComponent<AudioSource>().mute = true;

		if(Randon == 1){Musicas.GetComponent<AudioSource>().enabled = false;AudioSource.PlayClipAtPoint(this.WinSound,Pelotica.transform.position);}
		if(Randon == 2){Musicas.GetComponent<AudioSource>().enabled = false;AudioSource.PlayClipAtPoint(this.WinSound2,Pelotica.transform.position);}
		if(Randon == 3){Musicas.GetComponent<AudioSource>().enabled = false;AudioSource.PlayClipAtPoint(this.WinSound3,Pelotica.transform.position);}
		// Writes the bare number, for example "120", with no "Score:" prefix.
		PuntuacionTexto.GetComponent<Text>().text = string.Empty+ score;
		menudelfinal.GetComponent<Canvas>().enabled = true;

	// Freezes deltaTime, and with it the level clock; the methods below restore it.
	Time.timeScale = 0;
	gameWin = true;
	}
	public void Menu(){
	Application.LoadLevel("Menu");
	// timeScale is global and carries into the next scene, so it must go back to 1 here.
	Time.timeScale = 1;
	}
	public void Restart(){
	Application.LoadLevel(Application.loadedLevel);
	Time.timeScale = 1;
	}
	public void cambiodenivel(){StartCoroutine(CambioDeNivel());}
	IEnumerator CambioDeNivel (){
		// This must run before the waits, because WaitForSeconds uses scaled time and would never
		// end at the 0 left by GameWin.
		Time.timeScale = 1;
		// loadedLevel is fixed, so at most one branch applies. Example: at scene index 5,
		// CartelTerror is shown for 2 seconds and then scene 6 loads.
		if(Application.loadedLevel == 5){gameWin=false;CartelTerror.SetActive(true);yield return new WaitForSeconds(2);}
		if(Application.loadedLevel == 10){gameWin=false;CartelJungla.SetActive(true);yield return new WaitForSeconds(2);}
		if(Application.loadedLevel == 15){gameWin=false;CartelEgipto.SetActive(true);yield return new WaitForSeconds(2);}
		if(Application.loadedLevel == 20){gameWin=false;CartelsWestern.SetActive(true);yield return new WaitForSeconds(2);}
		if(Application.loadedLevel == 23){gameWin=false;CartelTerror.SetActive(true);yield return new WaitForSeconds(2);}
		if(Application.loadedLevel == 26){gameWin=false;CartelJungla.SetActive(true);yield return new WaitForSeconds(2);}
		if(Application.loadedLevel == 29){gameWin=false;CartelEgipto.SetActive(true);yield return new WaitForSeconds(2);}
		gameWin = false;
		AdmobManager.HideBanner("Anuncio_1");
	 	Application.LoadLevel(Application.loadedLevel+1);
		Time.timeScale = 1;
	}	

}
