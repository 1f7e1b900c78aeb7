using UnityEngine;

/// <summary>
/// Exit actions for the iOS exit buttons, which reach this scene's instance through PPE_obj.
/// </summary>
public class PlayPauseExit : MonoBehaviour {
	public static PlayPauseExit PPE_obj;

	void Awake () {
		PPE_obj = this;
	}

	public void OnClickIphoneExit () {
		Application.Quit ();
	}

	// back to the main menu, with time running again
	public void Exit_ForGamePlayScene_ () {
		Time.timeScale = 1.0f;
		Application.LoadLevelAsync ("MainMenu");
		GameObject.Find ("CanvLoader_").transform.GetChild (0).gameObject.SetActive (true);
	}
}
