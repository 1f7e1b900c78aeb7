using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ElevatorMove2 : MonoBehaviour {
	bool isLowering;
	public float EndPoint;
	public GameObject Platform_move;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// Once isLowering is set, lowers the platform 0.1 each physics step while it is above
		// EndPoint.
		if (isLowering && Platform_move.transform.position.y > EndPoint) {
			Platform_move.transform.position = new Vector3 (Platform_move.transform.position.x, Platform_move.transform.position.y - 0.1f, Platform_move.transform.position.z);
		}
	}

	/// <summary>
	/// Sets isLowering 0.5 s after the player touches it, which starts the lowering above.
	/// </summary>
	void OnCollisionEnter(Collision other) {

		if (other.gameObject.name == "Player") {
			StartCoroutine (Wait());
		}
	}


	IEnumerator Wait(){

		yield return new WaitForSeconds (0.5f);
		isLowering = true;
	}
}
