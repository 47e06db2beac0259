using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ActivaGO : MonoBehaviour
{
    public GameObject gameOver;
    public GameObject puntuacion;


    public AudioSource gameOverSound;


    private bool band;

    private BDRunInTheForest BDRunInTheForest;

    void Start()
    {
        BDRunInTheForest = GameObject.FindWithTag("BD").GetComponent<BDRunInTheForest>();
        band = false;
		puntuacion.SetActive (true);
		gameOver.SetActive (false);
    }

    void Update()
    {
        if (BDRunInTheForest.destruye)
        {
            // band makes the game-over sequence run once per scene load; destruye is also cleared
            // in activa, after the delay, so other readers see it only briefly.
            if (!band)
            {
                band = true;
                // The best score is written to disk only when seSupero is set.
                if (BDRunInTheForest.seSupero)
                {
                    BDRunInTheForest.guardar();
                }
                StartCoroutine(activa());
            }
        }
    }

    IEnumerator activa()
    {
        // Short delay before the score panel is swapped for the game-over panel.
        yield return new WaitForSeconds(.1f);
        BDRunInTheForest.destruye = false;
        puntuacion.SetActive(false);
        gameOver.SetActive(true);

        GetComponent<AudioSource>().Stop();
        gameOverSound.Play();
    }
}
