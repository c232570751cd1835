/*
 * Freezes time on load and stretches the GUITexture over the screen. While sceneStarting is true,
 * Update starts a new EndScene coroutine every frame. Each one waits Tiempodeespera real seconds,
 * then steps the texture toward black; once alpha reaches 0.95 it sets the time scale back to 1,
 * clears sceneStarting and stops the EndScene coroutines still waiting. StartScene fades toward
 * clear, and below 0.05 alpha it hides the texture and clears sceneStarting.
 */
using UnityEngine;
using System.Collections;

public class MuestraDeNivel : MonoBehaviour {
	
	public float fadeSpeed = 1.5f;
	public float  Tiempodeespera =3;
	
	private bool sceneStarting = true;
	
	void Awake ()
	{
		Time.timeScale = 0;
		// pixelInset is in screen pixels, so this covers the whole screen at the current
		// resolution.
		guiTexture.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
	}
	
	
	void Update ()
	{
		if (sceneStarting)
		{
			StartCoroutine(EndScene());
		}
	}
	
	
	void FadeToClear ()
	{
		// Lerp the colour of the texture between itself and transparent.
		guiTexture.color = Color.Lerp(guiTexture.color, Color.clear, fadeSpeed * Time.deltaTime);
	}
	
	
	void FadeToBlack ()
	{
		// Lerp the colour of the texture between itself and black.
		guiTexture.color = Color.Lerp(guiTexture.color, Color.black, fadeSpeed * Time.unscaledDeltaTime);
	}
	
	
	void StartScene ()
	{
		// Fade the texture to clear.
		FadeToClear ();
		
		// If the texture is almost clear...
		if(guiTexture.color.a <= 0.05f)
		{
			// ... set the colour to clear and disable the GUITexture.
			guiTexture.color = Color.clear;
			guiTexture.enabled = false;
			
			// The scene is no longer starting.
			sceneStarting = false;
		}
	}
	
	
	IEnumerator EndScene()
	{
		yield return new WaitForSecondsRealtime(Tiempodeespera);
		// Make sure the texture is enabled.
		guiTexture.enabled = true;
		// Start fading towards black.
		FadeToBlack();
		// If the screen is almost black...
		if(guiTexture.color.a >= 0.95f)
		{
			Time.timeScale = 1;
			sceneStarting = false;
			StopAllCoroutines();
		}
	}
	
}
