/*
 * Recycles the child background layers. When the camera comes within viewZone of the rightmost
 * layer, the leftmost layer moves to just past it, so a few tiles cover an endless run to the
 * right.
 */
using UnityEngine;

public class scrollParallax : MonoBehaviour {
	public float backgroundSize;

	private Transform cameraTransform;
	private Transform[] layers;
	private float viewZone = 10;
	private int leftIndex;
	private int rightIndex;

	void Start () {
		cameraTransform = Camera.main.transform;
		layers = new Transform[transform.childCount];

		//para el scroll
		for (int i = 0; i < transform.childCount; i++)
		{
			layers[i] = transform.GetChild(i);
		}
		leftIndex = 0;
		rightIndex = layers.Length - 1;
	}

	private void Update(){
		if (cameraTransform.position.x > layers[rightIndex].transform.position.x - viewZone) 
		{
			ScrollRight();
		}
	}

	private void ScrollRight() {
		// Example: with three tiles of size 20 at x 0, 20 and 40, tile 0 moves to x 60 and becomes
		// the rightmost.
		layers [leftIndex].position = Vector3.right * (layers [rightIndex].position.x + backgroundSize);
		//para que haga el scroll de derecha a izquierda
		rightIndex = leftIndex;
		leftIndex++;
		if (leftIndex == layers.Length) 
		{
			leftIndex = 0;
		}
	}
}
