/*
 * Tracks one level run for the object it sits on: trigger contacts with tagged colliders cost
 * health, collect pickups, fail the run or finish the level, while Update checks health and the
 * timer each frame. Run results live in static fields that other scripts read, so they outlast
 * this component; All_Tag_False1 resets most of them, and OnEnable sets health and the HUD texts
 * for GameLoader.CurrentLevel. Reaching the finish leads two seconds later to fun_gameover, which
 * combines pickups, time and remaining health into total_per_earn.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CoinEarn : MonoBehaviour {

	private Text timeText;
	private GameObject Timertxt;
	/// <summary>
	/// Collected pickups; it is static, so only All_Tag_False1 sets it back to zero between runs.
	/// </summary>
	public static int count;
	public static float health;
	public static bool isGameOver;
	public static bool isLevelFinish;
	public static bool isCheckPoint;
	public static string strReason4GameOver;
	public Slider healthslider;
	private bool isL11st;

	public static bool isTouch;
	public static bool isTime;
	public static bool isPickup;
	public float stunt_ratio;
	public static float per_time;
	public static float per_pickup;
	public static float per_health;
	public static float total_per_earn;
	public static bool isHealthover;
	public static bool isFalldown;
	public static bool isTimeOver;

	public ParticleSystem end_;
	public GameObject ball_prtl;
	/// <summary>
	/// Weights, in percent, of the final score; with these defaults they add up to 100.
	/// </summary>
	public float time_ratio = 50,pickup_ratio=30,health_ratio=20;
	public AudioClip obstcleAudio, coin_audio;
	public GameObject EndPrtl,CoinPrtl;

	void Start () {
	}


	/// <summary>
	/// Level values are read with CurrentLevel-1, so CurrentLevel is one-based and must be at least
	/// 1.
	/// </summary>
	void OnEnable(){
		GameObject.Find ("CanvasInput").transform.Find ("Canvas").transform.Find("txtlevelno").GetComponent<Text>().text=""+GameLoader.CurrentLevel;
		timeText = GameObject.Find ("CanvasInput").transform.Find ("Canvas").transform.Find("txttimer").GetComponent<Text>();
		timeText.text = "Time..";
		GameObject.Find ("CanvasInput").transform.Find ("Canvas").transform.Find("txtScore").GetComponent<Text>().text="0/"+GameLoader.LevelFinishNeededDiamond[GameLoader.CurrentLevel-1];
		health = GameLoader.BallHealth [GameLoader.CurrentLevel - 1];
		healthslider.maxValue = health;
		GameObject.Find ("CanvasInput").transform.Find ("Canvas").transform.Find("txtEarn").GetComponent<Text>().text=""+PlayerPrefs.GetInt(PPs.PPSTotalEarnCoin);
	}

	void Update () {
		CheckPlayerHealth ();
		// Once CheckTimeOver raises isTimeOver, the timer check stops until All_Tag_False1 clears
		// it.
		if (isTimeOver == false) {
			CheckTimeOver ();
		}
	}

	private void CheckTimeOver(){
		// The timer is truncated, so with a limit of 60 every value from 60.0 up to just under 61
		// matches.
		int time_ = (int)TimerText.timerc;

		if (time_ == GameLoader.LevelFinishTimeLimite [GameLoader.CurrentLevel-1]) {
			GameOver.isCanvasOn = true;
			GameObject.Find ("CanvasTimeover").transform.GetChild (0).gameObject.SetActive (true);
			isTimeOver = true;
		}
	}

	private void CheckPlayerHealth () {

		healthslider.value = health;

		// At or below zero, so two hits in one frame that pass zero still end the run.
		if (health <= 0) { 

			// With a purchased checkpoint, health is refilled and CheckPointPuchase handles the
			// rest.
			if (CheckPointPuchase.isCheckPoint || CheckPointPuchase.isCheckPoint2) {
				health = GameLoader.BallHealth [GameLoader.CurrentLevel - 1];
				CheckPointPuchase.PrepareGameOver1();
			}
			else{

			// Reached only when neither checkpoint flag is set: the game pauses and the checkpoint
			// canvas is shown.
			if(CheckPointPuchase.isHealthCheckpoint && (!CheckPointPuchase.isCheckPoint||!CheckPointPuchase.isCheckPoint2)){
				Time.timeScale = 0;
				GameObject.Find ("CanvasCheckPoint").transform.GetChild (0).gameObject.SetActive (true);
				isHealthover = true;
			}
			else{
				// Refilling health first keeps later frames from entering this branch again while
				// the fail screen is showing.
				health = GameLoader.BallHealth [GameLoader.CurrentLevel - 1];
				PrepareGameOver ();
			}
		}
	}
	}

	private void PrepareGameOver () {
		GameObject.Find ("CanvasInput").transform.GetChild (0).gameObject.SetActive (false);
		GameObject.Find ("CanvasGameFail").transform.GetChild (0).gameObject.SetActive (true);

	}

	public static bool Endprtl_flg = true ;

	public void OnTriggerEnter( Collider other ){

		if(other.gameObject.tag == "Finish") {
				EndPrtl.gameObject.SetActive(true);
			// Scoring runs two seconds later in Wait1, while the end particles are active.
			StartCoroutine (Wait1 ());
		}
		if (other.gameObject.tag == "Obstcle") {
			// Each obstacle contact costs one health; CheckPlayerHealth ends the run at zero or
			// below.
			health--;
			healthslider.value = health;
			gameObject.GetComponent<AudioSource> ().PlayOneShot(obstcleAudio);
			StartCoroutine (Wait ());
		}
		if (other.gameObject.tag == "collect") {
			gameObject.GetComponent<AudioSource> ().PlayOneShot(coin_audio);
			Instantiate (CoinPrtl, transform.position, CoinPrtl.transform.rotation);
			// Hiding the pickup stops it from triggering again and being counted twice.
			other.gameObject.SetActive (false);
			count=count+1;
			setText ();
				}

		if (other.gameObject.tag == "Fail") {
			isFalldown = true;
			Time.timeScale=0f;
			strReason4GameOver = "Player fall down....";
			GameObject.Find ("CanvasInput").transform.GetChild (0).gameObject.SetActive (false);
			GameObject.Find ("CanvasGameFail").transform.GetChild (0).gameObject.SetActive (true);

		}


		}

	IEnumerator Wait()
	{
		GameObject.Find ("CanvasPlayerHealth").transform.GetChild (0).gameObject.SetActive (true);
		// WaitForSeconds counts scaled time, so while Time.timeScale is 0 the health canvas stays
		// visible.
		yield return new WaitForSeconds(1);
		GameObject.Find ("CanvasPlayerHealth").transform.GetChild (0).gameObject.SetActive (false);
	}

	IEnumerator Wait1()
	{
		yield return new WaitForSeconds(2);
		fun_gameover ();
		GameObject.Find ("Player").GetComponent<Rigidbody> ().Sleep ();
	}

	private void setText(){
		GameObject.Find ("CanvasInput").transform.Find ("Canvas").Find ("txtScore").GetComponent<Text> ().text=count.ToString()+" / "+GameLoader.LevelFinishNeededDiamond[GameLoader.CurrentLevel-1] ;
	}
	public void fun_gameover (){
		GameObject.Find ("CanvasInput").transform.GetChild (0).gameObject.SetActive (false);
		isLevelFinish = true;

		float LevelFinishNeededDiamond_value = GameLoader.LevelFinishNeededDiamond[GameLoader.CurrentLevel-1];
		// The divisor is a float, so the result is not truncated: 6 of 10 pickups gives 60, and 60
		// times 30 over 100 gives 18.
		per_pickup = (count*100)/LevelFinishNeededDiamond_value;
		float per_earnpickup = (per_pickup*pickup_ratio)/100;
		float time_limit = GameLoader.LevelFinishTimeLimite[GameLoader.CurrentLevel-1];
		float pltime = TimerText.timerc;
		float per_earntime = 0;
		// A finish within the limit earns full time credit: pltime is set to the limit, so
		// per_time is 100 and per_earntime equals time_ratio; a later finish earns 0.
		if (pltime <= GameLoader.LevelFinishTimeLimite [GameLoader.CurrentLevel - 1]) {
			pltime = GameLoader.LevelFinishTimeLimite[GameLoader.CurrentLevel-1];
			per_time = (pltime * 100) / time_limit;
			per_earntime = (per_time * time_ratio) / 100;


		}
		float bhealth = GameLoader.BallHealth[GameLoader.CurrentLevel-1];
		// Example: 3 of 5 health gives 60, and with a weight of 20 that is 12; added to 18 for
		// pickups and 50 for time, total_per_earn is 80.
		per_health = (health * 100)/bhealth;
		float per_earnhealth = (per_health * health_ratio) / 100;

		total_per_earn = per_earntime + per_earnpickup + per_earnhealth;

		GameObject.Find ("CanvasGameOver").transform.GetChild (0).gameObject.SetActive (true);
	}

	/// <summary>
	/// isLevelFinish, health and total_per_earn are not reset here.
	/// </summary>
	public void All_Tag_False1(){
		isHealthover = false;
		isFalldown = false;
		isTimeOver = false;
		per_health = 0;
		per_pickup = 0;
		per_time = 0;
		count = 0;
	}
}
