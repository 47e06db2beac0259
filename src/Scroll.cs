using UnityEngine;

public class Scroll : MonoBehaviour {

    public float velocidad;
    private float tiempoInicio;
    private BDRunInTheForest BDRunInTheForest;

    void Start()
    {
        BDRunInTheForest = GameObject.FindWithTag("BD").GetComponent<BDRunInTheForest>();
    }

    void Update()
    {
        if (BDRunInTheForest.inicia) {
            // % 1 keeps the offset in [0,1). For example, 3.5 s at velocidad 0.5 gives 0.75.
            GetComponent<Renderer>().material.mainTextureOffset = new Vector2((Time.time - tiempoInicio) * velocidad % 1, 0f);
        } else {
            // Until the run starts, so that the offset starts at 0 on the first tap.
            tiempoInicio = Time.time;
        }
    }
}
