using UnityEngine;

/// <summary>
/// An enemy's weapon: each shot flashes its muzzle.
/// </summary>
public class EnemyShoot : MonoBehaviour {

	public GameObject muzzle;

	public void Shoot () {
		muzzle.SetActive (true);
		Invoke ("HideMuzzle", 0.1f);
	}

	void HideMuzzle () {
		muzzle.SetActive (false);
	}
}
