using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LaserLight : MonoBehaviour {
	public Image laser;
	 /// <summary>
	 /// Static, so every LaserLight shares this value and it lasts across scene loads.
	 /// </summary>
	 public static float  value=0;
	bool isFilling;
	// Use this for initialization
	void Start () {
		laser.fillAmount = value;

	}
	
	// Update is called once per frame
	void Update () {
		// One step at a time: the next starts when the last has added its 0.1.
		if (!isFilling) {
			isFilling = true;
			StartCoroutine (StartLaser ());
		}
		laser.fillAmount = value;

	}

	IEnumerator StartLaser(){

		yield return new WaitForSeconds (1);
		// Adds 0.1 one second after the coroutine starts; fillAmount stays between 0 and 1.
		value += 0.1f;
		isFilling = false;
	}
}
