/*
 * Drives the menu, pause, ad, cloud-save, fade and scroll scripts through the shared scene helpers
 * and checks what each changes in the stubbed state: PlayerPrefs, QualitySettings, Time.timeScale,
 * Application's recorded requests, ad flags and component flags. Most tests build their objects
 * and call Engine.Step once so the scripts start. They then call script methods directly or feed
 * input through Key, Click and Toque, each of which writes the static Input state and steps one
 * 0.02 s frame. Delays are checked by running just short of and just past the expected time. In
 * the saved level values, 0 means blocked, 1 means passed and 2 means opened next, as J52 and J65
 * show.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using com.microeyes.admob;
using GooglePlayGames;
using GooglePlayGames.Android;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenusTests : Escena
{
    // A GUI control inside scroll view 0 that asks GUIDrag whether its click may pass.
    class Pulsador : MonoBehaviour
    {
        public bool pulsado;
        /// <summary>
        /// Scroll view 0 sits at GUI (10,10) with 1020 by 1000 of content. Unscrolled, the button
        /// at content (0,0) covers GUI x 10–110 and y 10–30, so Click(50, 20) lands on it. The |=
        /// keeps a press seen in any OnGUI call until the test clears pulsado.
        /// </summary>
        void OnGUI()
        {
            GUIDrag.BeginScrollView(new Rect(10, 10, 200, 200), Vector2.zero, new Rect(0, 0, 1020, 1000), 0);
            pulsado |= GUIDrag.CheckInput(GUI.Button(new Rect(0, 0, 100, 20), "Top-left"));
            GUIDrag.EndScrollView();
        }
    }

    /// <summary>
    /// Menu gets its sound and auto-login toggles and eight level slots. J49 shows slot i filled
    /// from SavedLevel(i+1), so SavedLevel2 = 2 lands at index 1.
    /// </summary>
    static Menu MenuScene(params GameObject[] fog) =>
        Add<Menu>("Menu", m => { m.ELtogle = Add<Toggle>("Sonido"); m.ELtogleaut = Add<Toggle>("AutoLog"); m.Nivelesterminaos = new int[8]; m.Nieblicas = fog; });

    /// <summary>
    /// Starts inactive so a test can see a script switch it on.
    /// </summary>
    static GameObject Off(string name) { var g = Obj(name); g.SetActive(false); return g; }

    /// <summary>
    /// The four level signs start inactive. EntrarNivel is expected to hide FondoNiveles and
    /// activate only the chosen level's sign: Terror for level 7, Western for level 1.
    /// </summary>
    static void Carteles(Voidsmenu v)
    {
        v.CartelsWestern = Off("Western"); v.CartelTerror = Off("Terror"); v.CartelJungla = Off("Jungla"); v.CartelEgipto = Off("Egipto");
        v.FondoNiveles = Add<Canvas>("FondoNiveles");
    }

    /// <summary>
    /// Adds the key to this frame's presses and steps one 0.02 s frame for the scripts to see it.
    /// </summary>
    static void Key(KeyCode k) { Input.keysDown.Add(k); Engine.Step(0.02f); }

    // A click at a point in GUI coordinates (y from the top).
    static void Click(float x, float y) { Input.mousePosition = new Vector3(x, Screen.height - y, 0); Input.mouseButtonsDown.Add(0); Engine.Step(0.02f); }

    // One finger at x 100 and GUI height y, or none.
    static void Toque(TouchPhase? fase, float y = 100, float dy = 0)
    {
        // GUI y is flipped to screen y, so with the default height 480, y 100 becomes 380. A null
        // phase empties the touch array, so no finger is down. deltaPosition carries dy as this
        // 0.02 s frame's vertical move.
        Input.touches = fase is TouchPhase f ? new[] { new Touch { phase = f, position = new Vector2(100, Screen.height - y), deltaPosition = new Vector2(0, dy), deltaTime = 0.02f } } : new Touch[0];
        Engine.Step(0.02f);
    }

    // A PauseMenu layout of screen divisors: x 80, 80 by 48, at height Screen.height / y.
    static T Lay<T>(float y, float x = 10, float w = 10, float h = 10) where T : new()
    {
        // Sets the first four public fields, in the order GetFields returns them, to w, h, x and
        // y, each a divisor of the screen size. At 800 by 480, Lay(10) gives a button at x 80, y
        // 48, sized 80 by 48. Lay(2) puts it at y 240. The grid Lay(48, 2, 2, 1.2f) covers x
        // 400–800 and y 10–410.
        var o = new T(); var f = typeof(T).GetFields();
        f[0].SetValue(o, w); f[1].SetValue(o, h); f[2].SetValue(o, x); f[3].SetValue(o, y);
        return o;
    }

    [Fact]
    public void J47_Menu_signs_in_to_Play_Games_when_auto_login_is_on()
    {
        var m = MenuScene();
        // Switching auto-login on is expected to save GooglePlay = 1 and, by the next frame,
        // activate the Android client and sign the local user in.
        Add<Voidsmenu>(m.gameObject).togleAutoLog(true);
        Engine.Step(0.02f);
        Assert.Equal(1, PlayerPrefs.GetInt("GooglePlay"));
        Assert.IsType<AndroidClient>(PlayGamesPlatform.Instance.client);
        Assert.True(Social.localUser.authenticated);
        Assert.True(m.ELtogleaut.isOn);
    }

    [Fact]
    public void J48_SaveCloud_saves_loads_and_answers_a_conflict()
    {
        var save = new SaveCloud { mySaveState = new byte[] { 1, 2 }, Conflicto = new byte[] { 7 } };
        var client = (AndroidClient)PlayGamesPlatform.Activate().client;
        // Before the user is authenticated, SaveProgress writes nothing to the client's slots.
        save.SaveProgress();
        Assert.Empty(client.slots);
        Social.localUser.Authenticate(ok => { });
        save.SaveProgress();
        Assert.Equal(new byte[] { 1, 2 }, client.slots[0]);
        var load = new SaveCloud();
        load.Load();
        Assert.Equal(new byte[] { 1, 2 }, load.mySaveState);
        // Changing slot 0 after the save puts the cloud data out of step with it; the next save is
        // expected to settle this with the Conflicto bytes.
        client.slots[0] = new byte[] { 9 };
        save.SaveProgress();
        Assert.Equal(new byte[] { 7 }, client.slots[0]);
    }

    [Fact]
    public void J49_Menu_start_restores_sound_quality_levels_and_fog()
    {
        // Sonido = 1 means sound off, so Menu pauses the AudioListener and unticks its toggle.
        PlayerPrefs.SetInt("Sonido", 1); PlayerPrefs.SetInt("SavedLevel2", 2);
        QualitySettings.SetQualityLevel(2);
        var fog = Off("Niebla");
        var m = MenuScene(fog);
        Engine.Step(0.02f);
        Assert.True(AudioListener.pause); Assert.False(m.ELtogle.isOn);
        // With 1024 MB of memory, the level is raised from 2 to 5 and the Graficas pref is saved
        // as 5.
        Assert.Equal(5, QualitySettings.GetQualityLevel()); Assert.Equal(5, PlayerPrefs.GetInt("Graficas"));
        Assert.Equal(new[] { 0, 2, 0, 0, 0, 0, 0, 0 }, m.Nivelesterminaos);
        Assert.True(fog.activeInHierarchy);
        Engine.Reset();
        // In a second scene on a 512 MB device, quality drops to 0 and the fog, created active
        // this time, is switched off, while Graficas still reads 5.
        SystemInfo.systemMemorySize = 512;
        fog = Obj("Niebla");
        MenuScene(fog);
        Engine.Step(0.02f);
        Assert.Equal(0, QualitySettings.GetQualityLevel()); Assert.Equal(5, PlayerPrefs.GetInt("Graficas"));
        Assert.False(fog.activeInHierarchy);
    }

    [Fact]
    public void J50_Voidsmenu_enters_an_unlocked_level_and_keeps_the_settings()
    {
        // Value 2 opens level 7. The banner already showing lets the test see EntrarNivel hide it.
        PlayerPrefs.SetInt("SavedLevel7", 2);
        var banner = AdmobManager.Prepare<BannerAd>("Anuncio_1");
        banner.shown = true;
        var v = Add<Voidsmenu>(MenuScene().gameObject, Carteles);
        Engine.Step(0.02f);
        v.TogleSoun(false);
        Assert.True(AudioListener.pause); Assert.Equal(1, PlayerPrefs.GetInt("Sonido"));
        // The chosen quality is only held: neither SetQualityLevel nor Entrarplay moves it off 5,
        // and EntrarNivel applies the 3 below.
        v.SetQualityLevel(3); v.Entrarplay();
        Assert.Equal(5, QualitySettings.GetQualityLevel());
        v.Quit(); v.BuyFullVersion();
        Assert.True(Application.quitRequested); Assert.StartsWith("market://", Application.openedURL);
        v.EntrarNivel(7);
        Assert.False(banner.shown || v.FondoNiveles.enabled || v.CartelsWestern.activeInHierarchy);
        Assert.True(v.CartelTerror.activeInHierarchy);
        Assert.Equal(3, QualitySettings.GetQualityLevel());
        // The load waits about 1.5 s after EntrarNivel: 73 frames of 0.02 s (1.46 s) are not
        // enough, and 76 frames (1.52 s) are.
        Run(1.46f);
        Assert.Equal(0, Application.loadedLevel);
        Run(0.06f);
        Assert.Equal(7, Application.loadedLevel);
    }

    [Fact]
    public void Blocked_level_is_not_loaded_while_level_1_always_is()
    {
        // With no SavedLevel2 value, both Voidsmenu and ScriptNivelBoton refuse level 2 even after
        // 2 s. Level 1 loads with no saved value and shows the Western sign.
        MenuScene();
        var v = Add<Voidsmenu>("Botones", Carteles);
        var b = Add<ScriptNivelBoton>("Boton2");
        Engine.Step(0.02f);
        v.EntrarNivel(2); b.EntrarNivel(2);
        Run(2);
        Assert.Equal(0, Application.loadedLevel); Assert.False(v.CartelsWestern.activeInHierarchy);
        v.EntrarNivel(1);
        Run(2);
        Assert.Equal(1, Application.loadedLevel); Assert.True(v.CartelsWestern.activeInHierarchy);
    }

    [Fact]
    public void J51_ScriptNivelBoton_asks_for_an_unlocked_level_1_s_later()
    {
        PlayerPrefs.SetInt("SavedLevel3", 2);
        MenuScene();
        var b = Add<ScriptNivelBoton>("Boton3");
        Engine.Step(0.02f);
        b.EntrarNivel(3);
        // 48 frames (0.96 s) leave the level unloaded and 3 more (1.02 s) load it, so the delay
        // lies between those times.
        Run(0.96f);
        Assert.Equal(0, Application.loadedLevel);
        Run(0.06f);
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void J52_Level_buttons_are_coloured_by_their_state()
    {
        // Level 1 holds 1 and turns green through CambiarColorButtLevel1. Level 2 holds nothing
        // and reads Blocked in color2. Level 3 holds 2 and keeps its number in color3.
        PlayerPrefs.SetInt("SavedLevel1", 1); PlayerPrefs.SetInt("SavedLevel3", 2);
        MenuScene();
        Color rojo = new Color(1, 0, 0, 1), verde = new Color(0, 1, 0, 1), azul = new Color(0, 0, 1, 1);
        var t1 = Add<Text>("Nivel1", t => t.text = "1"); Add<CambiarColorButtLevel1>(t1.gameObject, c => { c.numerico = 1; c.color = verde; });
        var t2 = Add<Text>("Nivel2", t => t.text = "2"); Add<CambioColoresButt>(t2.gameObject, c => { c.numerico = 2; c.color2 = rojo; });
        var t3 = Add<Text>("Nivel3", t => t.text = "3"); Add<CambioColoresButt>(t3.gameObject, c => { c.numerico = 3; c.color3 = azul; });
        Engine.Step(0.02f);
        Assert.Equal(verde, t1.color);
        Assert.Equal(rojo, t2.color); Assert.Equal("Blocked", t2.text);
        Assert.Equal(azul, t3.color); Assert.Equal("3", t3.text);
    }

    [Fact]
    public void J53_CalidadesPref_switches_on_the_saved_quality_toggle()
    {
        // Graficas counts from 0, so 3 switches on the fourth toggle and no other.
        PlayerPrefs.SetInt("Graficas", 3);
        var t = Enumerable.Range(1, 6).Select(i => Add<Toggle>("Calidad" + i)).ToArray();
        Add<CalidadesPref>("Calidades", c => { c.Boton1 = t[0]; c.Boton2 = t[1]; c.Boton3 = t[2]; c.Boton4 = t[3]; c.Boton5 = t[4]; c.Boton6 = t[5]; });
        Engine.Step(0.02f);
        Assert.Equal(new[] { false, false, false, true, false, false }, t.Select(x => x.isOn));
    }

    [Fact]
    public void J54_Cosasdeinicio_sets_quality_sound_and_prepares_the_ads()
    {
        // Quality 1 and Sonido = 1 set beforehand show that start-up raises quality to 5 and mutes
        // sound; the ads are created and loaded but kept hidden.
        QualitySettings.SetQualityLevel(1);
        PlayerPrefs.SetInt("Sonido", 1);
        Add<Cosasdeinicio>("Inicio");
        Engine.Step(0.02f);
        Assert.Equal(5, QualitySettings.GetQualityLevel());
        Assert.True(AudioListener.pause);
        var banner = AdmobManager.Get<BannerAd>("Anuncio_1");
        Assert.True(banner.created && banner.loaded && !banner.shown);
        Assert.Equal(EBannerAdType.SMART_BANNER, banner.BannerType); Assert.Equal(EPosition.BOTTOM, banner.verticalPosition);
        var inter = AdmobManager.Get<InterstitialAd>("AnuncioINT");
        Assert.True(inter.created && inter.loaded && !inter.shown);
    }

    [Fact]
    public void J55_Anuncio_SinPubli_inters_and_intrshid_show_the_ads()
    {
        // Anuncio shows a prepared banner; after HideBanner, SinPubli shows it again.
        var banner = AdmobManager.Prepare<BannerAd>("Anuncio_1");
        Add<Anuncio>("Anuncio");
        Engine.Step(0.02f);
        Assert.True(banner.shown);
        AdmobManager.HideBanner("Anuncio_1");
        Add<SinPubli>("SinPubli");
        Engine.Step(0.02f);
        Assert.True(banner.shown);
        // Preparing the key again stores a fresh ad with shown false, so inters and intrshid are
        // each checked on an ad of their own.
        var ad = AdmobManager.Prepare<InterstitialAd>("AnuncioINT");
        Add<inters>("Inters").Inter1();
        Assert.True(ad.shown && ad.loaded);
        ad = AdmobManager.Prepare<InterstitialAd>("AnuncioINT");
        Add<intrshid>("Intrshid").Inter1();
        Assert.True(ad.shown);
    }

    [Fact]
    public void J56_PauseMenu_pauses_and_runs_its_panels()
    {
        // Level 4 is recorded first so that Restart below has an index to reload.
        Application.LoadLevel(4);
        Level();
        var fondo = Add<MeshRenderer>("fondo");
        var cam = Add<Camera>("Camara"); var cam2 = Add<Camera>("Camara2");
        var fog = Obj("Niebla");
        Add<PauseMenu>("Pausa", p =>
        {
            p.Nieblicas = new[] { fog };
            p.boton1 = Lay<PauseMenu.Boton1>(10); p.boton2 = Lay<PauseMenu.Boton2>(4); p.boton3 = Lay<PauseMenu.Boton3>(2);
            p.botonQuit = Lay<PauseMenu.BotonQuit>(1.5f); p.botonOpciones = Lay<PauseMenu.BotonOpciones>(1.2f);
            p.boton4 = Lay<PauseMenu.Boton4>(10); p.botoncheck = Lay<PauseMenu.BotonCheck>(4); p.botonBack = Lay<PauseMenu.BotonBack>(2);
            p.botonbarricasdescroll = Lay<PauseMenu.Barricasdescroll>(48, 2, 2, 1.2f);
        });
        Engine.Step(0.02f);
        // At start the pause scene is in low detail: fondo, the second camera and the fog are off,
        // and the far clip is 25.
        Assert.False(fondo.enabled || cam2.enabled || fog.activeInHierarchy); Assert.Equal(25, cam.farClipPlane);
        Key(KeyCode.Escape);
        Assert.Equal(0, Time.timeScale);
        Key(KeyCode.Menu);
        Assert.Equal(1, Time.timeScale);
        Key(KeyCode.Escape);
        // With Lay's rects, y 410 hits BotonOpciones (400–448), y 130 hits boton2 (120–168), y 60
        // falls in boton1 (48–96) and y 250 falls in boton3 (240–288).
        Click(100, 410); Click(100, 130);       // Options, sound off
        Assert.True(AudioListener.pause); Assert.Equal(1, PlayerPrefs.GetInt("Sonido"));
        Click(100, 60); Click(600, 400);        // Graphics Options, grid row 4
        Engine.Step(0.02f);
        // Choosing quality 4 saves it and brings back fondo, the fog and a far clip of 100.
        Assert.Equal(4, QualitySettings.GetQualityLevel()); Assert.Equal(4, PlayerPrefs.GetInt("Graficas"));
        Assert.True(fondo.enabled && fog.activeInHierarchy); Assert.Equal(100, cam.farClipPlane);
        Click(100, 250); Click(100, 250);       // back, back
        // Two backs return to the pause panel, so time stays stopped until Continue.
        Assert.Equal(0, Time.timeScale);
        Click(100, 250);                        // Continue
        Assert.Equal(1, Time.timeScale);
        Key(KeyCode.Escape); Click(100, 330); Click(100, 60);   // Quit Game, Menu
        // Leaving for the Menu scene also sets timeScale back to 1.
        Assert.True(Application.quitRequested); Assert.Equal("Menu", Application.loadedLevelName); Assert.Equal(1, Time.timeScale);
        Key(KeyCode.Escape); Click(100, 130);   // Restart
        // LoadLevel(int) clears loadedLevelName, so a null name with level 4 shows that Restart
        // reloaded by index.
        Assert.Null(Application.loadedLevelName); Assert.Equal(4, Application.loadedLevel); Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Pause_keys_are_ignored_after_a_win()
    {
        var gc = Level();
        Add<MeshRenderer>("fondo");
        Add<PauseMenu>("Pausa", p => p.Nieblicas = new GameObject[0]);
        Engine.Step(0.02f);
        // Once gameWin is set, neither Escape nor Menu stops time.
        gc.gameWin = true;
        Key(KeyCode.Escape); Key(KeyCode.Menu);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void J57_pausemenu2_pauses_with_the_banner_and_runs_its_buttons()
    {
        Level();
        var fondo = Add<MeshRenderer>("fondo");
        var cam = Add<Camera>("Camara"); var cam2 = Add<Camera>("Camara2");
        var fog = Obj("Niebla");
        var banner = AdmobManager.Prepare<BannerAd>("Anuncio_1");
        var p = Add<pausemenu2>("Pausa", p => { p.MenuDePause = Obj("MenuDePause"); p.MenuDeopcion = Obj("MenuDeopcion"); p.Menugrafico = Obj("Menugrafico"); p.Nieblicas = new[] { fog }; p.ELtogle = Add<Toggle>("Sonido"); });
        Engine.Step(0.02f);
        Assert.False(p.MenuDeopcion.activeInHierarchy || cam2.enabled || fondo.enabled || fog.activeInHierarchy);
        // With no Sonido pref, sound is on and the toggle starts ticked; the far clip starts at 20
        // here.
        Assert.Equal(20, cam.farClipPlane); Assert.True(p.ELtogle.isOn);
        Key(KeyCode.Escape);
        Assert.True(banner.shown && p.MenuDePause.activeInHierarchy); Assert.Equal(0, Time.timeScale);
        p.Optiones(); Engine.Step(0.02f);
        Assert.False(p.MenuDePause.activeInHierarchy);
        p.ButtonBackOpciones(); Engine.Step(0.02f);
        Assert.True(p.MenuDePause.activeInHierarchy);
        Key(KeyCode.Menu);
        Assert.False(banner.shown || p.MenuDePause.activeInHierarchy); Assert.Equal(1, Time.timeScale);
        Key(KeyCode.Escape); p.Continue(); Engine.Step(0.02f);
        Assert.False(banner.shown || p.MenuDePause.activeInHierarchy); Assert.Equal(1, Time.timeScale);
        p.TogleSoun(false);
        Assert.True(AudioListener.pause); Assert.Equal(1, PlayerPrefs.GetInt("Sonido"));
        // Unlike Voidsmenu, pausemenu2 applies and saves the quality at once and brings back the
        // full-detail scene.
        p.SetQualityLevel(3);
        Assert.Equal(3, QualitySettings.GetQualityLevel()); Assert.Equal(3, PlayerPrefs.GetInt("Graficas"));
        Assert.True(fondo.enabled && fog.activeInHierarchy); Assert.Equal(100, cam.farClipPlane);
        Application.LoadLevel(4);
        // Time is stopped before Menu and Restart to check that each starts it again.
        Time.timeScale = 0; p.Menu();
        Assert.Equal("Menu", Application.loadedLevelName); Assert.True(banner.shown); Assert.Equal(1, Time.timeScale);
        Time.timeScale = 0; p.Restart(); p.QuitGame();
        Assert.Null(Application.loadedLevelName); Assert.Equal(4, Application.loadedLevel); Assert.Equal(1, Time.timeScale);
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void J58_Fader_fades_in_and_ends_to_level_1()
    {
        var t = Add<GUITexture>("Fader");
        var f = Add<Fader>(t.gameObject);
        // The texture is stretched over the 800 by 480 screen as soon as Fader is added, before
        // any frame.
        Assert.Equal(new Rect(0, 0, 800, 480), t.pixelInset);
        Run(1);
        Assert.True(t.enabled);
        // The fade-in ends between 1 and 2 s, leaving the texture off and transparent.
        Run(1);
        Assert.False(t.enabled); Assert.Equal(0, t.color.a);
        f.EndScene();
        Assert.True(t.enabled); Assert.Equal(0, Application.loadedLevel);
        // EndScene is called again each frame until level 1 loads within 200 frames (4 s); by then
        // the texture is nearly opaque.
        for (int i = 0; i < 200 && Application.loadedLevel == 0; i++) { Engine.Step(0.02f); f.EndScene(); }
        Assert.Equal(1, Application.loadedLevel); Assert.True(t.color.a >= 0.95f);
    }

    [Fact]
    public void J59_MuestraDeNivel_freezes_time_until_the_card_has_faded()
    {
        var t = Add<GUITexture>("Carta");
        Add<MuestraDeNivel>(t.gameObject);
        // Time stops as soon as the card is added.
        Assert.Equal(0, Time.timeScale); Assert.Equal(new Rect(0, 0, 800, 480), t.pixelInset);
        Run(2.9f);
        // After 2.9 s the card is half faded and time is still stopped.
        Assert.Equal(0, Time.timeScale); Assert.Equal(0.5f, t.color.a);
        Run(2);
        // By 4.9 s time runs again and the card is nearly opaque; a pause set afterwards is left
        // alone.
        Assert.Equal(1, Time.timeScale); Assert.True(t.enabled && t.color.a >= 0.95f);
        Time.timeScale = 0;                     // a pause later holds
        Run(4);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void J60_rayo_flashes_three_times_each_cycle()
    {
        var t = Add<GUITexture>("Rayo", g => g.enabled = false);
        Add<rayo>(t.gameObject);
        var on = new List<float>();
        // Steps 0.05 s at a time until Time.time reaches 80, logging each off-to-on change of the
        // texture as a flash.
        for (bool was = false; Time.time < 80; was = t.enabled)
        {
            Engine.Step(0.05f);
            if (t.enabled && !was) on.Add(Time.time);
        }
        Assert.Equal(6, on.Count);
        // Six flashes make two cycles of three. The first comes near 30.5 s, the third 0.35–0.65 s
        // after it, and the fourth, which opens the next cycle, about 46.5 s after the first.
        Assert.InRange(on[0], 30.5f, 30.65f); Assert.InRange(on[2] - on[0], 0.35f, 0.65f); Assert.InRange(on[3] - on[0], 46.4f, 46.6f);
        Assert.False(t.enabled);
    }

    [Fact]
    public void J61_retardoensalir_shows_Free_from_1_s_for_2_s()
    {
        var c = Add<Canvas>("Free", x => x.enabled = false);
        Add<retardoensalir>(c.gameObject, r => r.Free = c);
        // At 0.9 s (45 frames) Free is hidden, at 1.1 s it shows, at 2.9 s it still shows and at
        // 3.1 s it is hidden again.
        Run(0.9f); Assert.False(c.enabled);
        Run(0.2f); Assert.True(c.enabled);
        Run(1.8f); Assert.True(c.enabled);
        Run(0.2f); Assert.False(c.enabled);
    }

    [Fact]
    public void J62_CambioFondos_shows_one_of_the_first_three_at_random()
    {
        var f = Enumerable.Range(1, 4).Select(i => Add<GUITexture>("Fondo" + i, g => g.enabled = false)).ToArray();
        var c = Add<CambioFondos>("Fondos", c => { c.Fondo1 = f[0]; c.Fondo2 = f[1]; c.Fondo3 = f[2]; c.Fondo4 = f[3]; });
        Engine.Step(0.02f);
        var seen = new HashSet<int>();
        // Each round checks that exactly one background is on and that it sits at index Rndm, then
        // draws again. Over 60 draws, indices 0, 1 and 2 all appear and Fondo4 never does.
        for (int i = 0; i < 60; i++)
        {
            Assert.Equal(new[] { c.Rndm }, Enumerable.Range(0, 4).Where(k => f[k].enabled));
            seen.Add(c.Rndm);
            foreach (var g in f) g.enabled = false;
            c.ponerfondo();
        }
        Assert.Equal(new[] { 0, 1, 2 }, seen.OrderBy(k => k));
    }

    [Fact]
    public void J63_FontSizeText_is_a_25th_of_the_screen_width()
    {
        Screen.width = 1000;
        var g = Add<GUIText>("Texto");
        Add<FontSizeText>(g.gameObject);
        Engine.Step(0.02f);
        // A screen width of 1000 divided by 25 gives 40.
        Assert.Equal(40, g.fontSize);
    }

    [Fact]
    public void J64_NoApagarse_keeps_the_screen_on()
    {
        Add<NoApagarse>("Pantalla");
        Engine.Step(0.02f);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
    }

    [Fact]
    public void J65_PasadorDeNivel_marks_levels_done_and_unlocks_the_next()
    {
        // With NumeroNiveles 3, levels 1 and 2 get 1, level 3 gets 2 and level 4 stays 0.
        Add<PasadorDeNivel>("Pasador", p => p.NumeroNiveles = 3).Pasarnivel();
        Assert.Equal(new[] { 1, 1, 2, 0 }, Enumerable.Range(1, 4).Select(i => PlayerPrefs.GetInt("SavedLevel" + i)));
    }

    [Fact]
    public void J66_GUIDrag_drag_scrolls_flings_and_withholds_clicks()
    {
        var demo = Add<SimpleDemo>("Demo");
        var boton = Add<Pulsador>("Boton");
        // scrollPosition0 is private to SimpleDemo, so it is read by reflection.
        Func<Vector2> pos = () => (Vector2)typeof(SimpleDemo).GetField("scrollPosition0", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(demo);
        Engine.Step(0.02f);
        // Before any drag, the click reaches the button.
        Click(50, 20);
        Assert.True(boton.pulsado);
        boton.pulsado = false;
        Toque(TouchPhase.Began, 100);
        // Four Moved frames of 10 px each drag the view to y 40.
        Toque(TouchPhase.Moved, 90, 10); Toque(TouchPhase.Moved, 80, 10); Toque(TouchPhase.Moved, 70, 10);
        // This click arrives during the last drag frame and must not reach the button.
        Input.mousePosition = new Vector3(50, Screen.height - 20, 0); Input.mouseButtonsDown.Add(0);
        Toque(TouchPhase.Moved, 60, 10);
        Assert.False(boton.pulsado);
        Assert.Equal(new Vector2(0, 40), pos());
        Toque(TouchPhase.Ended, 60);
        Toque(null);
        // After release the view keeps moving, reaching y 150–250 within 0.3 s, and a click while
        // it moves is withheld. 1.5 s later it has stopped and clicks pass again.
        Run(0.3f);
        Assert.InRange(pos().y, 150, 250);
        Click(50, 20);
        Assert.False(boton.pulsado);
        Run(1.5f);
        Click(50, 20);
        Assert.True(boton.pulsado);
    }

    [Fact]
    public void ScrollViewData_inertia_dies_out_and_a_slow_release_gives_none()
    {
        var sv = new ScrollViewData();
        sv.Init(0.5f, 15, 20, 16);
        sv.UpdateBounds(new Rect(10, 10, 200, 200));
        float Y(TouchPhase? f, float y = 100, float dy = 0) { Toque(f, y, dy); sv.ScrollUpdate(); return sv.GetNewScrollPosition().y; }
        Y(TouchPhase.Began); Y(TouchPhase.Moved, 80, 20); Y(TouchPhase.Ended, 80);
        float a = 0, b = 0, c = 0;
        // After a 20 px flick, the position keeps growing through frames 15, 22 and 30 and no
        // longer changes after frame 50.
        for (int i = 1; i <= 50; i++) { float y = Y(null); if (i == 15) a = y; if (i == 22) b = y; if (i == 30) c = y; }
        Assert.True(a < b && b < c);
        Assert.Equal(c, Y(null));
        // A second drag ends with three moves of 0.1 px; releasing after them adds no movement
        // over ten frames.
        Y(TouchPhase.Began); Y(TouchPhase.Moved, 80, 20);
        for (int i = 0; i < 3; i++) Y(TouchPhase.Moved, 79.9f, 0.1f);
        float suelto = Y(TouchPhase.Ended, 79.9f);
        for (int i = 0; i < 10; i++) Assert.Equal(suelto, Y(null));
    }

    [Fact]
    public void J67_PararAltocar_logs_the_fingers_on_the_screen()
    {
        var salida = Console.Out;
        var log = new StringWriter();
        // Console output is captured because the Debug.Log used here writes to the console.
        Console.SetOut(log);
        Add<PararAltocar.Example>("Dedos");
        // Of three touches the Ended one is not counted, which gives 2.
        Input.touches = new[] { new Touch { phase = TouchPhase.Began }, new Touch { phase = TouchPhase.Moved }, new Touch { phase = TouchPhase.Ended } };
        Engine.Step(0.02f);
        Console.SetOut(salida);
        Assert.Equal("User has 2 finger(s) touching the screen", log.ToString().Trim());
    }

    [Fact]
    public void J68_SonidoBoton_plays_the_click_sound()
    {
        var clip = new AudioClip();
        var b = Add<SonidoBoton>("Boton", s => s.clickSound = clip);
        b.transform.position = new Vector3(1, 2, 3);
        // Sonido plays the clip through a new object named One shot audio, placed at the button's
        // position.
        b.Sonido();
        var s = GameObject.Find("One shot audio").GetComponent<AudioSource>();
        Assert.True(s.isPlaying && s.clip == clip);
        Assert.Equal(b.transform.position, s.transform.position);
    }
}
