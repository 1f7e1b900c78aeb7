using UnityEngine;

/// <summary>
/// Plays its clip each time its canvas is shown. CheckPointPuchase switches it off once the
/// checkpoint is owned, so that canvas stays silent.
/// </summary>
public class CanvasSound : MonoBehaviour {
	public AudioClip canvasSound;

	void OnEnable () {
		AudioSource source = gameObject.GetComponent<AudioSource> ();
		if (source == null) source = gameObject.AddComponent<AudioSource> ();
		source.PlayOneShot (canvasSound);
	}
}
