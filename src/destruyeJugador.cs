/*
 * Resets all four shared run flags on Start for a fresh run, and in Update clears elimina whenever
 * it is raised, so that flag stays set only briefly.
 */
using UnityEngine;

public class destruyeJugador : MonoBehaviour {

    private BDRunInTheForest BDRunInTheForest;

    void Start()
    {
        BDRunInTheForest = GameObject.FindWithTag("BD").GetComponent<BDRunInTheForest>();
        BDRunInTheForest.elimina = false;
        BDRunInTheForest.destruye = false;
        BDRunInTheForest.seSupero = false;
        BDRunInTheForest.inicia = false;
    }

    void Update()
    {
        if (BDRunInTheForest.elimina)
        {
            BDRunInTheForest.elimina = false; 
        }
    }
}
