/*
 * Runs startup setup: it forces quality level 5, restores the saved sound switch by pausing or
 * unpausing all audio, and prepares a bottom-centred smart banner under Anuncio_1 and an
 * interstitial under AnuncioINT, both loaded immediately.
 */
using UnityEngine;
using com.microeyes.admob;

public class Cosasdeinicio : MonoBehaviour
{
    private int Sonidoonoff;

    void Start()
    {
        QualitySettings.SetQualityLevel(5, true);

        // Restore the saved sound setting
        Sonidoonoff = PlayerPrefs.GetInt("Sonido");
        // A missing Sonido key reads as 0, so sound plays by default; any other value pauses all
        // audio.
        if (Sonidoonoff == 0)
        {
            AudioListener.pause = false;
        }
        else
        {
            AudioListener.pause = true;
        }

        // Banner ad
        BannerAd bannerAd = AdmobManager.Prepare<BannerAd>("Anuncio_1");
        bannerAd.BannerType = EBannerAdType.SMART_BANNER;
        bannerAd.Orientation = EOrientation.VERTICAL;
        bannerAd.SetPosition(EPosition.CENTER_HORIZONTAL, EPosition.BOTTOM);
        bannerAd.Create();
        // Loads under the same key that Anuncio passes to ShowBanner.
        AdmobManager.Load("Anuncio_1");

        // Interstitial ad
        InterstitialAd interstitialAd = AdmobManager.Prepare<InterstitialAd>("AnuncioINT");
        interstitialAd.AdUnitId = "YOUR_AD_UNIT_ID";
        interstitialAd.Create();
        interstitialAd.Load();
    }
}
