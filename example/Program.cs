// Plays the engine's part for one short level: builds it from the game's own classes, tilts the
// board, rolls the ball into a pickup and then into the finish, and prints what came back.
using System;
using UnityEngine;
using UnityEngine.UI;

Engine.Reset();
var ball = new GameObject("Pelotica") { tag = "Player" };
ball.AddComponent<Rigidbody>(); ball.AddComponent<SphereCollider>(); ball.AddComponent<MeshRenderer>();
ball.AddComponent<AudioSource>(); ball.AddComponent<TipoDeBola>();
var board = new GameObject("Tablero").AddComponent<PlayerControls>();
foreach (var name in new[] { "TextoConPuntosFin", "TextoTiempo", "TextoTiempoSombra", "TextoScore", "TextoScoreSombra" })
    new GameObject(name).AddComponent<Text>();
new GameObject("MenuFinal") { tag = "MenuDeFinal" }.AddComponent<Canvas>().enabled = false;
new GameObject("Musica") { tag = "Musicas" }.AddComponent<AudioSource>().Play();
var gc = new GameObject("GameController") { tag = "GameController" }.AddComponent<GameController>();
gc.ImagenDeMorir = new GameObject("Muerte").AddComponent<GUITexture>();
var pickup = new GameObject("Moneda").AddComponent<Destruccionporcolision>();
pickup.scoreValue = 100;
pickup.explosion = new GameObject("Explosion");
var finish = new GameObject("Meta").AddComponent<FinFase>();
finish.NumeroDeNivel = 1;

void Show(string what) => Console.WriteLine($"{what,-28} board {board.transform.rotation.eulerAngles}  time {GameObject.Find("TextoTiempo").GetComponent<Text>().text}  "
    + $"{GameObject.Find("TextoScore").GetComponent<Text>().text}  SavedLevel1 {PlayerPrefs.GetInt("SavedLevel1")}  SavedLevel2 {PlayerPrefs.GetInt("SavedLevel2")}  "
    + $"gameWin {gc.gameWin}  timeScale {Time.timeScale}");
void Frames(float seconds) { for (int i = 0; i < seconds / 0.02f; i++) Engine.Step(0.02f); }

Frames(0.02f);
Show("start");
Input.acceleration = new Vector3(0.5f, -0.25f, 0);
Frames(1.5f);
Show("tilted for 1.5 s");
pickup.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
Frames(0.5f);
Show("ball took the pickup");
finish.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
Frames(0.02f);
Show("ball reached the finish");
