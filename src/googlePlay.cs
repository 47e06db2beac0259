/*
 * Activates Google Play Games as Social.Active with debug logging and tries to sign in at Start; a
 * copy from a reloaded scene destroys itself.
 */
using GooglePlayGames;
using UnityEngine;

public class googlePlay : MonoBehaviour  {

    void Awake ()
    {
        DontDestroyOnLoad(this);
        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();
        if (FindObjectsOfType(GetType()).Length > 1)
        {
            Destroy(gameObject);
        }
    }

    void Start()
    {
        ((PlayGamesPlatform)Social.Active).Authenticate((bool success) => { });
    }
}
