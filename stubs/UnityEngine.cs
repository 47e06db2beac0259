// Stand-in for the Unity engine: just the members that the scripts in src/ call, and the few that the
// host (example/ and tests/) reads and drives. Not the engine; Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public class Object
	{
		internal bool destruido;

		// As in Unity, a destroyed Object equals null and converts to false.
		static bool Vivo(Object o) => !ReferenceEquals(o, null) && !o.destruido;
		public static bool operator ==(Object a, Object b) => Vivo(a) ? ReferenceEquals(a, b) : !Vivo(b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => Vivo(o);

		public static void Destroy(Object obj)
		{
			// Marked destroyed at once, so the object equals null right after this call; Unity
			// delays destruction to the end of the frame.
			obj.destruido = true;
			if (obj is GameObject go)
				foreach (var c in go.componentes) c.destruido = true;
		}

		public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).persiste = true;

		public static Object[] FindObjectsOfType(Type type) => Engine.Activos<Component>().Where(type.IsInstanceOfType).ToArray();

		/// <summary>
		/// Copies the GameObject and its components' fields into the current scene; Awake runs at once.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copia = new GameObject(original.name + "(Clone)") { tag = original.tag, layer = original.layer };
			copia.transform.position = position;
			// Only the object's own components are copied, not its children, unlike Unity, which
			// clones the whole hierarchy.
			foreach (var c in original.componentes.Where(c => !(c is Transform)))
				copia.Agregar((Component)c.MemberwiseClone());
			return copia;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> componentes = new List<Component>();
		internal bool persiste, prefab;
		public string name;
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Agregar(new Transform());
		}

		internal Component Agregar(Component c)
		{
			c.gameObject = this;
			componentes.Add(c);
			if (!prefab)
			{
				Engine.componentes.Add(c);
				Engine.Llamar(c, "Awake");
			}
			return c;
		}

		public T AddComponent<T>() where T : Component, new() => (T)Agregar(new T());
		public T GetComponent<T>() => componentes.Where(c => !c.destruido).OfType<T>().FirstOrDefault();
		public void SetActive(bool value) => activeSelf = value;
		/// <summary>
		/// Any tag is accepted, and one that is not defined gives null here, while Unity throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Engine.Activos<Transform>().FirstOrDefault(t => t.tag == tag)?.gameObject;
		public static GameObject Find(string name) => Engine.Activos<Transform>().FirstOrDefault(t => t.name == name)?.gameObject;

		/// <summary>
		/// A message that no component handles is dropped silently; Unity's default logs an error.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var c in componentes.ToArray())
				if (!c.destruido) Engine.Llamar(c, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public string name => gameObject.name;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool iniciado;

		public void StartCoroutine(IEnumerator routine) => Engine.Correr(this, routine);
		public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Llamar(this, methodName));
		public void Invoke(string methodName, float time) => Engine.Luego(this, () => Engine.Llamar(this, methodName), time);
	}

	/// <summary>
	/// position is the world position; a child keeps its offset from its parent.
	/// </summary>
	public class Transform : Component
	{
		Transform padre;
		Vector3 local;
		readonly List<Transform> hijos = new List<Transform>();

		public Vector3 position
		{
			get => padre == null ? local : padre.position + local;
			set => local = padre == null ? value : value - padre.position;
		}

		public Transform parent
		{
			get => padre;
			set
			{
				var p = position;
				padre?.hijos.Remove(this);
				padre = value;
				padre?.hijos.Add(this);
				position = p;
			}
		}

		public int childCount => hijos.Count;
		public Transform GetChild(int index) => hijos[index];
	}

	public class Camera : Component
	{
		public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Debug.Log("AudioSource " + name + ": Play");
		}

		public void Stop()
		{
			isPlaying = false;
			Debug.Log("AudioSource " + name + ": Stop");
		}
	}

	public class Animator : Component
	{
		readonly Dictionary<string, object> valores = new Dictionary<string, object>();
		public void SetFloat(string name, float value) => valores[name] = value;
		public void SetBool(string name, bool value) => valores[name] = value;
		public float GetFloat(string name) => valores.TryGetValue(name, out var v) ? (float)v : 0;
		public bool GetBool(string name) => valores.TryGetValue(name, out var v) && (bool)v;
	}

	public class Rigidbody2D : Component
	{
		/// <summary>
		/// Only velocity is kept, with no gravity, mass or collisions, unlike Unity's Rigidbody2D;
		/// Engine just moves the position by it each frame.
		/// </summary>
		public Vector2 velocity;
	}

	/// <summary>
	/// A box of size around its transform.
	/// </summary>
	public class Collider2D : Component
	{
		/// <summary>
		/// Unity's Collider2D is abstract and has no size; here it is a concrete 1 by 1 box that
		/// AddComponent can create.
		/// </summary>
		public Vector2 size = new Vector2(1, 1);
	}

	public struct ContactPoint2D
	{
		public Collider2D collider;
	}

	public class Collision2D
	{
		public GameObject gameObject { get; }
		public ContactPoint2D[] contacts { get; }

		public Collision2D(GameObject gameObject, Collider2D collider)
		{
			this.gameObject = gameObject;
			contacts = new[] { new ContactPoint2D { collider = collider } };
		}
	}

	public static class Physics2D
	{
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
			Engine.Activos<Collider2D>().FirstOrDefault(c =>
			{
				var p = c.transform.position;
				float dx = Math.Max(Math.Abs(point.x - p.x) - c.size.x / 2, 0), dy = Math.Max(Math.Abs(point.y - p.y) - c.size.y / 2, 0);
				return (layerMask & 1 << c.gameObject.layer) != 0 && dx * dx + dy * dy <= radius * radius;
			});
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material { get; } = new Material();
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) => mask.value;
		public static implicit operator LayerMask(int intVal) => new LayerMask { value = intVal };
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public class WaitForSeconds
	{
		internal readonly float segundos;
		public WaitForSeconds(float seconds) => segundos = seconds;
	}

	public class SerializeField : Attribute
	{
	}

	public static class Input
	{
		public static bool GetMouseButtonDown(int button) => button == 0 && Engine.toque;
	}

	public static class Time
	{
		public static float time { get; internal set; }
		/// <summary>
		/// Not applied: Engine adds 0.02 s to Time.time each frame whatever this holds, while in
		/// Unity a scale of 0 stops time.
		/// </summary>
		public static float timeScale { get; set; } = 1;
	}

	public static class Random
	{
		static System.Random azar = new System.Random();
		public static void InitState(int seed) => azar = new System.Random(seed);
		public static int Range(int minInclusive, int maxExclusive) => azar.Next(minInclusive, maxExclusive);
		public static float Range(float minInclusive, float maxInclusive) => minInclusive + azar.Next(int.MaxValue) / (float)(int.MaxValue - 1) * (maxInclusive - minInclusive);
	}

	public static class Screen
	{
		public static int width => 1920;
		public static int height => 1080;
	}

	public static class Application
	{
		static string datos;

		public static string persistentDataPath
		{
			get
			{
				datos ??= Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Assembly-CSharp");
				Directory.CreateDirectory(datos);
				return datos;
			}
			// Unity's is read-only; here it can be set, and the getter creates the folder.
			set => datos = value;
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Engine.salir = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	/// <summary>
	/// Public fields through System.Text.Json; text that is not JSON throws ArgumentException.
	/// </summary>
	public static class JsonUtility
	{
		static readonly JsonSerializerOptions campos = new JsonSerializerOptions { IncludeFields = true };

		public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), campos);

		public static T FromJson<T>(string json)
		{
			try
			{
				return JsonSerializer.Deserialize<T>(json, campos);
			}
			catch (JsonException e)
			{
				throw new ArgumentException(e.Message, e);
			}
		}
	}

	/// <summary>
	/// Forwards to the active platform; GooglePlayGames.PlayGamesPlatform.Activate() sets it.
	/// </summary>
	public static class Social
	{
		/// <summary>
		/// Null until Activate sets it, so Social.localUser throws before then; Unity's
		/// Social.Active falls back to a default platform.
		/// </summary>
		public static ISocialPlatform Active { get; set; }
		public static ILocalUser localUser => Active.localUser;
		public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
		public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ShowAchievementsUI();
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// Loads at the end of the frame; asked for between frames, at once.
		/// </summary>
		public static void LoadScene(int sceneBuildIndex)
		{
			Engine.escena = sceneBuildIndex;
			if (!Engine.enFrame) Engine.Cargar();
		}
	}
}
