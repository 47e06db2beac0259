// Stand-in for RevMob's SDK: no network. Each ad loads at once; the callbacks reach the IRevMobListener
// on the GameObject named in RevMob.Start on the next frame, as the SDK delivers them.
using System;
using System.Collections.Generic;
using UnityEngine;

public interface IRevMobListener
{
	void AdDidReceive(string revMobAdType);
	void AdDisplayed(string revMobAdType);
	void VideoLoaded();
	void RewardedVideoLoaded();
}

public class RevMob
{
	public static class ADTYPE
	{
		public const string BANNER = "Banner";
	}

	string objeto;
	RevMobBanner banner;

	/// <summary>
	/// appIds are ignored here; the real SDK starts its session with them.
	/// </summary>
	public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName)
	{
		Debug.Log("RevMob: session started");
		return new RevMob { objeto = gameObjectName };
	}

	void Avisar(Action<IRevMobListener> llamada) => Engine.Luego(null, () =>
	{
		var oyente = GameObject.Find(objeto)?.GetComponent<IRevMobListener>();
		if (oyente != null) llamada(oyente);
	}, 0.01f);

	internal void Mostrar(string metodo, string tipo)
	{
		Debug.Log("RevMob: " + tipo + " shown (" + metodo + ")");
		Avisar(l => l.AdDisplayed(tipo));
	}

	T Crear<T>(string tipo, Action<IRevMobListener> cargado) where T : Anuncio, new()
	{
		Debug.Log("RevMob: " + tipo + " loaded");
		Avisar(cargado);
		return new T { sesion = this, tipo = tipo };
	}

	public RevMobFullscreen CreateFullscreen() => Crear<RevMobFullscreen>("Fullscreen", l => l.AdDidReceive("Fullscreen"));
	public RevMobFullscreen CreateVideo() => Crear<RevMobFullscreen>("Video", l => l.VideoLoaded());
	public RevMobFullscreen CreateRewardedVideo() => Crear<RevMobFullscreen>("RewardedVideo", l => l.RewardedVideoLoaded());
	public RevMobLink CreateLink() => Crear<RevMobLink>("Link", l => l.AdDidReceive("Link"));
	public RevMobBanner CreateBanner() => banner = CreateBanner(0, 0, Screen.width, 50);
	/// <summary>
	/// Position and size are ignored here, while the real SDK places the banner with them.
	/// </summary>
	public RevMobBanner CreateBanner(int x, int y, int width, int height) => Crear<RevMobBanner>(ADTYPE.BANNER, l => l.AdDidReceive(ADTYPE.BANNER));
	public void ShowFullscreen() => Mostrar("ShowFullscreen", "Fullscreen");
	public void ShowBanner() => banner.Show();
	public void HideBanner() => banner.Hide();
}

public class Anuncio
{
	internal RevMob sesion;
	internal string tipo;
	internal void Mostrar(string metodo) => sesion.Mostrar(metodo, tipo);
}

public class RevMobFullscreen : Anuncio
{
	public void Show() => Mostrar("Show");
	public void ShowVideo() => Mostrar("ShowVideo");
	public void ShowRewardedVideo() => Mostrar("ShowRewardedVideo");
}

public class RevMobBanner : Anuncio
{
	public void Show() => Mostrar("Show");
	public void Hide() => Debug.Log("RevMob: Banner hidden");
	public void Release() => Debug.Log("RevMob: Banner released");
}

public class RevMobLink : Anuncio
{
	public void Open() => Mostrar("Open");
}
