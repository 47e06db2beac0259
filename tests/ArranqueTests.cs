/*
 * Checks start-up. The best score is written as JSON to the save file and read back, and
 * unreadable content gives 0. The splash opens the menu after 0.4 to 0.6 s, and the originals of
 * the objects kept across scenes survive a second copy, one instance of each remaining.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ArranqueTests : Escena
{
	[Fact]
	public void ElMejorSeGuardaComoJsonYSeLeeDeVuelta()
	{
		var bd = new GameObject("BD").AddComponent<BDRunInTheForest>();
		// The save folder is fresh for each test, so with no file the best starts at 0.
		bd.cargar();
		Assert.Equal(0, bd.maximaPuntuacion);
		bd.maximaPuntuacion = 42;
		bd.guardar();
		Assert.Equal("{\"puntos\":42}", Archivo);
		bd.maximaPuntuacion = 0;
		bd.cargar();
		Assert.Equal(42, bd.maximaPuntuacion);
		File.WriteAllText(Application.persistentDataPath + "/BDRunInTheForest.gd", "no es JSON");
		bd.cargar();
		Assert.Equal(0, bd.maximaPuntuacion);
	}

	[Fact]
	public void ElSplashAbreElMenuYLosObjetosPersistentesQuedanUnoDeCadaUno()
	{
		SceneManager.LoadScene(0);
		Engine.Run(0.4f);
		Assert.Null(GameObject.Find("menu"));
		Engine.Run(0.2f);
		Assert.NotNull(GameObject.Find("menu"));
		Assert.Null(GameObject.Find("splash"));
		Assert.True(Social.localUser.authenticated);
		Assert.NotNull(audioManejador.audio_Manejador.point);
		var bd = BD;
		var otroBD = new GameObject("otroBD");
		otroBD.AddComponent<BDRunInTheForest>();
		var otroGooglePlay = new GameObject("otroGooglePlay");
		otroGooglePlay.AddComponent<googlePlay>();
		var audio = audioManejador.audio_Manejador;
		var revmob = revmobScript.RevmobScript;
		var otroAudio = new GameObject("otroAudio");
		otroAudio.AddComponent<audioManejador>();
		var otroRevmob = new GameObject("otroRevmob");
		otroRevmob.AddComponent<revmobScript>();
		// One frame is enough for the second copies to be gone; == null uses the Object operator,
		// which is true for a destroyed object.
		Engine.Frame();
		Assert.True(otroBD == null && otroGooglePlay == null && otroAudio == null && otroRevmob == null);
		Assert.Same(bd, BD);
		Assert.True(audio && audio == audioManejador.audio_Manejador && revmob && revmob == revmobScript.RevmobScript);
		foreach (var nombre in new[] { "googlePlay", "revmobScript", "audio" })
		{
			Assert.NotNull(GameObject.Find(nombre));
		}
	}
}
