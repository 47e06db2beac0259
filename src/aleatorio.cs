/*
 * Once the run starts, spawns a random prefab from obj at this position, then schedules itself
 * again after a random delay (1.25 to 2.75 s by default) until destruye has been seen.
 */
using UnityEngine;

public class aleatorio : MonoBehaviour {

    public float tiempo_min = 1.25f;
    public float tiempo_max = 2.75f;
    public GameObject[] obj;
    private bool fin;
    private bool inicia;
    private BDRunInTheForest BDRunInTheForest;

    void Start () {
        BDRunInTheForest = GameObject.FindWithTag("BD").GetComponent<BDRunInTheForest>();
    }

    void Update()
    {
        if (BDRunInTheForest.destruye)
        {
            if (!fin)
            {
                fin = true;
            }
        }
        if (BDRunInTheForest.inicia)
        {
            // The local inicia starts the Invoke chain only once per run, not on every frame.
            if (!inicia)
            {
                inicia = true;
                Generar();
            }
        }
    }

    void Generar()
    {
        // After fin is set, Generar stops calling Invoke on itself, so spawning ends.
        if (!fin)
        {
            Instantiate(obj[Random.Range(0, obj.Length)], transform.position, Quaternion.identity);
            Invoke("Generar", Random.Range(tiempo_min, tiempo_max));
        }
    }

}
