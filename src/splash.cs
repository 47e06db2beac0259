/*
 * Waits half a second, then loads the scene at build index 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class splash : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine ("ciclo");
	}
	
	IEnumerator ciclo () {
		yield return new WaitForSeconds (0.5f);
		SceneManager.LoadScene (1);
	}
}
