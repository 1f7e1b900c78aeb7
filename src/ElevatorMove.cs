using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ElevatorMove : MonoBehaviour {
	bool isRising;
	bool flag1;
	public float EndPoint;
	public Vector3 StartPoint;
	// Use this for initialization
	void Start () {
		StartPoint = gameObject.transform.position;
		isRising = false;
		flag1 = false;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// isRising turns on 0.5 s after the player lands; then the lift rises 0.1 on each physics
		// step.
		if (isRising) {
			gameObject.transform.GetChild(0).gameObject.SetActive(false);
			// The lift keeps rising while y is at or below EndPoint, so it can stop up to 0.1
			// above it.
			if(gameObject.transform.position.y <= EndPoint){
				gameObject.transform.position = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 0.1f, gameObject.transform.position.z);
			}
		
		
		}

	}

	void OnCollisionEnter(Collision other) {
		
		if (other.gameObject.name == "Player") {
			// A return still pending from an earlier exit is dropped.
			StopAllCoroutines ();
			StartCoroutine (Wait());
		}
	}

	void OnCollisionExit(Collision other) {
		
		if (other.gameObject.name == "Player") {
			// Leaving stops the rise at once, and a rise still pending from landing; two seconds
			// later the lift jumps back to StartPoint and child 0 shows again.
			StopAllCoroutines ();
			isRising = false;
			print ("exit from collider.....Flag value::"+isRising);
			StartCoroutine (Wait1 ());

		}
	}

	IEnumerator Wait1(){

		yield return new WaitForSeconds (2f);
		gameObject.transform.position = StartPoint;
		gameObject.transform.GetChild(0).gameObject.SetActive(true);
	}

	IEnumerator Wait(){

		yield return new WaitForSeconds (0.5f);
		isRising = true;
	}
}
