/*
 * Fires projectiles from this object's position along its forward axis on a repeating timer. A
 * shield action raises the player's mass and shows the player's first child for ten seconds.
 */
using UnityEngine;
using System.Collections;

public class Target_fire : MonoBehaviour {

	public GameObject player,ball;
	private bool flag;
	public float speed,Value_mass,player_mass;

	void Start () {
	}

	public void start_bullet(){
		// The first projectile spawns after three seconds, then one spawns every three seconds
		// until stop_bullet.
		InvokeRepeating ("spwn_bullet", 3, 3);
	}

	public void stop_bullet(){
		CancelInvoke ("spwn_bullet");
	}

	public void spwn_bullet(){
		GameObject clone = Instantiate (ball, transform.position, Quaternion.identity);
		clone.GetComponent<Rigidbody> ().AddForce (transform.TransformDirection (Vector3.forward) * speed);
		clone.GetComponent<Rigidbody> ().mass = Value_mass;
	}

	public void OnclickShield(){
		player.GetComponent<Rigidbody> ().mass = player_mass;
		player.transform.GetChild (0).gameObject.SetActive (true);
		// A press during the shield restarts its ten seconds.
		StopAllCoroutines ();
		StartCoroutine (Wait ());
	}

	IEnumerator Wait(){
		yield return new WaitForSeconds (10);
		// The mass returns to a fixed 0.5, not to the value it had before the shield.
		player.GetComponent<Rigidbody> ().mass = 0.5f;
		player.transform.GetChild (0).gameObject.SetActive (false);
	}

}
