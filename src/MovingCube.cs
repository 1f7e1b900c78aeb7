/*
 * Each frame moves the object halfway toward its own x and y with z at -0.1.
 */
using UnityEngine;

public class MovingCube :MonoBehaviour {

	private Vector3 startingPos;
	private Vector3 target;

	void Start () {

		startingPos = transform.position;
		target  = new Vector3(transform.position.x, transform.position.y, -0.1f);		
	}

	void Update () {
		transform.position = Vector3.Lerp (transform.position, target, 0.5f); 
	}
}
