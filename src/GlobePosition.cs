using UnityEngine;

public class GlobePosition : MonoBehaviour {
	public Transform player;
	public float offset;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Follows the player's exact position each frame, with no height offset.
		transform.position=  new  Vector3(player.position.x,player.position.y,player.position.z);
	}
}
