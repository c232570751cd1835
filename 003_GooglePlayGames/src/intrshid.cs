/*
 * Asks AdmobManager to show the interstitial named AnuncioINT by name.
 */
using UnityEngine;

public class intrshid : MonoBehaviour 
{
	
	
public void Inter1()
	{

		com.microeyes.admob.AdmobManager.ShowInterstitial("AnuncioINT");

		
	}
}
