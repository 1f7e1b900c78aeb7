/*
 * Resets the play scene for the level in GameLoader.CurrentLevel and fills in its goal panel.
 * Start shows the exit button only on iPhone, sets the countdown timer from the level's time
 * limit, then calls setAllNewStart. setAllNewStart clears the game over, level finish and
 * checkpoint flags, turns the player's collider back on and stops its rigidbody before calling
 * LoadCurrentLevel. LoadCurrentLevel reads saved per-level results from PlayerPrefs: a finished
 * level just turns its level object on, and an unfinished one marks each goal already met with
 * FlagImage or animates that goal's text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class GampPlayLoader : MonoBehaviour {
	private Transform bom_main;
	public static float MaxDimondGenArea;
	public static int totalPickupInLevel;
	private Transform GoldsMain;
	public static float timer = 0;

	/// <summary>
	/// Raised once per setAllNewStart call; being static, it keeps its count across scene loads.
	/// </summary>
	public static int vidAdIncrement;
	public static int player_color_count;

	public Color sky ;

	public  Text t_text;
	public  Text p_text;
	public  Text h_text;

	public  Image clockflag;
	public  Image pickupflag;
	public  Image healthflag;

	public  Sprite FlagImage;



	#region Iso
	public GameObject btn_iosExit;
	#endregion


	void Start () {
		#region Iso
		if(Application.platform == RuntimePlatform.Android){
			btn_iosExit.SetActive (false);
		}else if(Application.platform == RuntimePlatform.IPhonePlayer){
			btn_iosExit.SetActive (true);
		}
		#endregion


		// The colour channels above 1 give an HDR emission colour, which LoadCurrentLevel sets as
		// the player's _EmissionColor.
		sky = new Color(1.475882f, 1.475882f, 1.475882f, 0.5f);
		// CurrentLevel starts at 1 while the arrays start at 0, so level 1 reads index 0.
		timer = GameLoader.LevelFinishTimeLimite [GameLoader.CurrentLevel - 1];
		setAllNewStart ();
	}


	#region Iso functs
	public void OnClicIosExit(){
		PlayPauseExit.PPE_obj.Exit_ForGamePlayScene_();
	}
	#endregion

	

	public  void setAllNewStart(){
		
		vidAdIncrement++;
		CoinEarn.isGameOver = false;
		CoinEarn.isLevelFinish = false;
		CoinEarn.isCheckPoint = false;
		GameObject.Find ("Main Camera").gameObject.GetComponent<CameraFollow> ().enabled = true;

		GameObject.Find ("Player").transform.Find("Colli_").GetComponent<GameOver>().All_Tag_False();
		GameObject.Find ("Player").transform.Find("Colli_").GetComponent<CoinEarn>().All_Tag_False1();
		GameObject.Find ("Player").transform.Find("Colli_").GetComponent<CheckPointPuchase>().False_tag();
		GameObject.Find ("Player").transform.Find("Colli_").GetComponent<SphereCollider>().enabled = true;
		print("from setAllNewStart() gameover and level check.....");
		// Zeroing the velocity and then sleeping the rigidbody keeps the ball from carrying motion
		// into the restarted level.
		GameObject.Find ("Player").GetComponent<Rigidbody> ().velocity = Vector3.zero;
		GameObject.Find ("Player").GetComponent<Rigidbody> ().Sleep();

		// timeScale goes back to 1 before the level loads, so a restart after a pause or game over
		// does not begin frozen.
		Time.timeScale = 1;
		LoadCurrentLevel (GameLoader.CurrentLevel);
		print ("all reset");

	}
	private void LoadCurrentLevel(int currLevel){

		Time.timeScale = 1;
		print ("complete level value::::"+PlayerPrefs.GetInt (PPs.PPSLevelFinishL + (currLevel - 1)));
		print ("Current Level:::::::::::::gameplay" + GameLoader.CurrentLevel);
		// Keys are a prefix plus the zero-based level index, so level 3 reads PPSLevelFinishL + 2.
		// A stored 1 skips the goal panel and turns on child L3 of Level3.
		if(PlayerPrefs.GetInt(PPs.PPSLevelFinishL + (currLevel - 1)) == 1){

			GameObject.Find ("Main Camera").gameObject.GetComponent<CameraFollow> ().enabled = true;
			GameObject.Find ("Player").GetComponent<Renderer>().material.SetColor("_EmissionColor", sky);
			GameObject.Find ("Level"+currLevel).transform.Find("L"+currLevel).gameObject.SetActive (true);
		}else{
			GameObject.Find ("CanvasInput").transform.GetChild (0).gameObject.SetActive (false);
			GameObject.Find ("CanvasBegin").transform.GetChild (0).gameObject.SetActive (true);

			// The pickup goal counts as met only when the saved count equals the needed diamonds
			// exactly.
			if (PlayerPrefs.GetInt(PPs.PPSPickupL + (currLevel - 1))== GameLoader.LevelFinishNeededDiamond[GameLoader.CurrentLevel -1]) {
				
				pickupflag.GetComponent<Image> ().sprite = FlagImage;

			} else {
				
				p_text.GetComponent<Animator> ().enabled = true;

			}

			// Met at half the level's BallHealth or more, which matches the "50%" label set below.
			if (PlayerPrefs.GetInt (PPs.PPSTouchL + (currLevel - 1)) >= GameLoader.BallHealth[GameLoader.CurrentLevel -1]/2) {
				
				healthflag.GetComponent<Image> ().sprite = FlagImage;

			} else {
				
				h_text.GetComponent<Animator> ().enabled = true;

			}


			// The time goal is stored as a 1/0 flag, not as a time.
			if (PlayerPrefs.GetInt(PPs.PPSTimeL + (currLevel - 1)) == 1) {
				
				clockflag.GetComponent<Image> ().sprite = FlagImage;

			} else {
				
				t_text.GetComponent<Animator> ().enabled = true;

			}

			t_text.text = ConvertTimeToString(GameLoader.LevelFinishTimeLimite[GameLoader.CurrentLevel -1]);
			p_text.text = ""+GameLoader.LevelFinishNeededDiamond[GameLoader.CurrentLevel -1];
			h_text.text = "50%";
			GameObject.Find("Main Camera").gameObject.GetComponent<CameraFollow>().enabled = true;
			GameObject.Find ("Player").GetComponent<Renderer>().material.SetColor("_EmissionColor", sky);

		}

	}

	private string ConvertTimeToString(float timerc){

		// The minutes are floored, and the seconds are the floored remainder. For example, 125.7
		// gives 2 and 5, shown as "02:05".
		int minutes = Mathf.FloorToInt(timerc / 60);
		int seconds = Mathf.FloorToInt(timerc - minutes * 60);

		string niceTime = string.Format("{0:00}:{1:00}",minutes,seconds);
		return niceTime;

	}
}
