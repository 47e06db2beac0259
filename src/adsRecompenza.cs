/*
 * Initializes Unity Ads with the serialized game ID on Awake, and ShowAd plays the
 * rewardedVideoZone placement and logs whether the view finished, was skipped or failed.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;

public class adsRecompenza : MonoBehaviour{

    [SerializeField]
    string gameID = "YOUR_GAME_ID";

    void Awake()
    {
        Advertisement.Initialize(gameID);
    }

    public void ShowAd()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackhandler;
        // When the placement is not ready, nothing is shown and AdCallbackhandler does not run.
        if (Advertisement.IsReady("rewardedVideoZone"))
        {
            Advertisement.Show("rewardedVideoZone", options);
        }
    }

    void AdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Ad Finished");
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;
            case ShowResult.Failed:
                Debug.Log("Ad Failed");
                break;
        }
    }

    /// <summary>
    /// Sets timeScale to 0 and restores the saved value once any placement is ready; yield return
    /// null still advances frames while time is paused.
    /// </summary>
    IEnumerator esperaPorAd()
    {
        float currentTimeScle = Time.timeScale;
        Time.timeScale = 0f;
        yield return null;
        while (Advertisement.IsReady() == false)
        {
            yield return null;
        }
        Time.timeScale = currentTimeScle;
    }
}
