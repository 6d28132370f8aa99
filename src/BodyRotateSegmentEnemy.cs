using UnityEngine;

/// <summary>
/// While enabled, turns the enemy's upper body to face the helicopter.
/// </summary>
public class BodyRotateSegmentEnemy : MonoBehaviour {

	public Transform segment;

	void Update () {
		segment.rotation = Quaternion.LookRotation (HelicopterManager._instance.transform.position - segment.position);
	}
}
