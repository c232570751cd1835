/*
 * Full-screen GUITexture fade. At scene start it lerps to clear and then disables itself, and
 * EndScene lerps it toward black and loads scene 1.
 */
using UnityEngine;

public class Fader : MonoBehaviour {
	
	public float fadeSpeed = 1.5f;          
	private bool sceneStarting = true;
	
	void Awake()
	{
		guiTexture.pixelInset= new Rect(0f,0f,Screen.width,Screen.height);	
	}
	
	void Update()
	{

		if(sceneStarting)
			StartScene();
	}
	

	
	void FadeToClear()
	{
		guiTexture.color = Color.Lerp(guiTexture.color, Color.clear, fadeSpeed * Time.deltaTime);
	}
	
	void FadeToBlack()
	{
		guiTexture.color = 
			Color.Lerp(guiTexture.color, Color.black, fadeSpeed * Time.deltaTime);
	}
	
	void StartScene()
	{
		FadeToClear();
		if(guiTexture.color.a <= 0.05f)
		{
			guiTexture.color = Color.clear;
			guiTexture.enabled = false;
			sceneStarting = false;
		}
		
	}
	
	/// <summary>
	/// Each call steps the fade only once, so it must be called every frame until the alpha reaches
	/// 0.95 and the load happens.
	/// </summary>
	public void EndScene()
	{
		guiTexture.enabled =true;
		FadeToBlack();
		if(guiTexture.color.a >= 0.95f)
		{
			Application.LoadLevel(1);
		}
	}
	
	
}
