using UnityEngine;

//based on the player position change the instruction text position

public class InstructionPosition : MonoBehaviour {
	public Transform player;
	public float offset;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Follows the player each frame; offset raises the text along world Y only.
		transform.position=  new  Vector3(player.position.x,player.position.y+offset,player.position.z);
	}
}
