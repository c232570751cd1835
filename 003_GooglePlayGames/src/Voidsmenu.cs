 /*
  * Main menu button handlers. EntrarNivel hides the banner and runs CambioDeNivel, which shows the
  * theme poster, applies the saved Graficas quality and loads the scene 1.5 seconds later. The
  * settings callbacks only write the PlayerPrefs keys Sonido, GooglePlay and Graficas, which
  * levels read back.
  */
 using UnityEngine;
using System.Collections;

public class Voidsmenu : MonoBehaviour {
	int numero2;
	Menu menu;

	public GameObject CartelsWestern;
	public GameObject CartelTerror;
	public GameObject CartelJungla;
	public GameObject CartelEgipto;
	
	bool Cargadeniveles;
	public Canvas FondoNiveles;
	
	int qualityLevel;
	int NivelCalidad;
	// Use this for initialization
	void Start () {
		menu = GameObject.Find ("Menu").GetComponent<Menu>();
	}
	

	
	public void Entrarplay () 
	{
		QualitySettings.SetQualityLevel(5, true);

	}
	
	public void Quit () {
		Application.Quit ();
	}
	
	public void EntrarNivel (int numero)
	{
		com.microeyes.admob.AdmobManager.HideBanner("Anuncio_1");
		StartCoroutine (CambioDeNivel(numero));
	}
	
	IEnumerator CambioDeNivel (int numero){

		numero2 = numero - 1;
		// Level 1 always loads; any other level needs a nonzero Nivelesterminaos entry at
		// numero-1, for example numero 7 checks index 6.
		if (menu.Nivelesterminaos[numero2] != 0 || numero == 1) 
		{
			Debug.Log ("cargando nivel " + numero + " con el codigo de fase pasado = " + numero2 + " = " + menu.Nivelesterminaos [numero2] );
			
			// Indices 0-4 and 20-22 show Western, 5-9 and 23-25 Terror, 10-14 and 26-28 Jungla,
			// 15-19 and 29-31 Egipto; any other index shows no poster.
			if (numero2==0 || numero2==1 || numero2==2 || numero2==3 || numero2==4 || numero2==20 || numero2==21 ||numero2==22  )
			{
				CartelsWestern.SetActive (true);
			}

			if (numero2==5 || numero2==6 || numero2==7 || numero2==8 || numero2==9 || numero2==23 || numero2==24 ||numero2==25  )
			{
				CartelTerror.SetActive (true);
			}

			if (numero2==10 || numero2==11 || numero2==12 || numero2==13 || numero2==14 || numero2==26 || numero2==27 ||numero2==28  )
			{
				CartelJungla.SetActive (true);
			}

			if (numero2==15 || numero2==16 || numero2==17 || numero2==18 || numero2==19 || numero2==29 || numero2==30 ||numero2==31)
			{
				CartelEgipto.SetActive (true);
			}
			

			

			// GetInt returns 0 when Graficas was never saved, so quality level 0 is applied until
			// the player picks one.
			NivelCalidad = PlayerPrefs.GetInt ("Graficas");
			FondoNiveles.enabled = false;


			QualitySettings.SetQualityLevel(NivelCalidad, true);
			
			qualityLevel = QualitySettings.GetQualityLevel ();



			Debug.Log ("calidad " +NivelCalidad);
			// The wait keeps the poster on screen before the scene switch.
			yield return new WaitForSeconds(1.5f);
			Application.LoadLevel (numero);
		}

		
	}

	
	/// <summary>
	/// Sonido is stored inverted, 0 for sound on and 1 for muted, the same convention pausemenu2
	/// reads.
	/// </summary>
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
	
	

	
	public void togleAutoLog (bool Autlog){
		if (Autlog == true)
		{
			PlayerPrefs.SetInt("GooglePlay", 1);
		}
		else
		{
			PlayerPrefs.SetInt("GooglePlay", 0);
		}
	}
	
	public void SetQualityLevel (int NivelDeCalidad){
		PlayerPrefs.SetInt("Graficas", NivelDeCalidad); 
	}

	public void BuyFullVersion (){
		Application.OpenURL("market://details?id=com.CalveRo.SmallMarbles");
	}
}
