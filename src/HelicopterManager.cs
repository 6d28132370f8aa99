using UnityEngine;

/// <summary>
/// Flies the helicopter to the next area's point while enabled; on arrival it counts the area,
/// wakes that area's enemies and disables itself until GameManager sends it on.
/// </summary>
public class HelicopterManager : MonoBehaviour {

	public static HelicopterManager _instance;
	public GameObject[] totalAreas;
	public Transform[] areaPoints;
	public float speed = 20f;
	public bool reachedInArea;

	void Awake () {
		_instance = this;
	}

	// Leaving an area ends its alert.
	void OnEnable () {
		reachedInArea = false;
		GameManager.sendAlert = false;
	}

	void Update () {
		// The flight starts once the intro is over and the HUD is shown.
		if (!GameManager._instance._hud.activeSelf || GameManager._instance.currentArea >= areaPoints.Length) {
			return;
		}
		Transform point = areaPoints [GameManager._instance.currentArea];
		transform.position = Vector3.MoveTowards (transform.position, point.position, speed * Time.deltaTime);
		if (transform.position == point.position) {
			GameManager._instance.currentArea++;
			totalAreas [GameManager._instance.currentArea - 1].SetActive (true);
			reachedInArea = true;
			enabled = false;
		}
	}
}
