/*
 * Drives one scripted run through the stub engine and prints what the scripts did. It loads the
 * splash, waits for the menu and starts the game with a tap. It feeds collisions and triggers by
 * SendMessage instead of physics, jumps twice and ends the run at the destroyer. It then presses
 * the game-over buttons and the menu's close, and prints every text and the saved best-score file.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The host: loads scene 0 and plays one short scripted game; the game itself is the scripts' own.
Engine.scenes = Escenas.todas;
SceneManager.LoadScene(0);
Engine.Run(0.6f);
Debug.Log("> Menú abierto: " + (GameObject.Find("menu") != null));

GameObject.Find("menu").GetComponent<carga>().jugar();
Engine.Frame(true);
Debug.Log("> Primer toque: la carrera empieza: " + GameObject.FindWithTag("BD").GetComponent<BDRunInTheForest>().inicia);

while (GameObject.Find("bloque(Clone)") == null || GameObject.Find("item(Clone)") == null)
{
	Engine.Frame();
}
// One more frame, so that clones made during the last one have run Start.
Engine.Frame();
var jugador = GameObject.FindWithTag("Player");
var pie = GameObject.Find("pieder").GetComponent<Collider2D>();
var puntos = GameObject.FindWithTag("points").GetComponent<puntuacion>();
GameObject.Find("bloque(Clone)").SendMessage("OnCollisionEnter2D", new Collision2D(jugador, pie));
Debug.Log("> Cae sobre un bloque: " + puntos.puntuacionJuego.text);
GameObject.Find("item(Clone)").SendMessage("OnTriggerEnter2D", pie);
Debug.Log("> Toma un item: " + puntos.puntuacionJuego.text);

Engine.Frame(true);
Engine.Frame();
Debug.Log("> Salta: y = " + jugador.transform.position.y);
Engine.Frame(true);
Engine.Frame();
Debug.Log("> Salta otra vez en el aire: y = " + jugador.transform.position.y);

GameObject.Find("Destructor").SendMessage("OnTriggerEnter2D", pie);
Engine.Run(0.2f);
Debug.Log("> Game over: panel " + GameObject.Find("gameOver").activeSelf);

// Taken while the game scene is live: FindObjectsOfType sees only live components, yet the texts
// stay readable after the scene is unloaded.
var textos = Object.FindObjectsOfType(typeof(Text));
var gameOver = GameObject.Find("gameOver").GetComponent<cargaEscena>();
gameOver.ranking();
gameOver.men();
Engine.Run(0.1f);
GameObject.Find("menu").GetComponent<carga>().cerrar();
Engine.Run(1);

foreach (Text texto in textos)
{
	Debug.Log("> " + texto.name + ": " + texto.text.Trim());
}
Debug.Log("> BDRunInTheForest.gd: " + File.ReadAllText(Application.persistentDataPath + "/BDRunInTheForest.gd"));
