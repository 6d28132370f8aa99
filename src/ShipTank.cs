/*
 * Enemy that fires once on Start. After GameManager.sendAlert first turns true, it runs an endless
 * cycle of three shots spaced by random waits of 4 to 7 seconds. Each shot is followed half a
 * second later by a camera shake, and HUD.HurtPlayer(1) is called once per cycle.
 */
using UnityEngine;
using System.Collections;

public class ShipTank : MonoBehaviour {

	bool isAlert;
	bool isActive;
	int randomShootTime;
	void Start () {

		isAlert=false;
		GetComponentInChildren<EnemyShoot>().Shoot();
	}
	
	// Update is called once per frame
	void Update () {
		if (GameManager.sendAlert && !isAlert) {
			isAlert=true;
			StartCoroutine("CheckAnimations");
		}
	}

	IEnumerator CheckAnimations(){
		yield return new WaitForSeconds(1);
		GetComponentInChildren<EnemyShoot>().Shoot();
		Invoke ("ShakeScreen",0.5f);

		randomShootTime=Random.Range(4,8);
		yield return new WaitForSeconds(randomShootTime); 
		GetComponentInChildren<EnemyShoot>().Shoot();
		Invoke ("ShakeScreen",0.5f);
		
		randomShootTime=Random.Range(4,8);
		HUD._instance.HurtPlayer(1);
		yield return new WaitForSeconds(randomShootTime);
		GetComponentInChildren<EnemyShoot>().Shoot();
		Invoke ("ShakeScreen",0.5f);
		randomShootTime=Random.Range(4,8);
		
		yield return new WaitForSeconds(randomShootTime);
		// Restarting by name begins a new cycle with its opening one-second wait.
		StopCoroutine("CheckAnimations");
		StartCoroutine("CheckAnimations");
	}

	void ShakeScreen(){
		Camera.main.GetComponent<CameraShakeNew>().shakeDuration = 0.5f;
	}
}
