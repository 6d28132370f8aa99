using UnityEngine;

/// <summary>
/// Turns the aim pivot by the drag while enabled, scaled by the saved "sensitivity"; until
/// Settings saves one, the default step's 3 applies.
/// </summary>
public class RotationController : MonoBehaviour {

	public Transform pivot;

	void Update () {
		float sensitivity = PlayerPrefs.GetFloat ("sensitivity", 3f);
		Vector3 angles = pivot.localEulerAngles;
		pivot.localEulerAngles = new Vector3 (angles.x - Input.GetAxis ("Mouse Y") * sensitivity, angles.y + Input.GetAxis ("Mouse X") * sensitivity, 0f);
	}
}
