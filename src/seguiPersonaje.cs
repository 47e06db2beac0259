/*
 * Keeps this object separacion units ahead of jugador on x, with y and z unchanged.
 */
using UnityEngine;

public class seguiPersonaje : MonoBehaviour {

	public Transform jugador;
	public float separacion = 8.0f;

	void Update ()
	{
		transform.position = new Vector3 (jugador.position.x + separacion,
			transform.position.y, transform.position.z);
	}
}
