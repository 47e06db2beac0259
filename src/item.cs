/*
 * A pickup that, when the player enters its trigger, plays the point sound from the object tagged
 * itemAudio, adds 5 points and destroys itself.
 */
using UnityEngine;

public class item : MonoBehaviour {
    private puntuacion puntuacion;
    private audioManejador audioManejador;

    void Start()
    {
        audioManejador = GameObject.FindWithTag("itemAudio").GetComponent<audioManejador>();
        puntuacion = GameObject.FindWithTag("points").GetComponent<puntuacion>();
    }
    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag == "Player")
        {
            audioManejador.point.Play();
            puntuacion.incrementarPuntos(5);
            Destroy(gameObject);
        }
    }
}
