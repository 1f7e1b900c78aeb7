using UnityEngine;

public class HealthbarPosition : MonoBehaviour {
	public Transform player;
	public float offset;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Keeps the bar offset units above the player along world Y each frame.
		transform.position=  new  Vector3(player.position.x,player.position.y+offset,player.position.z);
	}
}
