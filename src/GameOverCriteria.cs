/*
 * Records, in static flags, whether the player touched an obstacle, finished in time and collected
 * every required pickup. The pickup count is per instance. Reaching the finish or a Fail trigger
 * calls fun_gameover, which shows the game-over canvas. All_Tag_False clears the three flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverCriteria : MonoBehaviour {

	private Text timeText;
	private GameObject Timertxt;
	public int count;
	public static bool isTouch;
	public static bool isTime;
	public static bool isPickup;
	public static bool isLevelFinish;
	public static bool isGameOver;

	void OnEnable(){

		GameObject.Find ("CanvasInput").transform.Find ("Canvas").transform.Find("txtlevelno").GetComponent<Text>().text=""+GameLoader.CurrentLevel;
		// Like the other level values, the try count is read with CurrentLevel-1, so CurrentLevel
		// is one-based.
		GameObject.Find ("CanvasInput").transform.Find ("Canvas").transform.Find("txttry").GetComponent<Text>().text=""+GameLoader.NumberOfTry[GameLoader.CurrentLevel-1];
		timeText = GameObject.Find ("CanvasInput").transform.Find ("Canvas").transform.Find("txttimer").GetComponent<Text>();
		timeText.text = "Time..";
		print ("Level Number:::::::::"+(GameLoader.CurrentLevel-1));
		print ("Total get diamonds......."+GameLoader.LevelFinishNeededDiamond [GameLoader.CurrentLevel - 1]);
		GameObject.Find ("CanvasInput").transform.Find ("Canvas").transform.Find("txtScore").GetComponent<Text>().text="0/"+GameLoader.LevelFinishNeededDiamond[GameLoader.CurrentLevel-1];
	}



	public void OnTriggerEnter( Collider other ){

		if(other.gameObject.tag == "Finish") {
			float time = TimerText.timerc;
			print ("Time value:::"+time);
			// isTime is set only for an in-time finish; fun_gameover runs either way.
			if (time<=GameLoader.LevelFinishTimeLimite[GameLoader.CurrentLevel-1]) {
				isTime = true;
			}
				fun_gameover();
				}
		if (other.gameObject.tag == "Obstcle") {
			print ("touch with obsctle.........");
			isTouch = true;
		}
		if (other.gameObject.tag == "collect") {
			print ("collect the coin::::");
			other.gameObject.SetActive (false);
			count=count+1;
			setText ();
				}

		if (other.gameObject.tag == "Fail") {
			fun_gameover ();
		}
		}

	public void OnCollisionEnter(Collision other){
		print ("enter the collision...");
	}

	private void setText(){
		GameObject.Find ("CanvasInput").transform.Find ("Canvas").Find ("txtScore").GetComponent<Text> ().text=count.ToString()+" / "+GameLoader.LevelFinishNeededDiamond[GameLoader.CurrentLevel-1] ;
		// The check is for exact equality, so isPickup is set on the call that reaches the
		// required count.
		if (count == GameLoader.LevelFinishNeededDiamond [GameLoader.CurrentLevel - 1]) {
			isPickup = true;
		}
	}
	public void fun_gameover (){
		isGameOver = true;
		GameObject.Find ("CanvasGameOver").transform.GetChild (0).gameObject.SetActive (true);
		print ("you reach the finish line......");
	}

	public void All_Tag_False(){
		// isGameOver, isLevelFinish and count are left unchanged.
		isTouch = false;
		isPickup = false;
		isTime = false;
	}	
}
