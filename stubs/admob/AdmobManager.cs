/*
 * Stand-in for the ad plugin: keeps each prepared ad by its key with its state (created, loaded,
 * banner shown or hidden, interstitial shown). No ad is fetched or drawn. A key never prepared is
 * passed over.
 */
using System.Collections.Generic;

namespace com.microeyes.admob
{
    public enum EBannerAdType { BANNER, SMART_BANNER }
    public enum EOrientation { HORIZONTAL, VERTICAL }
    public enum EPosition { CENTER_HORIZONTAL, BOTTOM }

    public abstract class Ad
    {
        public bool created, loaded, shown;
        public void Create() => created = true;
        public void Load() => loaded = true;
    }

    public class BannerAd : Ad
    {
        public EBannerAdType BannerType;
        public EOrientation Orientation;
        public EPosition horizontalPosition, verticalPosition;
        public void SetPosition(EPosition horizontal, EPosition vertical) { horizontalPosition = horizontal; verticalPosition = vertical; }
    }

    public class InterstitialAd : Ad
    {
        public string AdUnitId;
        public void Show() => shown = true;
    }

    public static class AdmobManager
    {
        static readonly Dictionary<string, Ad> ads = new Dictionary<string, Ad>();

        public static T Prepare<T>(string key) where T : Ad, new() => (T)(ads[key] = new T());
        public static T Get<T>(string key) where T : Ad => ads.TryGetValue(key, out var ad) ? ad as T : null;
        public static void Load(string key) => Get<Ad>(key)?.Load();
        public static void ShowBanner(string key) { if (Get<BannerAd>(key) is BannerAd b) b.shown = true; }
        public static void HideBanner(string key) { if (Get<BannerAd>(key) is BannerAd b) b.shown = false; }
        public static void ShowInterstitial(string key) => Get<InterstitialAd>(key)?.Show();
    }
}
