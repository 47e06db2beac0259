/*
 * Keeps the first instance as a static reference that survives scene loads and holds the point
 * sound; any later copy destroys itself.
 */
using UnityEngine;

public class audioManejador : MonoBehaviour {
    public AudioSource point;
    public static audioManejador audio_Manejador = null;

    void Awake()
    {
        if (audio_Manejador == null)
        {
            audio_Manejador = this;
        }
        else
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(this);
    }
}
