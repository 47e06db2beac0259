/*
 * Keeps the running score and its on-screen texts, and tracks a record loaded from the
 * BDRunInTheForest component found by the "BD" tag. The record can only be raised after
 * actualizaPuntos has loaded it, which salta calls when the first click starts the run. medallas
 * then sends the results to Google Play Games.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI; 

public class puntuacion : MonoBehaviour {
	 
	public int puntos;
	public int puntuacionMax;
	public bool band;
	public Text puntuacionJuego;
	public Text maximaPuntuacion;
	public Text puntuacionGameOver;

	private BDRunInTheForest BDRunInTheForest;

	// Use this for initialization
	void Start () {
		BDRunInTheForest = GameObject.FindWithTag ("BD")
			.GetComponent<BDRunInTheForest> ();

		puntuacionJuego.text = "  " + puntos.ToString ();
		puntuacionGameOver.text = puntos.ToString ();
		// Until actualizaPuntos runs, an unloaded puntuacionMax of zero cannot be treated as
		// beaten.
		band = false;

		if(!Social.localUser.authenticated){
			(Social.Active as GooglePlayGames.PlayGamesPlatform).Authenticate((bool success) => {}, true);
		}
	}

	//cosas del BD
	public void actualizaPuntos()
	{
		BDRunInTheForest.cargar ();
		puntuacionMax = BDRunInTheForest.maximaPuntuacion;
		maximaPuntuacion.text = puntuacionMax.ToString();
		band = true;
	}

	public void incrementarPuntos(int p)
	{
		puntos += p;
		puntuacionJuego.text = "  " + puntos.ToString ();
		puntuacionGameOver.text = puntos.ToString ();
		// Example: with a stored record of 300, going from 295 to 305 points makes 305 the record
		// and sets seSupero on the shared component.
		if (puntos > puntuacionMax && band) 
		{
			puntuacionMax = puntos;
			maximaPuntuacion.text = puntuacionMax.ToString();
			BDRunInTheForest.maximaPuntuacion = puntuacionMax;
			BDRunInTheForest.seSupero = true;
		}
	}

	public void medallas()
	{
		if (Social.localUser.authenticated)
		{
			// Submits the stored best score, not this run's puntos.
			Social.ReportScore(BDRunInTheForest.maximaPuntuacion, GoogleServices.leaderboard_mxima_puntuacin,
				(bool success) => {
				});

			// The thresholds are checked independently, so a score of 650 reports bronze, silver
			// and gold together.
			if (puntos >= 200) 
			{
				Social.ReportProgress(GoogleServices.achievement_medalla_de_bronce, 100.0f, 
					(bool success) => {}
				);
			}
			if (puntos >= 400) 
			{
				Social.ReportProgress(GoogleServices.achievement_medalla_de_plata, 100.0f,
					(bool success) => {
				});
			}
			if (puntos >= 600) 
			{
				Social.ReportProgress(GoogleServices.achievement_medalla_de_oro, 100.0f,
					(bool success) => {
				});
			}
			if (puntos >= 800) 
			{
				Social.ReportProgress(GoogleServices.achievement_medalla_de_diamante, 100.0f,
					(bool success) => {
				});
			}
			if (puntos >= 1000) 
			{
				Social.ReportProgress(GoogleServices.achievement_medalla_de_platino, 100.0f, 
					(bool success) => {
				});
			}
		}
	}
}
