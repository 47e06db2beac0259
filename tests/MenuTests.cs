/*
 * Checks the menu's ads and Play Games buttons. AbrirMenu loads the menu, optionally with a random
 * seed, and the button methods on carga, cargaPubRevmob, adsRecompenza and cargaEscena are called
 * directly. Results are read from the text log Registro, with Olvidar called before the checks
 * that must see only new entries.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class MenuTests : Escena
{
	[Fact]
	public void AlAbrirElMenuSeCreanYMuestranLosAnunciosDeRevMob()
	{
		// Opening shows all five RevMob formats but no Unity Ads and no explicit ShowFullscreen,
		// which appears only once muestraInterRevmob is called.
		AbrirMenu();
		foreach (var anuncio in new[] { "Fullscreen", "Video", "RewardedVideo", "Link", "Banner" })
		{
			Assert.Contains("RevMob: " + anuncio + " shown", Registro);
		}
		Assert.DoesNotContain("Unity Ads: ad shown", Registro);
		Assert.DoesNotContain("(ShowFullscreen)", Registro);
		var botones = Buscar<cargaPubRevmob>("menu");
		botones.escondeBanner();
		botones.muestraInterRevmob();
		Assert.Contains("RevMob: Banner hidden", Registro);
		Assert.Contains("(ShowFullscreen)", Registro);
	}

	[Theory]
	[InlineData(8, "Unity Ads: ad shown")]
	[InlineData(6, "RevMob: Fullscreen shown (ShowFullscreen)")]
	public void UnInicioDeCadaSeisMuestraUnIntersticial(int semilla, string intersticial)
	{
		// The seed decides which interstitial opens: 8 gives a Unity Ads ad and 6 a RevMob
		// fullscreen.
		AbrirMenu(semilla);
		Assert.Contains(intersticial, Registro);
	}

	[Fact]
	public void ShowAdMuestraElVideoConRecompensa()
	{
		AbrirMenu();
		Buscar<adsRecompenza>("menu").ShowAd();
		Assert.Contains("Unity Ads: ad shown, rewardedVideoZone", Registro);
		Assert.Contains("Ad Finished", Registro);
	}

	[Theory]
	[InlineData(6, true)]
	[InlineData(0, false)]
	public void JugarEscondeElBannerYAbreElJuego(int semilla, bool intersticial)
	{
		AbrirMenu();
		// Seeding after the menu opens makes the Chartboost interstitial on play appear for 6 and
		// not for 0.
		Random.InitState(semilla);
		Buscar<carga>("menu").jugar();
		Assert.Contains("RevMob: Banner hidden", Registro);
		Assert.Equal(intersticial, Registro.Contains("Chartboost: interstitial shown"));
		Assert.NotNull(Jugador);
	}

	[Fact]
	public void ReintentarEmpiezaSinAnunciosYConTodasLasBanderasLimpias()
	{
		Jugar();
		GameOver(5);
		Assert.True(BD.inicia && BD.seSupero);
		Olvidar();
		Random.InitState(6);
		// Retrying from game over logs no Chartboost or banner entry, even with seed 6. It also
		// clears every BD flag and the score, although the last round set inicia and seSupero.
		Buscar<cargaEscena>("gameOver").jugar();
		Engine.Frame();
		Assert.DoesNotContain("Chartboost", Registro);
		Assert.DoesNotContain("Banner hidden", Registro);
		Assert.False(BD.inicia || BD.destruye || BD.elimina || BD.seSupero);
		Assert.Equal(0, Puntos.puntos);
		Buscar<ActivaGO>("Main Camera").gameOver.GetComponent<cargaEscena>().men();
		Assert.NotNull(GameObject.Find("menu"));
	}

	[Fact]
	public void RankingMuestraElMejorPublicadoYMedallasLaLista()
	{
		Jugar();
		GameOver(5);
		var gameOver = Buscar<cargaEscena>("gameOver");
		gameOver.ranking();
		gameOver.medallas();
		gameOver.men();
		Buscar<carga>("menu").ranking();
		Buscar<carga>("menu").medallas();
		var tabla = "Play Games: leaderboard " + GoogleServices.leaderboard_mxima_puntuacin + ": best 5";
		// Each screen opens the leaderboard showing the posted best of 5 and the achievement list
		// once, from game over and then from the menu, giving two of each.
		Assert.Equal(2, Registro.Split(tabla).Length - 1);
		Assert.Equal(2, Registro.Split("Play Games: achievements unlocked").Length - 1);
	}

	[Fact]
	public void SinSesionMedallasYRankingPidenIniciarla()
	{
		AbrirMenu();
		var menu = Buscar<carga>("menu");
		foreach (System.Action boton in new System.Action[] { menu.medallas, menu.ranking })
		{
			// Signing out before each button shows that the button signs the user in instead of
			// opening either list.
			PlayGamesPlatform.Instance.SignOut();
			Olvidar();
			boton();
			Assert.True(Social.localUser.authenticated);
			Assert.DoesNotContain("leaderboard", Registro);
			Assert.DoesNotContain("achievements", Registro);
		}
	}

	[Fact]
	public void CerrarTerminaLaAplicacion()
	{
		AbrirMenu();
		Buscar<carga>("menu").cerrar();
		// Time.time staying under 1 after a 60 s run shows the game stopped advancing once cerrar
		// was called.
		Engine.Run(60);
		Assert.True(Time.time < 1);
	}
}
