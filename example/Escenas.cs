/*
 * Builds each scene in code: an entry of todas creates GameObjects, adds the scripts and sets the
 * references an inspector would hold. The engine runs Awake inside AddComponent and calls scripts
 * in creation order, so the order of these lines is the execution order. A field set after an
 * AddComponent is still unset during that script's Awake.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The three scenes of the build settings (0 splash, 1 menu, 2 game), made of the project's own
/// classes with their inspector fields wired, in the scene's script order.
/// </summary>
public static class Escenas
{
	/// <summary>
	/// The position in the array is the build index that SceneManager.LoadScene takes, so
	/// reordering it changes which scene a load builds.
	/// </summary>
	public static readonly Action[] todas = { Splash, Menu, Juego };

	static GameObject Nuevo(string nombre, string tag = "Untagged", GameObject padre = null)
	{
		var objeto = new GameObject(nombre) { tag = tag };
		objeto.transform.parent = padre?.transform;
		return objeto;
	}

	static GameObject Poner(GameObject objeto, float x, float y)
	{
		objeto.transform.position = new Vector3(x, y);
		return objeto;
	}

	// Los cuatro objetos que no se destruyen al cambiar de escena
	static void Splash()
	{
		Nuevo("BD", "BD").AddComponent<BDRunInTheForest>();
		Nuevo("revmobScript", "Revmob").AddComponent<revmobScript>();
		Nuevo("googlePlay").AddComponent<googlePlay>();
		var audio = Nuevo("audio", "itemAudio");
		// The receiver is evaluated first, so audioManejador's Awake has run before the
		// AudioSource exists and before point is set.
		audio.AddComponent<audioManejador>().point = audio.AddComponent<AudioSource>();
		Nuevo("splash").AddComponent<splash>();
	}

	static void Menu()
	{
		var menu = Nuevo("menu");
		menu.AddComponent<carga>();
		menu.AddComponent<cargaPubRevmob>();
		menu.AddComponent<verAdsAlIniciar>();
		menu.AddComponent<adsRecompenza>();
	}

	static void Juego()
	{
		Nuevo("destruyeJugador").AddComponent<destruyeJugador>();
		var puntos = Nuevo("points", "points").AddComponent<puntuacion>();

		var jugador = Poner(Nuevo("jugador", "Player"), 0, 1);
		jugador.AddComponent<Rigidbody2D>();
		jugador.AddComponent<Animator>();
		var salta = jugador.AddComponent<salta>();
		// Poner runs after parenting, so these are world coordinates: with the player at (0, 1),
		// pieder's offset from it is (0.2, -0.5), and it moves with the player.
		Poner(Nuevo("pieder", "Player", jugador), 0.2f, 0.5f).AddComponent<Collider2D>().size = new Vector2(0.2f, 0.2f);
		Poner(Nuevo("pieizq", "Player", jugador), -0.2f, 0.5f).AddComponent<Collider2D>().size = new Vector2(0.2f, 0.2f);
		salta.comprobador_suelo = Poner(Nuevo("comprobador_suelo", padre: jugador), 0, 0.5f).transform;
		// Only layer 8, matching suelo.layer below: OverlapCircle tests mask & 1 << layer, so the
		// two must change together.
		salta.mascara_suelo = 1 << 8;
		salta.puntuacion = puntos;

		var suelo = Nuevo("suelo");
		suelo.layer = 8;
		// A box 100000 wide and 1 high at the origin spans y -0.5 to 0.5, so the check point at y
		// 0.5 touches it: dy = max(0.5 - 0.5, 0) = 0.
		suelo.AddComponent<Collider2D>().size = new Vector2(100000, 1);

		var camara = Poner(Nuevo("Main Camera", "MainCamera"), 8, 0);
		camara.AddComponent<Camera>();
		camara.AddComponent<seguiPersonaje>().jugador = jugador.transform;
		camara.AddComponent<AudioSource>().Play();
		// Prefab unregisters the object, so components added after it get no Awake and no frames;
		// only the clones that Instantiate makes run.
		var bloque = Engine.Prefab(new GameObject("bloque"));
		bloque.AddComponent<Bloque>();
		bloque.AddComponent<Collider2D>();
		var premio = Engine.Prefab(new GameObject("item"));
		premio.AddComponent<item>();
		premio.AddComponent<Collider2D>();
		// At world x 20, 12 ahead of the camera it moves with; obj holds the block at 0 and the
		// item at 1.
		Poner(Nuevo("aleatorio", padre: camara), 20, 1).AddComponent<aleatorio>().obj = new[] { bloque, premio };
		var destructor = Poner(Nuevo("Destructor", padre: camara), -12, 0);
		destructor.AddComponent<Collider2D>();
		destructor.AddComponent<Destructor>().puntuacion = puntos;

		var panelPuntos = Nuevo("panelPuntuacion");
		puntos.puntuacionJuego = Nuevo("puntuacionJuego", padre: panelPuntos).AddComponent<Text>();
		puntos.maximaPuntuacion = Nuevo("maximaPuntuacion", padre: panelPuntos).AddComponent<Text>();
		var gameOver = Nuevo("gameOver");
		puntos.puntuacionGameOver = Nuevo("puntuacionGameOver", padre: gameOver).AddComponent<Text>();
		gameOver.AddComponent<cargaEscena>();
		var activa = camara.AddComponent<ActivaGO>();
		activa.puntuacion = panelPuntos;
		activa.gameOver = gameOver;
		activa.gameOverSound = Nuevo("gameOverSound").AddComponent<AudioSource>();

		var fondo = Nuevo("fondo");
		fondo.AddComponent<Renderer>();
		fondo.AddComponent<Scroll>().velocidad = 0.1f;
		var parallax = Nuevo("scrollParallax");
		parallax.AddComponent<scrollParallax>().backgroundSize = 20;
		for (int i = 0; i < 3; i++)
		{
			Poner(Nuevo("capa" + i, padre: parallax), 20 * i, 0);
		}
	}
}
