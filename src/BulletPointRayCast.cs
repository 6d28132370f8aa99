using UnityEngine;

/// <summary>
/// Casts each shot along the aim. The enemy hit is told and loses health by the gun's power; a
/// head hit or a rocket kills it. CheckControls turns on what the current tutorial step teaches.
/// </summary>
public class BulletPointRayCast : MonoBehaviour {

	public GameObject shootHelp;
	public GameObject zoomHelp;
	public float enemyHealth = 100f;
	public int killReward = 50;
	public int headShotReward = 100;
	GameObject lastEnemy;

	public void CheckControls () {
		HUD hud = GameManager._instance._hud.GetComponent<HUD> ();
		if (Application.loadedLevelName == "TutorialHelp1") {
			hud.shootButton.enabled = true;
			shootHelp.SetActive (true);
		} else if (Application.loadedLevelName == "TutorialHelp2") {
			hud.zoomBtn.enabled = true;
			zoomHelp.SetActive (true);
		} else {
			hud.shootButton.enabled = true;
			hud.zoomBtn.enabled = true;
		}
	}

	public void Fire () {
		Transform aim = Camera.main.transform;
		RaycastHit hit;
		if (!Physics.Raycast (aim.position, aim.forward, out hit)) {
			return;
		}
		Transform enemy = hit.transform;
		while (enemy != null && enemy.tag != "Enemy") {
			enemy = enemy.parent;
		}
		if (enemy == null) {
			return;
		}
		// The health kept is that of the enemy last hit; a new target starts full.
		if (enemy.gameObject != lastEnemy) {
			lastEnemy = enemy.gameObject;
			GameManager.currentEnemyHealth = enemyHealth;
		}
		GameManager.currentGunDecrementPower = GetComponent<Gun> ().power;
		GameManager.currentEnemyHealth -= GameManager.currentGunDecrementPower;
		enemy.gameObject.SendMessage ("HurtAndShootAgain", SendMessageOptions.DontRequireReceiver);
		bool headShot = hit.transform.name == "Head";
		if (headShot || GetComponent<Gun> ().isLauncher || GameManager.currentEnemyHealth <= 0) {
			Destroy (enemy.gameObject);
			GameManager.EnemyCount++;
			GameManager.enemiesKilled++;
			if (headShot) {
				GameManager.headShot++;
			}
			GameManager.levelReward += headShot ? headShotReward : killReward;
			GameManager._instance.CheckTargets ();
		}
	}
}
