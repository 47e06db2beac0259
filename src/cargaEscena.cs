/*
 * Menu button handlers with no ads. jugar and men load scenes 2 and 1 by build index, medallas and
 * ranking show the achievements or the leaderboard once signed in, and cerrar quits.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;

public class cargaEscena : MonoBehaviour {

    private BDRunInTheForest BDRunInTheForest;
    private int range;

    void Start()
    {
        BDRunInTheForest = GameObject.FindWithTag("BD").GetComponent<BDRunInTheForest>();
        // Resets inicia, so scrolling and spawning wait for the next start.
        BDRunInTheForest.inicia = false;
    }

    public void jugar()
    {
        SceneManager.LoadScene(2);
    }

    public void men()
    {
        SceneManager.LoadScene(1);
    }

    public void medallas()
    {
        // When the player is not signed in, the tap only starts authentication, and the screen
        // needs another tap.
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
