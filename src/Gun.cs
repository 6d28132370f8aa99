using UnityEngine;

/// <summary>
/// Fires at fireRate while it has ammo: a gun spends Clip and reloads when empty, the launcher
/// spends AmmoIn and hands back to the gun when it is spent.
/// </summary>
public class Gun : MonoBehaviour {

	public int Clip;
	public int ClipSize;
	public int AmmoIn;
	public GameObject GunMuzzle;
	public bool isLauncher;
	public float fireRate = 0.15f;
	public float power = 25f;
	public float reloadTime = 1.5f;
	// The player's animator value whose state is "Player_reload".
	public int reloadState = 2;
	float nextFireTime;
	int stateBeforeReload;

	public void Shoot () {
		if (Time.time < nextFireTime || (isLauncher ? AmmoIn : Clip) <= 0) {
			return;
		}
		nextFireTime = Time.time + fireRate;
		if (isLauncher) {
			AmmoIn--;
		} else {
			Clip--;
		}
		GunMuzzle.SetActive (true);
		GetComponentInChildren<BulletPointRayCast> ().Fire ();
		// Only a gun of the level's weapon set has a HUD and a player to update.
		CurrentGunHandling handling = transform.parent.GetComponent<CurrentGunHandling> ();
		if (handling == null) {
			return;
		}
		if (isLauncher) {
			HUD._instance.bulletsText.text = AmmoIn + "/" + handling.totalLauncerBullets;
			if (AmmoIn == 0) {
				handling.DisableLauncher ();
			}
		} else {
			HUD._instance.bulletsText.text = Clip + "/" + ClipSize;
			if (Clip == 0) {
				Animator player = GameManager._instance.mainPlayer.GetComponent<Animator> ();
				stateBeforeReload = player.GetInteger ("playerCount");
				player.SetInteger ("playerCount", reloadState);
				Invoke ("Reload", reloadTime);
			}
		}
	}

	void Reload () {
		Clip = ClipSize;
		HUD._instance.bulletsText.text = Clip + "/" + ClipSize;
		GameManager._instance.mainPlayer.GetComponent<Animator> ().SetInteger ("playerCount", stateBeforeReload);
	}
}
