/*
 * Drains the player's health while the ball stands still. start_health calls playerHelath every
 * second after a one-second delay until stop_health cancels it. On each call, if the velocity is
 * exactly zero and health is left, it plays laserSound, shows the health canvas and both particle
 * objects, and lowers CoinEarn.health by one. Any movement hides them again, and once health is
 * zero the component disables itself.
 */
using UnityEngine;

public class LookAt_Target : MonoBehaviour {

	public Transform target;
	bool flag;
	public GameObject Player;
	public GameObject prtl_target;
	public GameObject ball_prtl;
	public AudioClip laserSound;

	void Start () {
		prtl_target.SetActive (false);
		ball_prtl.SetActive (false);
		flag = false;


	}
	

	void Update () {
		


	}

	/// <summary>
	/// Starts the health and calling method playerHelath repeatedly
	/// </summary>
	public void start_health(){
		InvokeRepeating ("playerHelath", 1f, 1f);
	}

	/// <summary>
	/// Stops the health and cancel the method playerHelath.
	/// </summary>
	public void stop_health(){
		CancelInvoke ("playerHelath");
	}

	private void playerHelath(){
		if (Player.GetComponent<Rigidbody> ().velocity == Vector3.zero) {
			if(CoinEarn.health > 0){
				AudioSource source = gameObject.GetComponent<AudioSource> ();
				if (source == null) source = gameObject.AddComponent<AudioSource> ();
				source.PlayOneShot (laserSound);
				GameObject.Find ("CanvasPlayerHealth").transform.GetChild (0).gameObject.SetActive (true);
				CoinEarn.health--;
				prtl_target.SetActive (true);
				ball_prtl.SetActive (true);

			}else{
				gameObject.GetComponent<LookAt_Target>().enabled = false;

			}
		} else {
			prtl_target.SetActive (false);
			ball_prtl.SetActive (false);
			GameObject.Find ("CanvasPlayerHealth").transform.GetChild (0).gameObject.SetActive (false);
		}
	}
}
