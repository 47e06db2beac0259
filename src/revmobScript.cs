using UnityEngine;
using System.Collections.Generic;

//https://integration.revmob.com/guia-da-instalacao/manual-de-instalacao-unity/integracao-para-android/

public class revmobScript : MonoBehaviour, IRevMobListener
{
	/// <summary>
	/// Keyed by platform name and handed to RevMob.Start in Awake.
	/// </summary>
	private static readonly Dictionary<string, string> REVMOB_APP_IDS = new Dictionary<string, string>{
		{"Android", "<YOUR_APP_ID_ANDROID>"},
		{"IOS", "<YOUR_APP_ID_IOS>"}
	};

	//DATOS ADVERSORIOS
	private RevMob revmob;

	//IMPORTANTE PARA TODAS LAS COSAS QUE NO SON PARA INICIAR EL PROGRAMA
	public static revmobScript RevmobScript;
	private RevMobFullscreen RewardedVideo;
	private RevMobFullscreen Fullscreen;
	private RevMobBanner CustomBanner;
	private RevMobFullscreen Video;

	private RevMobLink Link;

	//para controlar el banner 
	private RevMobBanner Banner;

	// Para que cargue el objeto al principio
	void Awake()
	{
		revmob = RevMob.Start(REVMOB_APP_IDS, "revmobScript");

		//IMPORTANTE PARA TODAS LAS COSAS QUE NO SON PARA INICIAR EL PROGRAMA
		//verifica si RevmobScript es un Null y si lo es guarda este objeto en RevmobScript
		if (RevmobScript != null){
			//si no es Null se destruye este duplicado
			Destroy (gameObject); 
		}else{
			// The static field lets other scenes reach this instance, and DontDestroyOnLoad keeps
			// it alive across scene loads.
			RevmobScript = this; 
		}

		//esto es para que no se destruya el objeto revmobScript al cambiar de escena
		DontDestroyOnLoad(this); 
	}

	public void iniciaSesion(){
		// This creates the ads directly, without waiting for RevMob to confirm the session.
		SessionIsStarted ();
	}

	public void cargarFullScreen(){
		revmob.CreateFullscreen ();
	}

	public void MostrarFullScreen(){
		revmob.ShowFullscreen ();
	}

	public void cargarBanner(){
		revmob.CreateBanner ();
	}

	public void MostrarBanner(){
		revmob.ShowBanner ();
	}

	public void EsconderBanner(){
		revmob.HideBanner ();
	}

	// --------------------------------------------------------------------------
	//	SESSION
	// --------------------------------------------------------------------------

	/// <summary>
	/// Session is started successful
	/// </summary>
	public void SessionIsStarted() {
		Debug.Log("Session started.");

		// Every ad type is created here, and AdDidReceive, RewardedVideoLoaded and VideoLoaded
		// show each one as soon as it loads.
		RewardedVideo = revmob.CreateRewardedVideo();

		//Call Methods to enable ads 
		Fullscreen = revmob.CreateFullscreen();
		Video = revmob.CreateVideo();
		Link = revmob.CreateLink();
		CreateCustomBanner();
		// ShowBanner, HideBanner and ReleaseBanner all use this field, so they need this method to
		// have run first.
		Banner = revmob.CreateBanner();
		Banner.Show ();
	}

	/// <summary>
	/// Session is not started. Try to call the Session method again.
	/// </summary>
	/// 
	public void SessionNotStarted(string revMobAdType) {
		Debug.Log("Session not started.");
	}


	// --------------------------------------------------------------------------
	//	AD
	// --------------------------------------------------------------------------

	public void AdDidReceive(string revMobAdType) {
		Debug.Log("Ad did receive.");

		// The comparison is ordinal, so the type string must match exactly, including case.
		if (revMobAdType.Equals("Link", System.StringComparison.Ordinal) && Link != null) {
			Link.Open();
		}

		if (revMobAdType.Equals("Fullscreen", System.StringComparison.Ordinal) && Fullscreen != null) {
			Fullscreen.Show();
		}
	}

	public void AdDidFail(string revMobAdType) {
		Debug.Log("Ad did fail.");
	}

	public void AdDisplayed(string revMobAdType) {
		Debug.Log("Ad displayed.");

		//Ad status 
		if (revMobAdType.Equals(RevMob.ADTYPE.BANNER, System.StringComparison.Ordinal)) {
			Debug.Log(">>> AdDisplayed: " + revMobAdType);
		}
	}

	public void UserClickedInTheAd(string revMobAdType) {
		Debug.Log("Ad clicked.");
	}

	public void UserClosedTheAd(string revMobAdType) {
		Debug.Log("Ad closed.");
	}



	// --------------------------------------------------------------------------
	//	CUSTOM BANNER
	// --------------------------------------------------------------------------

	// 320 width x 50 height
	public void CreateCustomBanner() {
		Debug.Log("Load Custom Banner");
		int BOTTOM_MARGIN = 50;
		int WIDTH = 320;
		// BOTTOM_MARGIN is also the banner height. On a 1080x1920 screen the banner sits at x=380,
		// y=1870, centred at the bottom.
		CustomBanner = revmob.CreateBanner((Screen.width - WIDTH) / 2, Screen.height - BOTTOM_MARGIN, WIDTH, BOTTOM_MARGIN);
	}

	public void HideBanner(){
		Debug.Log("Hide Banner");
		Banner.Hide ();
	}

	public void HideCustomBanner() {
		Debug.Log("Hide Custom Banner");
		CustomBanner.Hide();
	}

	public void ReleaseBanner(){
		Debug.Log("Release Banner");
		Banner.Release ();
		// After release a new banner must be created before ShowBanner or HideBanner can be used
		// again.
		Banner = null;
	}

	private void ReleaseCustomBanner() {
		Debug.Log("Release Custom Banner");
		CustomBanner.Release();
		CustomBanner = null;
	}

	// --------------------------------------------------------------------------
	//	REWARDED VIDEO
	// --------------------------------------------------------------------------

	public void RewardedVideoLoaded() {
		Debug.Log("Rewarded Video Loaded.");
		// The null check covers a callback that arrives before SessionIsStarted has created the
		// video.
		if (RewardedVideo != null) {
			RewardedVideo.ShowRewardedVideo();
		}
	}

	public void RewardedVideoNotCompletelyLoaded() {
		Debug.Log("Rewarded Video Not Completely Loaded.");
	}

	public void RewardedVideoStarted() {
		Debug.Log("Rewarded Video Started.");
	}

	public void RewardedVideoFinished() {
		Debug.Log("Rewarded Video Finished.");
	}

	public void RewardedVideoCompleted() {
		Debug.Log("Rewarded Video Completed.");
	}

	public void RewardedPreRollDisplayed() {
		Debug.Log("Rewarded PreRoll Displayed.");
	}

	// --------------------------------------------------------------------------
	//	BANNER
	// --------------------------------------------------------------------------

	public void ShowBanner() {
		Debug.Log("ShowBanner");
		Banner.Show();
	}

	// --------------------------------------------------------------------------
	//	VIDEO
	// --------------------------------------------------------------------------
	public void VideoLoaded() {
		Debug.Log("VideoLoaded.");
		if (Video != null) {
			Video.ShowVideo();
		}
	}

	// The video isn't loaded fully exhibited (partial load)
	public void VideoNotCompletelyLoaded() {
		Debug.Log("Video Not Completely Loaded.");
	}

	// Module VIDEO - The user starts to see the ad
	public void VideoStarted() {
		Debug.Log("Video Started.");
	}

	// Module VIDEO - The user finalizes to see the ad
	public void VideoFinished() {
		Debug.Log("Video Finished.");
	}
}
