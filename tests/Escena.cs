using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the engine anew with the example's scenes, the best-score file in a fresh folder,
/// and what Debug.Log writes kept in Registro.
/// </summary>
public abstract class Escena : System.IDisposable
{
	readonly TextWriter consola = System.Console.Out;
	readonly StringWriter registro = new StringWriter();
	readonly string carpeta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

	protected Escena()
	{
		Engine.Reset();
		Engine.scenes = Escenas.todas;
		Application.persistentDataPath = carpeta;
		System.Console.SetOut(registro);
	}

	public void Dispose()
	{
		System.Console.SetOut(consola);
		if (Directory.Exists(carpeta)) Directory.Delete(carpeta, true);
	}

	protected string Registro => registro.ToString();
	protected void Olvidar() => registro.GetStringBuilder().Clear();
	protected static string Archivo => File.ReadAllText(Application.persistentDataPath + "/BDRunInTheForest.gd");
	protected static T Buscar<T>(string nombre) => GameObject.Find(nombre).GetComponent<T>();
	protected static BDRunInTheForest BD => Buscar<BDRunInTheForest>("BD");
	protected static puntuacion Puntos => Buscar<puntuacion>("points");
	protected static GameObject Jugador => GameObject.FindWithTag("Player");
	protected static Collider2D Pie => Buscar<Collider2D>("pieder");
	protected static Component[] Obstaculos => Object.FindObjectsOfType(typeof(Collider2D)).Cast<Component>().Where(c => c.name.EndsWith("(Clone)")).ToArray();

	/// <summary>
	/// Scene 0, and the menu that it opens, with the draws of Random fixed by the seed.
	/// </summary>
	protected static void AbrirMenu(int semilla = 0)
	{
		Random.InitState(semilla);
		SceneManager.LoadScene(0);
		Engine.Run(0.6f);
	}

	/// <summary>
	/// Play in the menu, with the best stored before it; tapping starts the run.
	/// </summary>
	protected static void Jugar(int mejor = 0, bool toque = true)
	{
		AbrirMenu();
		BD.maximaPuntuacion = mejor;
		BD.guardar();
		Buscar<carga>("menu").jugar();
		Engine.Frame(toque);
	}

	/// <summary>
	/// One of the spawner's prefabs (0 block, 1 item), made and started.
	/// </summary>
	protected static GameObject Crear(int prefab)
	{
		var copia = Object.Instantiate(Buscar<aleatorio>("aleatorio").obj[prefab], new Vector3(30, 1), Quaternion.identity);
		Engine.Frame();
		return copia;
	}

	protected static void GameOver(int puntos)
	{
		Puntos.incrementarPuntos(puntos);
		GameObject.Find("Destructor").SendMessage("OnTriggerEnter2D", Pie);
		Engine.Run(0.2f);
	}
}
