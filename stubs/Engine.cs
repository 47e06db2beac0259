// Stand-in for the Unity engine's player loop: the host's part. It holds the build settings, runs the
// frames (Start, FixedUpdate, physics, Update, coroutines and Invoke) and loads scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GooglePlayGames;
using UnityEngine.Advertisements;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// The build settings: index to a method that creates that scene's objects.
		/// </summary>
		public static Action[] scenes = new Action[0];

		// Every component of the scenes, in the order in which it was created: the script order.
		internal static readonly List<Component> componentes = new List<Component>();
		internal static readonly List<(MonoBehaviour dueño, IEnumerator rutina, float hasta)> rutinas = new List<(MonoBehaviour, IEnumerator, float)>();
		internal static bool toque, salir, enFrame;
		internal static int escena = -1;
		static int cuadros;

		/// <summary>
		/// One frame of 0.02 s; with tap, Input.GetMouseButtonDown(0) is true during it.
		/// </summary>
		public static void Frame(bool tap = false)
		{
			toque = tap;
			enFrame = true;
			Time.time = ++cuadros * 0.02f;
			foreach (var c in Activos<MonoBehaviour>().Where(c => !c.iniciado))
			{
				c.iniciado = true;
				if (Llamar(c, "Start") is IEnumerator rutina) Correr(c, rutina);
			}
			foreach (var c in Activos<MonoBehaviour>().Where(c => c.iniciado)) Llamar(c, "FixedUpdate");
			foreach (var r in Activos<Rigidbody2D>()) r.transform.position += new Vector3(r.velocity.x, r.velocity.y) * 0.02f;
			foreach (var c in Activos<MonoBehaviour>().Where(c => c.iniciado)) Llamar(c, "Update");
			var listas = rutinas.Where(r => Time.time + 1e-4f >= r.hasta).ToList();
			rutinas.RemoveAll(listas.Contains);
			foreach (var r in listas)
				if (r.dueño is null || !r.dueño.destruido) Correr(r.dueño, r.rutina);
			componentes.RemoveAll(c => c.destruido);
			toque = enFrame = false;
			if (escena >= 0) Cargar();
		}

		/// <summary>
		/// Frames until that much time has passed, or Application.Quit was called.
		/// </summary>
		public static void Run(float seconds)
		{
			float fin = Time.time + seconds - 1e-4f;
			while (Time.time < fin && !salir) Frame();
		}

		/// <summary>
		/// Every object destroyed, time back to 0, the service stand-ins back to their first state.
		/// </summary>
		public static void Reset()
		{
			foreach (var c in componentes) Object.Destroy(c.gameObject);
			componentes.Clear();
			rutinas.Clear();
			cuadros = 0;
			Time.time = 0;
			Time.timeScale = 1;
			toque = enFrame = salir = false;
			escena = -1;
			Advertisement.isInitialized = false;
			PlayGamesPlatform.Reiniciar();
		}

		/// <summary>
		/// Takes the GameObject out of the scene, as a prefab: no calls, and FindWithTag does not see it.
		/// </summary>
		public static GameObject Prefab(GameObject go)
		{
			go.prefab = true;
			componentes.RemoveAll(c => c.gameObject == go);
			return go;
		}

		internal static void Cargar()
		{
			int i = escena;
			escena = -1;
			foreach (var c in componentes)
				if (!c.gameObject.persiste) Object.Destroy(c.gameObject);
			componentes.RemoveAll(c => c.destruido);
			scenes[i]();
		}

		internal static IEnumerable<T> Activos<T>() where T : Component =>
			componentes.ToArray().OfType<T>().Where(c => !c.destruido && c.gameObject.activeSelf);

		internal static object Llamar(Component c, string metodo, params object[] args) =>
			c is MonoBehaviour
				? c.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null)
				: null;

		/// <summary>
		/// Runs the coroutine up to its next yield and keeps it until that yield is due.
		/// </summary>
		internal static void Correr(MonoBehaviour dueño, IEnumerator rutina)
		{
			if (rutina.MoveNext())
				rutinas.Add((dueño, rutina, Time.time + (rutina.Current is WaitForSeconds w ? w.segundos : 0.01f)));
		}

		internal static void Luego(MonoBehaviour dueño, Action accion, float segundos) => rutinas.Add((dueño, Hacer(accion), Time.time + segundos));

		static IEnumerator Hacer(Action accion)
		{
			accion();
			yield break;
		}
	}
}
