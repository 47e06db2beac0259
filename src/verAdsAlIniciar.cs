using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class verAdsAlIniciar : MonoBehaviour {

	public string gameId;
	public bool enableTestMode = true;
	//IMPORTANTE PARA TODAS LAS COSAS QUE NO SON PARA INICIAR EL PROGRAMA
	private revmobScript revmobScript;

	IEnumerator Start() {
		//de esta forma la clase revmobScript se puede utilizar en cualquier escena
		revmobScript = GameObject.FindWithTag ("Revmob")
			.GetComponent<revmobScript>();

		revmobScript.cargarFullScreen ();
		//así si desea cargar un banner
		revmobScript.ShowBanner ();

		// The upper bound is exclusive (0 to 5), so an ad shows on about one start in six. Each
		// network then gets half of those, about 1 in 12.
		int numAds = Random.Range (0, 6);
		if (numAds == 5)
		{
			int aleatorio = Random.Range(0, 2);
			if(aleatorio == 0)
			{
				// Initialize the Ads service:
				if (Advertisement.isSupported) 
				{ 
					Advertisement.Initialize(gameId, enableTestMode); 
				}

				// Wait until Ads service is initialized:
				while (!Advertisement.isInitialized || !Advertisement.IsReady())
				{ 
					// Polls every half second until Unity Ads is initialized and ready.
					yield return new WaitForSeconds(0.5f); 
				}

				// Show the Ad when it's ready:
				Advertisement.Show();
				Debug.Log("unity ads inicio");
			}
			else
			{
				revmobScript.MostrarFullScreen ();
			}
		}
		yield return new WaitForSeconds (0.01f);
	}
}
