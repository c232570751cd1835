// Shared set-up for the tests: each test starts from an empty scene and builds the objects it needs.
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Escena
{
    /// <summary>
    /// xUnit builds a new instance for each test, so Engine.Reset runs before every test; the
    /// static state it clears is also why the assembly attribute turns off parallel tests.
    /// </summary>
    protected Escena() => Engine.Reset();

    protected static GameObject Obj(string name, string tag = "Untagged") => new GameObject(name) { tag = tag };

    /// <summary>
    /// init runs right after the component is added and before the test steps the engine, so the
    /// references it sets are in place when the component first runs.
    /// </summary>
    protected static T Add<T>(GameObject g, Action<T> init = null) where T : Component, new()
    {
        var c = g.AddComponent<T>();
        init?.Invoke(c);
        return c;
    }

    protected static T Add<T>(string name, Action<T> init = null) where T : Component, new() => Add(Obj(name), init);

    protected static GameObject Ball()
    {
        var ball = Obj("Pelotica", "Player");
        Add<SphereCollider>(ball); Add<Rigidbody>(ball); Add<MeshRenderer>(ball); Add<AudioSource>(ball); Add<TipoDeBola>(ball);
        return ball;
    }

    /// <summary>
    /// The message carries the other object's Collider, the argument the trigger callbacks take.
    /// </summary>
    protected static void Enter(Component trigger, GameObject other) => trigger.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
    protected static void Stay(Component trigger, GameObject other) => trigger.gameObject.SendMessage("OnTriggerStay", other.GetComponent<Collider>());
    protected static void Exit(Component trigger, GameObject other) => trigger.gameObject.SendMessage("OnTriggerExit", other.GetComponent<Collider>());

    /// <summary>
    /// Steps whole frames until the seconds are covered. The 1e-4 margin keeps float drift from
    /// adding a frame, so Run(0.06f) takes 3 steps and Run(1.46f) takes 73.
    /// </summary>
    protected static void Run(float seconds, float frame = 0.02f)
    {
        for (float t = 0; t < seconds - 1e-4f; t += frame) Engine.Step(frame);
    }

    /// <summary>A level's GameController with the texts, end canvas and music its Start looks up.</summary>
    protected static GameController Level()
    {
        // The texts, the end canvas and the music are made before GameController, and one frame is
        // stepped so its Start finds them; the death image starts hidden.
        foreach (var name in new[] { "TextoConPuntosFin", "TextoTiempo", "TextoTiempoSombra", "TextoScore", "TextoScoreSombra" }) Add<Text>(name);
        Add<Canvas>(Obj("Final", "MenuDeFinal"), c => c.enabled = false);
        Add<AudioSource>(Obj("Musica", "Musicas"));
        var gc = Add<GameController>(Obj("GameController", "GameController"), g => g.ImagenDeMorir = Add<GUITexture>("Muerte", t => t.enabled = false));
        Engine.Step(0.02f);
        return gc;
    }

    /// <summary>How many active objects of that name the scene holds.</summary>
    protected static int Count(string name) => System.Linq.Enumerable.Count(UnityEngine.Object.FindObjectsOfType(typeof(Transform)), t => t.name == name);

    protected static Text Texto(string name) => GameObject.Find(name).GetComponent<Text>();
}
