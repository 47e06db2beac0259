/*
 * Adds incremento_puntos to the score, which is found by the points tag, once per block when the
 * player touches it through a collider named pieder or pieizq.
 */
using UnityEngine;

public class Bloque : MonoBehaviour {
    private bool ha_colicionado;
    private puntuacion puntuacion;
    public int incremento_puntos = 1;

    void Start()
    {
        puntuacion = GameObject.FindWithTag("points").GetComponent<puntuacion>();
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (!this.ha_colicionado)
        {
            if (collision.gameObject.tag == "Player")
            {
                GameObject objeto = collision.contacts[0].collider.gameObject;

                if (objeto.name == "pieder" || objeto.name == "pieizq")
                {
                    // This is set before scoring, so later bounces on the same block add nothing.
                    ha_colicionado = true;
                    puntuacion.incrementarPuntos(incremento_puntos);
                }
            }
        }
    }
}
