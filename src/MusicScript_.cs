using UnityEngine;

public class MusicScript_ : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		play_volume ();
	}
	
	// Update is called once per frame
	void Update () {

		// Read again every frame so a saved volume change takes effect at once; an unset key gives
		// 0.
		GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat (PPs.MUSICVOLUME);

	}

	public void play_volume(){
		GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat (PPs.MUSICVOLUME);
	}

}
