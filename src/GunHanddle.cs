using UnityEngine;

/// <summary>
/// The hand that holds a gun: Shoot fires the Gun below it, Zoom toggles the main camera between
/// its own field of view and zoomFov.
/// </summary>
public class GunHanddle : MonoBehaviour {

	public float zoomFov = 30f;
	float normalFov;
	bool zoomed;

	public void Shoot () {
		GetComponentInChildren<Gun> ().Shoot ();
	}

	public void Zoom () {
		if (!zoomed) {
			normalFov = Camera.main.fieldOfView;
		}
		zoomed = !zoomed;
		Camera.main.fieldOfView = zoomed ? zoomFov : normalFov;
	}
}
