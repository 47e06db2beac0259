/*
 * A trigger zone that ends the run when the player enters, by raising destruye and elimina and
 * calling medallas, and destroys any other object that reaches it.
 */
using UnityEngine;

public class Destructor : MonoBehaviour
{
    private BDRunInTheForest BDRunInTheForest;
    public puntuacion puntuacion;

    void Start()
    {
        BDRunInTheForest = GameObject.FindWithTag("BD").GetComponent<BDRunInTheForest>();
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            BDRunInTheForest.destruye = true;
            BDRunInTheForest.elimina = true;
            puntuacion.medallas();
        }
        else
        {
        Destroy(other.gameObject);
        }
    }

}
