/*
 * Shows the AdMob interstitial AnuncioINT, then calls Load on the same ad object.
 */
using UnityEngine;

public class inters : MonoBehaviour 
{
	public void Inter1()
	{
		com.microeyes.admob.InterstitialAd myInterstitial = 
		com.microeyes.admob.AdmobManager.Get<com.microeyes.admob.InterstitialAd>("AnuncioINT");
		myInterstitial.Show();
		myInterstitial.Load();
		
		}


}
