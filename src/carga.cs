/*
 * Menu button handlers. jugar hides the revmobScript banner and loads scene 2, and men loads scene
 * 1. medallas and ranking open the Google Play Games screens, and cerrar quits the app.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;

public class carga : MonoBehaviour {
    revmobScript revmobScript;
    private BDRunInTheForest BDRunInTheForest;
    private int range;
    void Start()
    {
        revmobScript = GameObject.FindWithTag("Revmob").GetComponent<revmobScript>();     
        BDRunInTheForest = GameObject.FindWithTag("BD").GetComponent<BDRunInTheForest>();
        // Clears inicia, so a run started before does not go on into this scene.
        BDRunInTheForest.inicia = false;
    }

    public void jugar()
    {
        revmobScript.EsconderBanner();
        // With range at its default 0, Random.Range(0, 6) returns 0 to 5, so the Chartboost
        // interstitial shows on about one tap in six.
        if (range == 0)
        {
            int rand = Random.Range(0, 6);
            if (rand == 5)
            {
                ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.HomeScreen);
            }
        }
        SceneManager.LoadScene(2);
    }

    public void men()
    {
        SceneManager.LoadScene(1);
    }

    public void medallas()
    {
        // When the player is not signed in, the tap only starts authentication and the callback
        // ignores the result, so a second tap is needed to see the screen.
        if (Social.localUser.authenticated)
        {
            Social.ShowAchievementsUI();
        }
        else
        {
            ((PlayGamesPlatform)Social.Active).Authenticate((bool success) => { }, true);
        }       
    }

    public void ranking()
    {
        if (Social.localUser.authenticated)
        {
            GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI(GoogleServices.leaderboard_mxima_puntuacin);
        }
        else
        {
            ((PlayGamesPlatform)Social.Active).Authenticate((bool success) => { }, true);
        }   
    }

    public void cerrar()
    {
        Application.Quit();
    }
}
