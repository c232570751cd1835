/*
 * Tests the hazard, transformation, movement, animation and game-flow components of a tilting-ball
 * game using the inherited Escena helpers. Tests build objects with Obj and Add, advance simulated
 * time with Engine.Step or Run, fire trigger contacts with Enter or Stay, and then check
 * components, counts of named objects, PlayerPrefs, the loaded level and Play Games reports. The
 * helpers at the top put the ball straight into the burning or stone state, so a test can start
 * from that state. Spawned effects are counted together with their named template, which is why
 * counts of two mean one copy was made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.microeyes.admob;
using GooglePlayGames;
using GooglePlayGames.Android;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

public class PeligrosTests : Escena
{
    /// <summary>
    /// An ISocialPlatform and its ILocalUser in one object. It never authenticates and only records
    /// the leaderboard or achievement id of each progress or score report, so a test can assert
    /// that nothing was sent. Its report callbacks are never invoked.
    /// </summary>
    class Registro : ISocialPlatform, ILocalUser
    {
        /// <summary>
        /// Ids in call order: ReportProgress adds the achievement id and ReportScore adds the board
        /// id.
        /// </summary>
        public readonly List<string> ids = new List<string>();
        public ILocalUser localUser => this;
        public bool authenticated => false;
        public void Authenticate(Action<bool> callback) => callback(false);
        public void ReportProgress(string id, double progress, Action<bool> callback) => ids.Add(id);
        public void ReportScore(long score, string board, Action<bool> callback) => ids.Add(board);
    }

    /// <summary>
    /// Activates Play Games as the Social platform, requests sign-in and returns the Android
    /// client. The tests read back the client's scores, progress and increments dictionaries. Call
    /// it before the reporting components act, because it changes the active platform.
    /// </summary>
    static AndroidClient SignIn()
    {
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate(_ => { });
        return (AndroidClient)PlayGamesPlatform.Instance.client;
    }

    /// <summary>
    /// Puts the ball into the burning state that the fire hazards react to: a playing Fuego
    /// particle object, the Pelotadefuego flag set and the mesh hidden. The particle object is
    /// returned so a test can wire it into a component and later check that it was stopped or
    /// hidden.
    /// </summary>
    static GameObject Arde(GameObject ball)
    {
        var fuego = Obj("Fuego");
        Add<ParticleSystem>(fuego).Play();
        ball.GetComponent<TipoDeBola>().Pelotadefuego = true;
        ball.GetComponent<MeshRenderer>().enabled = false;
        return fuego;
    }

    /// <summary>
    /// Puts the ball straight into the stone state: the stone flag, mass 5 and a fresh material.
    /// Tests check that a revert brings the mass back to 1 and swaps in their Normal material.
    /// </summary>
    static void Piedra(GameObject ball)
    {
        ball.GetComponent<TipoDeBola>().PelotadeRoca = true;
        ball.rigidbody.mass = 5;
        ball.GetComponent<MeshRenderer>().material = new Material();
    }

    /// <summary>
    /// An Animation whose default clip has the given name, so IsPlaying(clip) can be checked after
    /// a component plays it.
    /// </summary>
    static Animation Anim(string name, string clip) => Add<Animation>(name, a => a.clip = new AnimationClip { name = clip });
    /// <summary>
    /// Returns the last live transform with this name. The tests use it to reach the most recently
    /// spawned copy rather than the template of the same name.
    /// </summary>
    static GameObject Nuevo(string name) => UnityEngine.Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().Last(t => t.name == name).gameObject;
    /// <summary>
    /// Counts direct children only; used for enemies that spawners parent to themselves.
    /// </summary>
    static int Hijos(Component c) => c.transform.Cast<Transform>().Count();
    static bool Roca(GameObject ball) => ball.GetComponent<TipoDeBola>().PelotadeRoca;

    /// <summary>
    /// Builds five achievement triggers. LogroFuerte's Boton is a new ApretarBoton object named
    /// Boton, which one test later finds by name to press it beforehand.
    /// </summary>
    static MonoBehaviour[] Logros() => new MonoBehaviour[]
    {
        Add<LogroIdolo>("idolo"), Add<FinLogroIdolo>("Salida"), Add<LogroFuerte>("Fuerte", l => l.Boton = Add<ApretarBoton>("Boton").gameObject),
        Add<LogroTablaSecretaNivel7Jung>("Tabla"), Add<Sarcofagoinvisible>("Sarcofago"),
    };

    /// <summary>
    /// A stone pickup ends the fire on a burning ball: the flag goes off, the particles are stopped
    /// or hidden, and the mesh is shown again. It then applies stone: mass 5, the given piedra
    /// material and the stone flag.
    /// </summary>
    [Fact]
    public void J23_Stone_pickup_turns_the_ball_to_stone()
    {
        var ball = Ball();
        var fuego = Arde(ball);
        var piedra = new Material();
        var p = Add<TransformarseEnPiedra>("Piedra", t => { t.piedra = piedra; t.ParticulasDeFuego = fuego; });
        Engine.Step(0.02f);
        Enter(p, ball);
        Assert.False(ball.GetComponent<TipoDeBola>().Pelotadefuego);
        Assert.False(fuego.GetComponent<ParticleSystem>().isPlaying || fuego.activeInHierarchy);
        Assert.True(ball.GetComponent<MeshRenderer>().enabled);
        Assert.Equal(5, ball.rigidbody.mass);
        Assert.Same(piedra, ball.GetComponent<MeshRenderer>().material);
        Assert.True(Roca(ball));
    }

    /// <summary>
    /// AnimaSiEresPiedra acts on a stone ball only once. The first entry plays Baila and turns the
    /// ball back to normal: mass 1, the Normal material and the flag off. After Piedra makes the
    /// ball stone again, a second entry leaves it stone at mass 5.
    /// </summary>
    [Fact]
    public void J24_Stone_ball_plays_the_animation_and_turns_back_once()
    {
        var ball = Ball();
        Piedra(ball);
        var normal = new Material();
        var anim = Anim("Estatua", "Baila");
        var s = Add<AnimaSiEresPiedra>(anim.gameObject, a => a.Normal = normal);
        Engine.Step(0.02f);
        Enter(s, ball);
        Assert.True(anim.IsPlaying("Baila"));
        Assert.Equal(1, ball.rigidbody.mass);
        Assert.Same(normal, ball.GetComponent<MeshRenderer>().material);
        Assert.False(Roca(ball));
        Piedra(ball);
        Enter(s, ball);
        Assert.True(Roca(ball));
        Assert.Equal(5, ball.rigidbody.mass);
    }

    /// <summary>
    /// Three fire targets are tested against one burning ball. Arbusto puts the fire out without
    /// ending the game, spawns one Llamas copy and one sound, and then removes itself after its 1 s
    /// Tiempo. Puente also only puts the fire out. Tabla, which has MataAlJugador but not
    /// TeQuitaElFuego, parents the ball to itself and ends the game, and the ball is destroyed on
    /// the next step.
    /// </summary>
    [Fact]
    public void J25_Burning_ball_sets_things_alight_and_a_cold_ball_dies()
    {
        var ball = Ball();
        var fuego = Arde(ball);
        var gc = Level();
        var cosa = Add<PrenderFuegoAcosas>("Arbusto", p => { p.explosion2 = Obj("Llamas"); p.TeQuitaElFuego = p.MataAlJugador = true; p.ParticulasDeFuego = fuego; p.Tiempo = 1; });
        var tabla = Add<PrenderFuegoTablas>("Tabla", p => { p.explosion = Obj("Boom"); p.MataAlJugador = true; });
        var puente = Add<PrenderFuegoTablas>("Puente", p => { p.explosion2 = Obj("Chispas"); p.TeQuitaElFuego = p.MataAlJugador = true; p.ParticulasDeFuego = fuego; p.Tiempo = 9; });
        Engine.Step(0.02f);
        Enter(cosa, ball);
        Assert.Equal(2, Count("Llamas"));
        Assert.Equal(1, Count("One shot audio"));
        Assert.False(ball.GetComponent<TipoDeBola>().Pelotadefuego);
        Assert.True(ball.GetComponent<MeshRenderer>().enabled);
        Assert.False(gc.gameOver);
        // Relights the ball through the flag alone, so the bridge sees a burning ball.
        ball.GetComponent<TipoDeBola>().Pelotadefuego = true;
        Enter(puente, ball);
        Assert.False(gc.gameOver || ball.GetComponent<TipoDeBola>().Pelotadefuego);
        // Arbusto's Tiempo of 1 s is checked on both sides: the bush is still there at 0.9 s and
        // gone by 1.1 s.
        Run(0.9f);
        Assert.True(cosa != null);
        Run(0.2f);
        Assert.True(cosa == null);
        Enter(tabla, ball);
        Assert.Same(tabla.transform, ball.transform.parent);
        Assert.True(gc.gameOver);
        Engine.Step(0.02f);
        Assert.True(ball == null);
        Assert.Equal(2, Count("Boom"));
    }

    /// <summary>
    /// A stone ball breaks a chafar box without dying, even though MataAlJugador is set, and stays
    /// stone. The loop then checks that the wall and the jar each break under a stone ball, leave
    /// one debris copy, and turn the ball back to mass 1 with the Normal material. Piedra re-stones
    /// the ball before each round.
    /// </summary>
    [Fact]
    public void J26_Stone_ball_smashes_things_and_two_turn_it_back()
    {
        var ball = Ball();
        Piedra(ball);
        var normal = new Material();
        var caja = Add<chafar>("Caja", c => { c.explosion2 = Obj("Astillas"); c.MataAlJugador = true; });
        var muro = Add<DestruidoPorGolpeDePiedra>("Muro", d => { d.explosion = Obj("Cascotes"); d.Normal = normal; });
        var jarron = Add<Petarcuandoerespiedra>("Jarron", d => { d.explosion = Obj("Trozos"); d.Normal = normal; });
        Engine.Step(0.02f);
        Enter(caja, ball);
        Engine.Step(0.02f);
        Assert.True(caja == null && ball != null && Roca(ball));
        Assert.Equal(2, Count("Astillas"));
        Assert.Equal(1, Count("One shot audio"));
        foreach (var (o, trozos) in new (MonoBehaviour, string)[] { (muro, "Cascotes"), (jarron, "Trozos") })
        {
            Piedra(ball);
            Enter(o, ball);
            Engine.Step(0.02f);
            Assert.True(o == null);
            Assert.Equal(2, Count(trozos));
            Assert.False(Roca(ball));
            Assert.Equal(1, ball.rigidbody.mass);
            Assert.Same(normal, ball.GetComponent<MeshRenderer>().material);
        }
    }

    /// <summary>
    /// A contact from the plain ball leaves DestridoporRoca in place; only the object tagged Roca
    /// destroys it. With HaceRuido set, the break leaves one Polvo copy and one sound.
    /// </summary>
    [Fact]
    public void J27_Rock_destroys_the_object_with_explosion_and_sound()
    {
        var muro = Add<DestridoporRoca>("Muro", d => { d.explosion = Obj("Polvo"); d.HaceRuido = true; });
        var roca = Obj("Pedrusco", "Roca");
        Add<SphereCollider>(roca);
        Enter(muro, Ball());
        Engine.Step(0.02f);
        Assert.True(muro != null);
        Enter(muro, roca);
        Engine.Step(0.02f);
        Assert.True(muro == null);
        Assert.Equal(2, Count("Polvo"));
        Assert.Equal(1, Count("One shot audio"));
    }

    /// <summary>
    /// Fronteras ends the game, destroys both the ball and itself, and places the explosion copy at
    /// the ball's position (1, -20, 3). Two sound objects are expected, and Nuevo picks the latest
    /// one to check that it is at the same spot.
    /// </summary>
    [Fact]
    public void J29_Out_of_bounds_ends_the_game()
    {
        var ball = Ball();
        var donde = new Vector3(1, -20, 3);
        ball.transform.position = donde;
        var gc = Level();
        var borde = Add<Fronteras>("Borde", f => f.explosion = Obj("Boom"));
        Engine.Step(0.02f);
        Enter(borde, ball);
        Engine.Step(0.02f);
        Assert.True(gc.gameOver);
        Assert.True(ball == null && borde == null);
        Assert.Equal(donde, Nuevo("Boom").transform.position);
        Assert.Equal(2, Count("One shot audio"));
        Assert.Equal(donde, Nuevo("One shot audio").transform.position);
    }

    /// <summary>
    /// With a lifetime of 2 s, the object is present at 1.9 s and gone by 2.1 s.
    /// </summary>
    [Fact]
    public void J30_Destroys_itself_after_its_lifetime()
    {
        var humo = Add<DestruidoPorTiempo>("Humo", d => d.TiempoDeVida = 2);
        Run(1.9f);
        Assert.True(humo != null);
        Run(0.2f);
        Assert.True(humo == null);
    }

    /// <summary>
    /// A timed shooter at rate 1 leaves four Bala objects after 2.5 s: the template plus three
    /// shots. The newest one is at the muzzle position (0, 3, 0). An AlPasar shooter fires nothing
    /// on its own in 1.5 s. Two Stay calls from the ball then add a single Dardo, parented to the
    /// trap, and both shooters play their audio.
    /// </summary>
    [Fact]
    public void J31_Shooter_fires_by_rate_or_while_the_ball_stays()
    {
        var ball = Ball();
        var boca = Obj("Boca").transform;
        boca.position = new Vector3(0, 3, 0);
        var torre = Add<DispararCosas>("Torre", d => { d.Disparo = Obj("Bala"); d.RatioDeDisparo = 1; d.SpawnDelDisparo = boca; });
        Add<AudioSource>(torre.gameObject);
        Run(2.5f);
        Assert.Equal(1 + 3, Count("Bala"));
        Assert.Equal(boca.position, Nuevo("Bala").transform.position);
        Assert.True(torre.audio.isPlaying);
        var trampa = Add<DispararCosas>("Trampa", d => { d.AlPasar = true; d.Disparo = Obj("Dardo"); d.RatioDeDisparo = 1; d.SpawnDelDisparo = boca; });
        Add<AudioSource>(trampa.gameObject);
        Run(1.5f);
        Assert.Equal(1, Count("Dardo"));
        Stay(trampa, ball);
        Stay(trampa, ball);
        Assert.Equal(2, Count("Dardo"));
        Assert.Same(trampa.transform, Nuevo("Dardo").transform.parent);
        Assert.True(trampa.audio.isPlaying);
    }

    /// <summary>
    /// Both spawners use two enemies per wave, a 1 s start delay, 0.5 s between exits and 2 s
    /// between waves. After 3 s each holds exactly one wave of two children, and by 4.4 s a further
    /// wave has begun. Spawn2's children keep the Murcielago name, and every SpawnCosas child sits
    /// at its Spaunpoint (4, 0, 0).
    /// </summary>
    [Fact]
    public void J32_Spawners_send_endless_waves_parented_to_them()
    {
        var salida = Obj("Salida").transform;
        salida.position = new Vector3(4, 0, 0);
        var cueva = Add<Spawn2>("Cueva", s => { s.Malos = new[] { Obj("Murcielago") }; s.CuantosMalos = 2; s.EsperaParaEmpezar = 1; s.EsperaParaSalir = 0.5f; s.EsperaOleada = 2; });
        var nido = Add<SpawnCosas>("Nido", s => { s.Malos = new[] { Obj("Arana") }; s.CuantosMalos = 2; s.EsperaParaEmpezar = 1; s.EsperaParaSalir = 0.5f; s.EsperaOleada = 2; s.Spaunpoint = salida.gameObject; });
        Run(3);
        Assert.Equal(2, Hijos(cueva));
        Assert.Equal(2, Hijos(nido));
        Run(1.4f);
        Assert.True(Hijos(cueva) > 2 && Hijos(nido) > 2);
        Assert.All(cueva.transform.Cast<Transform>(), t => Assert.Equal("Murcielago", t.name));
        Assert.All(nido.transform.Cast<Transform>(), t => Assert.Equal(salida.position, t.position));
    }

    /// <summary>
    /// MeterleChicha with Velocidad 10 along forward leaves a velocity of (0, 0, 0.2), which equals
    /// 10 times the 0.02 s step, and sets the spin cap to 100. The turbo zone then raises the cap
    /// to 200 and the mud zone lowers it to 15.
    /// </summary>
    [Fact]
    public void J33_Speed_zones_push_and_set_the_spin_limit()
    {
        var ball = Ball();
        var rb = ball.rigidbody;
        Enter(Add<MeterleChicha>("Rampa", m => { m.Velocidad = 10; m.Movimiento = Vector3.forward; }), ball);
        Assert.Equal(new Vector3(0, 0, 0.2f), rb.velocity);
        Assert.Equal(100, rb.maxAngularVelocity);
        Enter(Add<PoderCorrerMas>("Turbo"), ball);
        Assert.Equal(200, rb.maxAngularVelocity);
        Enter(Add<ReducirVelocidad>("Barro"), ball);
        Assert.Equal(15, rb.maxAngularVelocity);
    }

    /// <summary>
    /// After 1 s, the cart's body moves at (-50, 0, 0) for speed 50 and the tilted bullet moves at
    /// (0, 0, 3) for Velocidad 3. The wheel has turned 90 degrees about y at 90 per second with
    /// RotacionY 1. A single Stay from the ball then lifts the stone by 0.2 on y, which is Fuerza
    /// 10 times 0.02.
    /// </summary>
    [Fact]
    public void J34_Movers_push_launch_spin_and_lift()
    {
        var carro = Add<MoverCorremundos>("Corremundos", m => m.velocidaddemovimiento = 50);
        Add<Rigidbody>(carro.gameObject);
        var bala = Add<Rigidbody>("Bala");
        bala.transform.rotation = Quaternion.Euler(90, 0, 0);
        Add<MoverPalante>(bala.gameObject, m => m.Velocidad = 3);
        var noria = Add<Rotate>("Noria", r => { r.RotacionY = 1; r.VelocidadRotacion = 90; });
        var piedra = Add<SubePiedra>("Piedra", s => s.Fuerza = 10);
        Add<Rigidbody>(piedra.gameObject);
        Run(1);
        Assert.Equal(new Vector3(-50, 0, 0), carro.rigidbody.velocity);
        Assert.Equal(new Vector3(0, 0, 3), bala.velocity);
        Assert.Equal(90, noria.transform.rotation.eulerAngles.y, 1);
        Stay(piedra, Ball());
        Assert.Equal(new Vector3(0, 0.2f, 0), piedra.rigidbody.velocity);
    }

    /// <summary>
    /// Each fixed-direction wind zone gives one Stay a push of 0.1 along its direction, and the
    /// velocity is zeroed before each zone. ZonaDeViento with force 10, VientoX 2 and VientoY 1
    /// gives (0.4, 0.2, 0), that is 10 x 2 x 0.02 and 10 x 1 x 0.02. Once the ball is stone, a
    /// second Stay leaves that velocity unchanged, so a stone ball is not pushed.
    /// </summary>
    [Fact]
    public void J35_Wind_pushes_bodies_in_the_zone()
    {
        var caja = Obj("Caja");
        Add<SphereCollider>(caja);
        var rb = Add<Rigidbody>(caja);
        foreach (var (v, d) in new (MonoBehaviour, Vector3)[] { (Add<VientoAdelante>("A"), Vector3.forward), (Add<VientoAtras>("B"), Vector3.back), (Add<VientoDer>("C"), Vector3.right), (Add<VientoIzq>("D"), Vector3.left) })
        {
            rb.velocity = Vector3.zero;
            Stay(v, caja);
            Assert.Equal(d * 0.1f, rb.velocity);
        }
        var ball = Ball();
        var zona = Add<ZonaDeViento>("Zona", z => { z.FuerzaDelViento = 10; z.VientoX = 2; z.VientoY = 1; });
        Engine.Step(0.02f);
        Stay(zona, ball);
        Assert.Equal(new Vector3(0.4f, 0.2f, 0), ball.rigidbody.velocity);
        Piedra(ball);
        Stay(zona, ball);
        Assert.Equal(new Vector3(0.4f, 0.2f, 0), ball.rigidbody.velocity);
    }

    /// <summary>
    /// A click at (400, 240) sends the NavMeshAgent to (0, 0, 4.5), half a unit in front of the
    /// Suelo sphere centred at z 5. A later click at the screen corner leaves that destination as
    /// it was.
    /// </summary>
    [Fact]
    public void J36_Click_sends_the_cart_to_the_point_under_the_pointer()
    {
        Add<Camera>(Obj("Camara", "MainCamera"));
        Add<SphereCollider>("Suelo").transform.position = new Vector3(0, 0, 5);
        var agente = Add<NavMeshAgent>("Vagoneta");
        Add<MoverVagoneta>(agente.gameObject);
        Input.mousePosition = new Vector3(400, 240, 0);
        Input.mouseButtonsDown.Add(0);
        Engine.Step(0.02f);
        Assert.Equal(new Vector3(0, 0, 4.5f), agente.destination);
        Input.mousePosition = Vector3.zero;
        Input.mouseButtonsDown.Add(0);
        Engine.Step(0.02f);
        Assert.Equal(new Vector3(0, 0, 4.5f), agente.destination);
    }

    /// <summary>
    /// PonerAnimacion plays both the idol and the pedestal clips on entry, with one sound.
    /// SacarPinchos and RetardoAnimacion, each with Tiempo 1, are idle at 0.9 s and playing by 1.1
    /// s. By then QuitarAnimator, with Esperar 1, has disabled the Animator on SpiderQueCorreTabla.
    /// After the mill is switched to another clip, setting RepetirlaManualmente brings Gira back
    /// within 0.6 s, which is past the 0.5 s TiempoDeReempiece.
    /// </summary>
    [Fact]
    public void J37_Animations_on_entry_after_a_delay_and_by_hand()
    {
        var ball = Ball();
        var idolo = Anim("Idolo", "Brilla");
        var pedestal = Anim("Pedestal", "Baja");
        var poner = Add<PonerAnimacion>("Zona", p => { p.ObjetoAAnimar = idolo.gameObject; p.Base = pedestal.gameObject; });
        var pinchos = Anim("Pinchos", "Salen");
        var sacar = Add<SacarPinchos>(pinchos.gameObject, s => s.Tiempo = 1);
        var molino = Anim("Molino", "Gira");
        var retardo = Add<RetardoAnimacion>(molino.gameObject, r => { r.Tiempo = 1; r.AnimacionAPoner = "Gira"; r.TiempoDeReempiece = 0.5f; r.TiempoQueDuraAnimacion = 1; });
        var animator = Add<Animator>("SpiderQueCorreTabla");
        Add<QuitarAnimator>("Tabla", q => q.Esperar = 1);
        Enter(poner, ball);
        Enter(sacar, ball);
        Assert.True(idolo.IsPlaying("Brilla") && pedestal.IsPlaying("Baja"));
        Assert.Equal(1, Count("One shot audio"));
        Run(0.9f);
        Assert.False(pinchos.isPlaying || molino.isPlaying || !animator.enabled);
        Run(0.2f);
        Assert.True(pinchos.IsPlaying("Salen") && molino.IsPlaying("Gira"));
        Assert.False(animator.enabled);
        molino.Play("Quieto");
        retardo.RepetirlaManualmente = true;
        Run(0.6f);
        Assert.True(molino.IsPlaying("Gira"));
    }

    /// <summary>
    /// About 1 s after the ball enters the door, the door's collider is off and PuertaAscensor2
    /// plays while the lift still waits. About 1 s later the lift plays SubeAscensor and
    /// puertascerradas is false again.
    /// </summary>
    [Fact]
    public void J38_Lift_closes_its_door_then_rises_once()
    {
        var ball = Ball();
        var puerta = Add<SubirAscensorFuerte>("Puerta");
        var collider = Add<SphereCollider>(puerta.gameObject);
        var animPuerta = Add<Animation>(puerta.gameObject);
        var animAscensor = Add<Animation>("Ascensor");
        Add<SubirAscensor>(animAscensor.gameObject, s => s.PuertaAscensor = puerta.gameObject);
        Engine.Step(0.02f);
        Enter(puerta, ball);
        Run(1.05f);
        Assert.False(collider.enabled);
        Assert.True(animPuerta.IsPlaying("PuertaAscensor2"));
        Assert.False(animAscensor.isPlaying);
        Run(1.05f);
        Assert.True(animAscensor.IsPlaying("SubeAscensor"));
        Assert.False(puerta.puertascerradas);
    }

    /// <summary>
    /// Nothing happens before the contact. HacerAlgo then destroys the object named dinamita and
    /// leaves an Explosion copy at the dynamite's position (2, 0, 0).
    /// </summary>
    [Fact]
    public void J39_Entering_the_zone_blows_up_the_dynamite()
    {
        var ball = Ball();
        var dinamita = Add<ExplotarDinamita>("dinamita", d => d.explosion = Obj("Explosion"));
        dinamita.transform.position = new Vector3(2, 0, 0);
        var zona = Add<HacerAlgo>("Zona");
        Engine.Step(0.02f);
        Assert.True(dinamita != null);
        Enter(zona, ball);
        Engine.Step(0.02f);
        Assert.True(dinamita == null);
        Assert.Equal(new Vector3(2, 0, 0), Nuevo("Explosion").transform.position);
    }

    /// <summary>
    /// The chasing rock starts harmless. Taking the idol hides the idol object, lowers the pedestal
    /// with one sound and arms the rock. After the rock is disarmed by hand, the Losa trigger arms
    /// it again, and the rock then ends the game and destroys the ball, leaving one Boom copy.
    /// </summary>
    [Fact]
    public void J40_Taking_the_idol_arms_the_rock_that_kills_the_ball()
    {
        var ball = Ball();
        var gc = Level();
        var roca = Add<chafar>("RocaPersecutora", c => c.explosion = Obj("Boom"));
        var idoloObj = Obj("Idolo");
        var pedestal = Anim("Pedestal", "Baja");
        var idolo = Add<Idolo>("Altar", i => { i.ObjetoAQuitar = idoloObj; i.Base = pedestal.gameObject; });
        var losa = Add<PermiteRocaChafe>("Losa");
        Engine.Step(0.02f);
        Enter(roca, ball);
        Assert.False(gc.gameOver);
        Enter(idolo, ball);
        Assert.False(idoloObj.activeInHierarchy);
        Assert.True(pedestal.IsPlaying("Baja"));
        Assert.Equal(1, Count("One shot audio"));
        Assert.True(roca.MataAlJugador);
        roca.MataAlJugador = false;
        Enter(losa, ball);
        Assert.True(roca.MataAlJugador);
        Enter(roca, ball);
        Engine.Step(0.02f);
        Assert.True(gc.gameOver && ball == null);
        Assert.Equal(2, Count("Boom"));
    }

    /// <summary>
    /// After 65.7 s of play in 0.1 s steps, the clock reads 01:05: whole minutes and seconds with
    /// the fraction dropped. AddScore adds up (10 + 5 = 15) on the score text and its shadow.
    /// AddScoreFinal(7) writes 7 to the shadow text instead of adding to it.
    /// </summary>
    [Fact]
    public void J41_Time_and_score_texts()
    {
        var gc = Level();
        Run(65.7f, 0.1f);
        Assert.Equal("01:05", Texto("TextoTiempo").text);
        Assert.Equal("01:05", Texto("TextoTiempoSombra").text);
        gc.AddScore(10);
        gc.AddScore(5);
        Assert.Equal("Score: 15", Texto("TextoScore").text);
        Assert.Equal("Score: 15", Texto("TextoScoreSombra").text);
        gc.AddScoreFinal(7);
        Assert.Equal("Score: 7", Texto("TextoScoreSombra").text);
    }

    /// <summary>
    /// The two LoadLevel calls set the current index to 3 and the name to Nivel3. GameOver disables
    /// the music, plays one sound and shows the death image. The level is still Nivel3 at 4.4 s,
    /// and by 4.6 s it has been reloaded by index, which leaves the name null and the index at 3.
    /// </summary>
    [Fact]
    public void J42_Game_over_kills_the_music_and_restarts_the_level()
    {
        Ball();
        var gc = Level();
        Application.LoadLevel(3);
        Application.LoadLevel("Nivel3");
        gc.GameOver();
        Assert.False(GameObject.Find("Musica").GetComponent<AudioSource>().enabled);
        Assert.Equal(1, Count("One shot audio"));
        Assert.True(gc.ImagenDeMorir.enabled);
        Run(4.4f);
        Assert.Equal("Nivel3", Application.loadedLevelName);
        Run(0.2f);
        Assert.Null(Application.loadedLevelName);
        Assert.Equal(3, Application.loadedLevel);
    }

    /// <summary>
    /// GameWin shows the banner, mutes the ball, disables the music, plays one sound, writes 42 to
    /// the end text, enables the MenuDeFinal canvas and freezes time at scale 0. Menu loads the
    /// Menu level and Restart reloads by index, and each puts the time scale back to 1.
    /// cambiodenivel shows CartelTerror and, between 1.9 s and 2.1 s, loads index 6, one past the
    /// current 5, hiding the banner and clearing gameWin.
    /// </summary>
    [Fact]
    public void J43_Game_win_freezes_and_the_end_buttons_work()
    {
        var ball = Ball();
        var gc = Level();
        var banner = AdmobManager.Prepare<BannerAd>("Anuncio_1");
        gc.CartelTerror = Obj("CartelTerror");
        gc.CartelTerror.SetActive(false);
        gc.AddScore(42);
        gc.GameWin();
        Assert.True(banner.shown && ball.GetComponent<AudioSource>().mute && gc.gameWin);
        Assert.False(GameObject.Find("Musica").GetComponent<AudioSource>().enabled);
        Assert.Equal(1, Count("One shot audio"));
        Assert.Equal("42", Texto("TextoConPuntosFin").text);
        Assert.True(GameObject.FindWithTag("MenuDeFinal").GetComponent<Canvas>().enabled);
        Assert.Equal(0, Time.timeScale);
        gc.Menu();
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
        Application.LoadLevel(5);
        Application.LoadLevel("Fin");
        // Freezes time again so that Restart's reset of the time scale can be seen.
        Time.timeScale = 0;
        gc.Restart();
        Assert.Null(Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
        gc.cambiodenivel();
        Assert.True(gc.CartelTerror.activeInHierarchy);
        Run(1.9f);
        Assert.Equal(5, Application.loadedLevel);
        Run(0.2f);
        Assert.Equal(6, Application.loadedLevel);
        Assert.False(banner.shown || gc.gameWin);
    }

    /// <summary>
    /// After 100 points and 3 s of play, the goal leaves a score of 97, which is 3 below the points
    /// added. It saves 1 for level 5 and 2 for level 6 and wins the game. It reports 97 to the
    /// level 5 leaderboard, 100 progress to the level 5 achievement and 97 as an increment. The
    /// goal object is gone one step later.
    /// </summary>
    [Fact]
    public void J44_Level_end_saves_progress_wins_and_reports()
    {
        var ball = Ball();
        var gc = Level();
        var client = SignIn();
        var fin = Add<FinFase>("Meta", f => f.NumeroDeNivel = 5);
        gc.AddScore(100);
        Run(3, 0.1f);
        Enter(fin, ball);
        Assert.Equal(97, gc.score);
        Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel5"));
        Assert.Equal(2, PlayerPrefs.GetInt("SavedLevel6"));
        Assert.True(gc.gameWin);
        Assert.Equal(97, client.scores["LEADERBOARD_ID_LEVEL_5"]);
        Assert.Equal(100, client.progress["ACHIEVEMENT_ID_LEVEL_5"]);
        Assert.Equal(97, client.increments["ACHIEVEMENT_ID_INCREMENTAL_SCORE_1"]);
        Engine.Step(0.02f);
        Assert.True(fin == null);
    }

    /// <summary>
    /// A next level that is already saved as 1 keeps its 1 and is not set to 2 when the previous
    /// level ends.
    /// </summary>
    [Fact]
    public void FinFase_leaves_a_finished_next_level_at_1()
    {
        var ball = Ball();
        Level();
        PlayerPrefs.SetInt("SavedLevel4", 1);
        var fin = Add<FinFase>("Meta", f => f.NumeroDeNivel = 3);
        Engine.Step(0.02f);
        Enter(fin, ball);
        Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel3"));
        Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel4"));
    }

    /// <summary>
    /// Fase2 saves 1 for level 2, wins the game, and one step later both the ball and the goal are
    /// gone.
    /// </summary>
    [Fact]
    public void J45_Level_2_end_saves_wins_and_clears_up()
    {
        var ball = Ball();
        var gc = Level();
        var fase = Add<Fase2>("Meta");
        Engine.Step(0.02f);
        Enter(fase, ball);
        Engine.Step(0.02f);
        Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel2"));
        Assert.True(gc.gameWin);
        Assert.True(ball == null && fase == null);
    }

    /// <summary>
    /// While signed in, entering the five achievement triggers in turn unlocks four distinct ids,
    /// each at progress 100.
    /// </summary>
    [Fact]
    public void J46_Achievements_on_contact_when_signed_in()
    {
        var ball = Ball();
        var client = SignIn();
        var logros = Logros();
        Engine.Step(0.02f);
        foreach (var l in logros) Enter(l, ball);
        var esperados = new[] { "ACHIEVEMENT_ID_PLACEHOLDER", "YOUR_ACHIEVEMENT_ID_1", "YOUR_ACHIEVEMENT_ID_2", "ACHIEVEMENT_ID_SARCOFAGO" };
        Assert.Equal(esperados.OrderBy(k => k), client.progress.Keys.OrderBy(k => k));
        Assert.All(client.progress.Values, v => Assert.Equal(100, v));
    }

    /// <summary>
    /// With the button already pressed and the idol never taken, neither the idol-exit trigger nor
    /// the fort trigger reports anything.
    /// </summary>
    [Fact]
    public void Idol_and_fort_achievements_need_the_idol_taken_and_the_button_untouched()
    {
        var ball = Ball();
        var client = SignIn();
        var logros = Logros();
        GameObject.Find("Boton").GetComponent<ApretarBoton>().BotoncicoActivado = true;
        Engine.Step(0.02f);
        Enter(logros[1], ball);
        Enter(logros[2], ball);
        Assert.Empty(client.progress);
    }

    /// <summary>
    /// With Registro active and not authenticated, the achievement triggers and a level end still
    /// save progress locally but send no ids at all.
    /// </summary>
    [Fact]
    public void Nothing_is_reported_to_Play_Games_when_not_signed_in()
    {
        var ball = Ball();
        Level();
        var registro = new Registro();
        Social.Active = registro;
        var logros = Logros();
        var fin = Add<FinFase>("Meta", f => f.NumeroDeNivel = 1);
        Engine.Step(0.02f);
        foreach (var l in logros.Append(fin)) Enter(l, ball);
        Assert.True(PlayerPrefs.GetInt("SavedLevel1") == 1);
        Assert.Empty(registro.ids);
    }
}
