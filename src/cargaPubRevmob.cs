/*
 * Exposes revmobScript, found by the Revmob tag, to UI buttons. Start signs in, loads a banner and
 * a full-screen ad, and then shows the banner, in that order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class cargaPubRevmob: MonoBehaviour
{
    revmobScript revmobScript;
    private int range;
    void Start ()
    {
        revmobScript = GameObject.FindWithTag("Revmob").GetComponent<revmobScript>();
        revmobScript.iniciaSesion();
        revmobScript.cargarBanner();
        revmobScript.cargarFullScreen();
        revmobScript.MostrarBanner();
    }
    /// <summary>
    /// Each method forwards to revmobScript, which is assigned in Start, so the buttons rely on
    /// Start having run.
    /// </summary>
    public void cargarBanner()
    {
        revmobScript.cargarBanner();
    }

    public void muestraBanner()
    {
        revmobScript.MostrarBanner();
    }
    public void escondeBanner()
    {
        revmobScript.EsconderBanner();
    }
    public void cargarFullscreen()
    {
        revmobScript.cargarFullScreen();
    }
    public void muestraInterRevmob()
    {
        revmobScript.MostrarFullScreen();
    }
}
