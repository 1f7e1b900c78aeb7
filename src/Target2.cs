using UnityEngine;

/// <summary>
/// Tower aiming: turns this object to face its target, the ball, every frame, so that what it
/// fires along its forward axis flies at the ball. GameOver switches it on inside the tower's area.
/// </summary>
public class Target2 : MonoBehaviour {
	public Transform target;

	void Update () {
		transform.LookAt (target);
	}
}
