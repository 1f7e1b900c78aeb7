using UnityEngine;

/// <summary>
/// Keeps the camera at the offset it starts with from its target, the ball. The scripts switch it
/// off to hold the view still.
/// </summary>
public class CameraFollow : MonoBehaviour {
	public Transform target;
	Vector3 offset;

	void Start () {
		offset = transform.position - target.position;
	}

	void LateUpdate () {
		transform.position = target.position + offset;
	}
}
