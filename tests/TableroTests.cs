/*
 * Tests board tilting, moving platforms, cameras, buttons and switches, and the ball's fire state,
 * using the inherited Escena helpers. Animado builds animated objects, Fuego adds an inactive fire
 * child, and Ruta samples a platform's position at each 0.02 s step to turn its path into a string
 * of point indices. Vaiven and Control are shared test bodies that reset the engine first, so a
 * single test can run them for two component types in turn.
 */
using System;
using UnityEngine;
using Xunit;

public class TableroTests : Escena
{
    /// <summary>
    /// Creates a named, tagged object that already has an Animation, then adds T with init applied.
    /// It is used for components that play clips on their own object.
    /// </summary>
    static T Animado<T>(string name, string tag = "Untagged", Action<T> init = null) where T : Component, new()
    {
        var g = Obj(name, tag);
        Add<Animation>(g);
        return Add(g, init);
    }

    /// <summary>
    /// An inactive particle object parented to the ball: the fire child that Quemarse and
    /// Desquemarse2 switch on and off.
    /// </summary>
    static GameObject Fuego(GameObject ball)
    {
        var fuego = Obj("Fuego");
        fuego.transform.parent = ball.transform;
        Add<ParticleSystem>(fuego);
        fuego.SetActive(false);
        return fuego;
    }

    // The sequence of points (by index) the transform stands on, frame by frame.
    static string Ruta(Transform t, Vector3[] puntos, float seconds)
    {
        string ruta = "";
        for (float s = 0; s < seconds; s += 0.02f)
        {
            int i = Array.FindIndex(puntos, p => p == t.position);
            // A point is appended only when it differs from the last character, so standing on a
            // point for many frames records it once. This works only for single-digit indices.
            if (i >= 0 && !ruta.EndsWith(i.ToString())) ruta += i;
            Engine.Step(0.02f);
        }
        return ruta;
    }

    [Fact]
    public void J01_Axes_tilt_the_board_toward_RotacionMaxima()
    {
        // Full horizontal and full negative vertical input for 2 s tilt the board to its
        // RotacionMaxima of 30 on both axes: -30 about x and -30 about z.
        var board = Add<KeyControls>("Tablero", k => { k.RotacionMaxima = 30; k.Sensivilidad = 1; });
        Input.axes["Horizontal"] = 1;
        Input.axes["Vertical"] = -1;
        Run(2);
        Assert.True(board.transform.rotation == Quaternion.Euler(-30, 0, -30));
    }

    /// <summary>
    /// An acceleration of 0.5 on x and y settles the board at 15 degrees about x and -15 about z,
    /// and the inverted board mirrors that. When the ball leaves, the rotation makes one 0.2 lerp
    /// toward level, not the whole way.
    /// </summary>
    [Fact]
    public void J02_Accelerometer_tilts_the_board_and_the_ball_leaving_eases_it()
    {
        var ball = Ball();
        var board = Add<PlayerControls>("Tablero");
        var inverso = Add<PlayerControls>("Inverso", p => p.invertidos = true);
        Input.acceleration = new Vector3(0.5f, 0.5f, 0);
        Run(2);
        var r = board.transform.rotation;
        Assert.True(r == Quaternion.Euler(15, 0, -15));
        Assert.True(inverso.transform.rotation == Quaternion.Euler(-15, 0, 15));
        Exit(board, ball);
        Assert.True(board.transform.rotation == Quaternion.Lerp(r, Quaternion.identity, 0.2f));
        Assert.False(board.transform.rotation == r);
    }

    /// <summary>
    /// Shared body for both shuttle components; Engine.Reset clears the previous run. B is at (6,
    /// 0, 0). After two entries 1.5 s apart, the platform is at B 1.6 s later and plays
    /// Vagoneta_TiraBola. It is still at B 1.8 s after that and back at the origin after another
    /// 3.4 s.
    /// </summary>
    void Vaiven<T>(Action<T, GameObject> set) where T : Component, new()
    {
        Engine.Reset();
        var ball = Ball();
        var b = Obj("B");
        b.transform.position = new Vector3(6, 0, 0);
        var plat = Animado<T>("Vagoneta", init: p => set(p, b));
        var anim = plat.GetComponent<Animation>();
        Enter(plat, ball);
        Run(1.5f);
        Enter(plat, ball);
        Run(1.6f);
        Assert.True(plat.transform.position == b.transform.position);
        Assert.True(anim.IsPlaying("Vagoneta_TiraBola"));
        Run(1.8f);
        Assert.True(plat.transform.position == b.transform.position);
        Run(3.4f);
        Assert.True(plat.transform.position == Vector3.zero);
    }

    [Fact]
    public void J03_Platform_shuttles_to_PuntoB_and_back()
    {
        Vaiven<MoverPlataformaAToB>((p, b) => p.PuntoB = b);
        Vaiven<vagoneta>((p, b) => p.PuntoB = b);
    }

    /// <summary>
    /// One point at (0, 0, 10) with speed 1. The platform moves with its audio on, reaches the
    /// point by 1.8 s and plays Abre there, because PonerAnimacion[0] is true. After the ball
    /// re-enters, the platform stays at the point for 6 s while EstaDentro is set. Once the ball
    /// leaves, the platform is still moving home at 7 s and has stopped at the origin with the
    /// audio off by 8 s.
    /// </summary>
    [Fact]
    public void J04_Platform_makes_round_trips_while_the_ball_rides()
    {
        var ball = Ball();
        var punto = Obj("P0");
        punto.transform.position = new Vector3(0, 0, 10);
        var plat = Animado<MoverPorPuntos>("Plataforma", init: m =>
        {
            m.PuntosAMover = new[] { punto };
            m.velocidad = new[] { 1f, 1f };
            m.PonerAnimacion = new[] { true, false };
            m.AnimacionAPoner = "Abre";
        });
        var audio = Add<AudioSource>(plat.gameObject);
        Engine.Step(0.02f);
        Enter(plat, ball);
        Run(0.8f);
        Assert.True(audio.isPlaying);
        Run(1);
        Assert.True(plat.transform.position == punto.transform.position);
        Assert.True(plat.GetComponent<Animation>().IsPlaying("Abre"));
        Exit(plat, ball);
        Run(2);
        Enter(plat, ball);
        Run(6);
        Assert.True(plat.EstaDentro);
        Assert.True(plat.transform.position == punto.transform.position);
        Exit(plat, ball);
        Run(7);
        Assert.True(audio.isPlaying);
        Run(1);
        Assert.False(audio.isPlaying);
        Assert.True(plat.transform.position == Vector3.zero);
    }

    /// <summary>
    /// A route of length 5 gives 3 points and a route of length 7 gives 4. Point 0 stays at the
    /// origin, where the platform starts, and the others are at x = 1, 2, 3. The platform must go
    /// out to the last point and back within 1.05 s per character.
    /// </summary>
    [Fact]
    public void J04_Routes_of_two_and_three_points_go_out_and_back()
    {
        foreach (var ruta in new[] { "01210", "0123210" })
        {
            Engine.Reset();
            var ball = Ball();
            var puntos = new Vector3[ruta.Length / 2 + 1];
            var objetos = new GameObject[puntos.Length - 1];
            for (int i = 1; i < puntos.Length; i++)
            {
                puntos[i] = new Vector3(i, 0, 0);
                objetos[i - 1] = Obj("P");
                objetos[i - 1].transform.position = puntos[i];
            }
            var plat = Animado<MoverPorPuntos>("Plataforma", init: m =>
            {
                m.PuntosAMover = objetos;
                m.velocidad = new[] { 1f, 1f, 1f, 1f, 1f, 1f };
                m.PonerAnimacion = new bool[6];
            });
            Add<AudioSource>(plat.gameObject);
            Engine.Step(0.02f);
            Enter(plat, ball);
            Assert.Equal(ruta, Ruta(plat.transform, puntos, ruta.Length * 1.05f));
        }
    }

    /// <summary>
    /// The ball becomes a child of the platform on Stay and is unparented on Exit.
    /// </summary>
    [Fact]
    public void J05_Ball_rides_the_platform_while_inside()
    {
        var ball = Ball();
        var plat = Add<Quedarsepegada2>("Plataforma");
        Stay(plat, ball);
        Assert.Same(plat.transform, ball.transform.parent);
        Exit(plat, ball);
        Assert.Null(ball.transform.parent);
    }

    /// <summary>
    /// cambioamenu loads Menu between 4.9 s and 5.1 s.
    /// </summary>
    [Fact]
    public void J06_Splash_asks_for_Menu_after_5_s()
    {
        Add<cambioamenu>("Splash");
        Run(4.9f);
        Assert.Null(Application.loadedLevelName);
        Run(0.2f);
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    /// <summary>
    /// Shared body for the two control zones. Entry sets the layer of the grandchild tagged terreno
    /// to 2 and disables both boards, including Otro, which is not in the list. The listed board,
    /// tilted by 0.5 s of acceleration, is level within 2 s, and exit sets the layer back to 0.
    /// </summary>
    void Control<T>(Action<T, GameObject[]> set) where T : Component, new()
    {
        Engine.Reset();
        var ball = Ball();
        var board = Add<PlayerControls>("Tablero");
        var otro = Add<PlayerControls>("Otro");
        var zona = Add<T>("Zona", z => set(z, new[] { board.gameObject }));
        var hijo = Obj("Hijo");
        hijo.transform.parent = zona.transform;
        var suelo = Obj("Suelo", "terreno");
        suelo.transform.parent = hijo.transform;
        Input.acceleration = new Vector3(0.5f, 0.5f, 0);
        Run(0.5f);
        Assert.False(board.transform.rotation == Quaternion.identity);
        Enter(zona, ball);
        Assert.Equal(2, suelo.layer);
        Assert.False(board.enabled || otro.enabled);
        Run(2);
        Assert.True(board.transform.rotation == Quaternion.identity);
        Exit(zona, ball);
        Assert.Equal(0, suelo.layer);
    }

    [Fact]
    public void J07_Ball_entering_takes_control_and_levels_the_board()
    {
        Control<cogercontrol>((c, piezas) => c.NivelARotarASuSitio = piezas);
        // quitarcontrol gets a list whose first piece is an already disabled board, and
        // VelocidadDeRegreso 1.
        Control<quitarcontrol>((c, piezas) => { c.NivelARotarASuSitio = new[] { Add<PlayerControls>("Llana", p => p.enabled = false).gameObject, piezas[0] }; c.VelocidadDeRegreso = 1; });
    }

    [Fact]
    public void J08_Gates_play_their_opening_clip()
    {
        var porton = Animado<AbrirPortones>("Porton", init: p => p.AnimacionDeAbrir = new AnimationClip { name = "Abrir" });
        porton.Animacion();
        Assert.True(porton.GetComponent<Animation>().IsPlaying("Abrir"));
    }

    /// <summary>
    /// A press plays BotonActivado with one sound and sets BotoncicoActivado. It also swaps the
    /// sign's material to verde and plays Sube on the listed object.
    /// </summary>
    [Fact]
    public void J09_Button_press_animates_and_swaps_the_sign()
    {
        var ball = Ball();
        var cartel = Add<MeshRenderer>("Cartel");
        var verde = new Material();
        var reja = Add<Animation>("Reja", a => a.clip = new AnimationClip { name = "Sube" });
        var boton = Animado<ApretarBoton>("Boton", init: b =>
        {
            b.PoneAnimacion = b.CambiaCartel = true;
            b.SonidoApretarBoton = new AudioClip();
            b.CartelACambiar = cartel.gameObject;
            b.MaterialACambiar = verde;
            b.ObjetoQueSeVaAnimar = new[] { reja.gameObject };
        });
        Enter(boton, ball);
        Assert.True(boton.GetComponent<Animation>().IsPlaying("BotonActivado"));
        Assert.Equal(1, Count("One shot audio"));
        Assert.True(boton.BotoncicoActivado);
        Assert.Same(verde, cartel.material);
        Assert.True(reja.IsPlaying("Sube"));
    }

    /// <summary>
    /// The door stays still for the first second, then turns to about 90 degrees on z within 3 s of
    /// the button press.
    /// </summary>
    [Fact]
    public void J10_Door_turns_once_its_button_is_pressed()
    {
        var ball = Ball();
        var boton = Animado<ApretarBoton>("Boton", init: b => b.ObjetoQueSeVaAnimar = new GameObject[0]);
        var puerta = Add<AbrirPuerta>("Puerta", p => p.BotonAUsar = boton.gameObject);
        Run(1);
        Assert.True(puerta.transform.rotation == Quaternion.identity);
        Enter(boton, ball);
        Run(3);
        Assert.InRange(puerta.transform.rotation.eulerAngles.z, 89.9f, 91);
    }

    /// <summary>
    /// After the first press the arrow plays Flecha Sube and the button's flag reads false again;
    /// after a second press the flag stays true.
    /// </summary>
    [Fact]
    public void J11_Arrow_rises_once_its_button_is_pressed()
    {
        var ball = Ball();
        var boton = Animado<ApretarBoton>("Boton", init: b => b.ObjetoQueSeVaAnimar = new GameObject[0]);
        var flecha = Animado<FlechaSube>("Flecha", init: f => f.BotonAUsar = boton.gameObject);
        Engine.Step(0.02f);
        Enter(boton, ball);
        Engine.Step(0.02f);
        Assert.True(flecha.GetComponent<Animation>().IsPlaying("Flecha Sube"));
        Assert.False(boton.BotoncicoActivado);
        Enter(boton, ball);
        Engine.Step(0.02f);
        Assert.True(boton.BotoncicoActivado);
    }

    /// <summary>
    /// The counter lives in Variables on the object tagged Nivel. Entering the same button twice
    /// counts once. Four distinct buttons raise the arrow tagged flecha and reset the counter to 0,
    /// and a fifth button then neither counts nor activates.
    /// </summary>
    [Fact]
    public void J12_Four_buttons_raise_the_arrow()
    {
        var ball = Ball();
        var vars = Add<Variables>(Obj("Nivel", "Nivel"));
        var flecha = Animado<FlechaSubeContador>("Flecha", "flecha");
        var botones = new ContarBotones[5];
        for (int i = 0; i < 5; i++) botones[i] = Animado<ContarBotones>("Boton");
        Engine.Step(0.02f);
        Enter(botones[0], ball);
        Enter(botones[0], ball);
        Assert.Equal(1, vars.Numerodeveces);
        for (int i = 1; i < 4; i++) Enter(botones[i], ball);
        Engine.Step(0.02f);
        Assert.True(flecha.GetComponent<Animation>().IsPlaying("Flecha Sube"));
        Assert.Equal(0, vars.Numerodeveces);
        Enter(botones[4], ball);
        Assert.Equal(0, vars.Numerodeveces);
        Assert.False(botones[4].BotoncicoActivado);
    }

    /// <summary>
    /// Same counting, with Variables on the object tagged GameController and numerodebotones 2. One
    /// button, even entered twice, counts 1 and the fence stays still. The second button plays
    /// subevaya on the fence and Pulsa on itself, and resets the counter to 0.
    /// </summary>
    [Fact]
    public void J13_Buttons_raise_the_fence_at_numerodebotones()
    {
        var ball = Ball();
        var vars = Add<Variables>(Obj("GameController", "GameController"));
        var valla = Animado<VayaSube>("Valla", "puerta", v => v.numerodebotones = 2);
        var b1 = Animado<ContarBotonosValla>("B1", init: c => c.NombreAnimacion = "Pulsa");
        var b2 = Animado<ContarBotonosValla>("B2", init: c => c.NombreAnimacion = "Pulsa");
        Engine.Step(0.02f);
        Enter(b1, ball);
        Enter(b1, ball);
        Engine.Step(0.02f);
        Assert.Equal(1, vars.Numerodeveces);
        Assert.False(valla.GetComponent<Animation>().isPlaying);
        Enter(b2, ball);
        Engine.Step(0.02f);
        Assert.True(valla.GetComponent<Animation>().IsPlaying("subevaya"));
        Assert.True(b2.GetComponent<Animation>().IsPlaying("Pulsa"));
        Assert.Equal(0, vars.Numerodeveces);
    }

    /// <summary>
    /// With Tiempo 2, the camera is on at entry and still on at 1.9 s, and off by 2.1 s.
    /// </summary>
    [Fact]
    public void J14_Second_camera_on_for_Tiempo_seconds()
    {
        var ball = Ball();
        var cam = Add<Camera>("Cam2", c => c.enabled = false);
        var zona = Add<Activar2Camara>("Zona", z => { z.Camara = cam; z.Tiempo = 2; });
        Enter(zona, ball);
        Assert.True(cam.enabled);
        Run(1.9f);
        Assert.True(cam.enabled);
        Run(0.2f);
        Assert.False(cam.enabled);
    }

    [Fact]
    public void J15_Ball_entering_switches_cameras()
    {
        var ball = Ball();
        var c1 = Add<Camera>("Cam1");
        var c2 = Add<Camera>("Cam2", c => c.enabled = false);
        var zona = Add<CambioDeCamaras>("Zona", z => { z.Camara1AQuitar = c1; z.Camara2AActivar = c2; });
        Enter(zona, ball);
        Assert.False(c1.enabled);
        Assert.True(c2.enabled);
    }

    /// <summary>
    /// Girarla starts disabled and leaves the camera alone. Entry enables it, and the camera
    /// reaches 180 degrees about y within 4.1 s. The component is still on at 6.9 s but off by 7.2
    /// s.
    /// </summary>
    [Fact]
    public void J16_Camera_turns_on_entry_then_the_component_switches_off()
    {
        var ball = Ball();
        var cam = Add<Camera>("Cam");
        var giro = Add<Girarla>("Giro", g => { g.CamaraRotar = cam; g.enabled = false; });
        Run(1);
        Assert.True(cam.transform.rotation == Quaternion.identity);
        Enter(giro, ball);
        Run(4.1f);
        Assert.InRange(cam.transform.rotation.eulerAngles.y, 179.9f, 181);
        Assert.True(giro.enabled);
        Run(2.8f);
        Assert.True(giro.enabled);
        Run(0.3f);
        Assert.False(giro.enabled);
    }

    /// <summary>
    /// Convex goes off while the ball is inside and comes back about 1 s after it leaves.
    /// Re-entering 0.5 s after an exit keeps it off. After the final exit it is still off at 0.9 s
    /// and back on by 1.1 s.
    /// </summary>
    [Fact]
    public void J17_Hole_collider_not_convex_while_the_ball_is_inside()
    {
        var ball = Ball();
        var suelo = Add<MeshCollider>("Suelo", m => m.convex = true);
        var hoyo = Add<Bujero>("Hoyo", b => b.Objeto = suelo.gameObject);
        Enter(hoyo, ball);
        Assert.False(suelo.convex);
        Exit(hoyo, ball);
        Run(0.5f);
        Enter(hoyo, ball);
        Run(0.7f);
        Assert.False(suelo.convex);
        Exit(hoyo, ball);
        Run(0.9f);
        Assert.False(suelo.convex);
        Run(0.2f);
        Assert.True(suelo.convex);
    }

    [Fact]
    public void J18_Ball_passing_swaps_a_material()
    {
        var ball = Ball();
        var mat = new Material();
        var cartel = Add<MeshRenderer>("Cartel");
        var paso = Add<CambiarCartel>("Paso", c => { c.MaterialACambiar = mat; c.CartelACambiar = cartel.gameObject; });
        var baldosa = Obj("Baldosa");
        var propio = Add<MeshRenderer>(baldosa);
        Enter(paso, ball);
        // cambiarmaterial changes the renderer on its own object, while CambiarCartel changes the
        // renderer on the object it is given.
        Enter(Add<cambiarmaterial>(baldosa, c => c.MaterialACambiar = mat), ball);
        Assert.Same(mat, cartel.material);
        Assert.Same(mat, propio.material);
    }

    [Fact]
    public void J19_Ball_entering_reparents_the_object()
    {
        var ball = Ball();
        var caja = Obj("Caja");
        var zona = Add<Cambiarpadre>("Zona", c => c.ObjetoACambiarPadre = caja);
        Enter(zona, ball);
        Assert.Same(zona.transform, caja.transform.parent);
    }

    [Fact]
    public void J20_Object_hidden_while_the_ball_is_inside()
    {
        var ball = Ball();
        var muro = Obj("Muro");
        var zona = Add<VolverInvisible>("Zona", v => v.ObjetoAVolverInvisible = muro);
        Enter(zona, ball);
        Assert.False(muro.activeInHierarchy);
        Exit(zona, ball);
        Assert.True(muro.activeInHierarchy);
    }

    [Fact]
    public void J21_Estaencima_follows_the_ball()
    {
        var ball = Ball();
        var zona = Add<EstaEncima>("Zona");
        Stay(zona, ball);
        Assert.True(zona.estaencima);
        Exit(zona, ball);
        Assert.False(zona.estaencima);
    }

    /// <summary>
    /// Quemarse activates and plays the fire child, sets the fire flag and hides the mesh;
    /// Desquemarse2 undoes all of these.
    /// </summary>
    [Fact]
    public void J22_Ball_catches_fire_and_is_put_out()
    {
        var ball = Ball();
        var tipo = ball.GetComponent<TipoDeBola>();
        var mesh = ball.GetComponent<MeshRenderer>();
        var fuego = Fuego(ball);
        var lava = Add<Quemarse>("Lava", q => q.ParticulasDeFuego = fuego);
        var agua = Add<Desquemarse2>("Agua", q => q.ParticulasDeFuego = fuego);
        Engine.Step(0.02f);
        Enter(lava, ball);
        Assert.True(fuego.activeInHierarchy && fuego.GetComponent<ParticleSystem>().isPlaying && tipo.Pelotadefuego);
        Assert.False(mesh.enabled);
        Enter(agua, ball);
        Assert.False(fuego.activeInHierarchy || fuego.GetComponent<ParticleSystem>().isPlaying || tipo.Pelotadefuego);
        Assert.True(mesh.enabled);
    }

    /// <summary>
    /// Quemarse leaves a stone ball as it was: the fire child inactive, the flag off and the mesh
    /// shown.
    /// </summary>
    [Fact]
    public void A_stone_ball_cannot_catch_fire()
    {
        var ball = Ball();
        var tipo = ball.GetComponent<TipoDeBola>();
        tipo.PelotadeRoca = true;
        var fuego = Fuego(ball);
        var lava = Add<Quemarse>("Lava", q => q.ParticulasDeFuego = fuego);
        Engine.Step(0.02f);
        Enter(lava, ball);
        Assert.False(fuego.activeInHierarchy || tipo.Pelotadefuego);
        Assert.True(ball.GetComponent<MeshRenderer>().enabled);
    }
}
