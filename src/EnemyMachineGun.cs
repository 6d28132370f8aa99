/*
 * Controls an enemy that fires a repeating burst loop after the static GameManager alert. When
 * isRunning is set, the enemy first moves to target1 and starts shooting once its yaw is within a
 * degree of yRot. Update handles the alert and the move. StartShooting restarts itself by name
 * after each reload, so it keeps running until stopped, and HurtAndShootAgain restarts it from the
 * top once the enemy has stopped moving.
 */
using UnityEngine;
using System.Collections;

public class EnemyMachineGun : MonoBehaviour
{
	public Transform Myself;
	public Transform target1;
	/// <summary>
	/// Serves both as movement speed in units per second and as the Lerp rate for turning.
	/// </summary>
	public int speed;
	private float distance;
	private bool isAlert;
	/// <summary>
	/// When this is false, Update never moves the enemy, and it only shoots after the alert.
	/// </summary>
	public bool isRunning;
	private bool isReached;
	
	public float yRot;
	float shootStartTime;
	
	// Use this for initialization
	void Start () {
		shootStartTime = 2;
		if(Myself == null)
		{
			Myself = gameObject.transform;
		}
		isReached = false;
		isAlert = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(GameManager.sendAlert == true && isAlert == false)
		{
			isAlert = true;
			
			transform.localRotation = Quaternion.Lerp(transform.localRotation, Quaternion.Euler(transform.localEulerAngles.x,yRot,transform.localEulerAngles.z), Time.deltaTime * speed );
			
			StopCoroutine("StartShooting");
			StartCoroutine("StartShooting");
			GetComponent<BodyRotateSegmentEnemy>().enabled = true;
		}
		
		if(isRunning == true && isReached == false)
		{
			// Measured before the move, so distance reads 0 on the frame after the enemy lands on
			// target1.
			distance= Vector3.Distance (transform.position, target1.position);
			
			float step =  speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position,target1.position, step);
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(target1.eulerAngles.x,target1.eulerAngles.y,target1.eulerAngles.z ), Time.deltaTime * speed);
		}
		
		// Repeats every frame after arrival, since isReached stops distance from updating, until
		// the yaw check clears isRunning.
		if(distance == 0 && isRunning == true)
		{
			isReached = true;
			Myself.GetComponent<Animator>().SetTrigger("shootIdle");
			
			GetComponent<BodyRotateSegmentEnemy>().enabled = true;
			// Shooting starts once the yaw is within 1 degree of yRot, which the Lerp below
			// approaches but may never reach exactly.
			if(Mathf.Abs(Mathf.DeltaAngle(transform.eulerAngles.y, yRot)) <= 1)
			{
				isRunning = false;
				
				// A burst loop started by the alert on the way is replaced, not doubled.
				StopCoroutine("StartShooting");
				StartCoroutine("StartShooting");
				
			}
			transform.localRotation = Quaternion.Lerp(transform.localRotation, Quaternion.Euler(transform.localEulerAngles.x,yRot,transform.localEulerAngles.z), Time.deltaTime * speed );
			
		}
		
		
	}
	
	/// <summary>
	/// Restarts the loop with the 2 s delay, but only once the enemy has stopped moving.
	/// </summary>
	public void HurtAndShootAgain()
	{
		shootStartTime = 2;
		if(isRunning == false )
		{
			StopCoroutine("StartShooting");
			StartCoroutine("StartShooting");
		}
	}
	
	void FireSound()
	{
		// GetInt gives 0 for a missing key, so the sound plays by default.
		if(PlayerPrefs.GetInt("soundKey") == 0)
		{
			GameObject.Find ("enemyFire2").GetComponent<AudioSource>().Play();
		}
	}
	
	/// <summary>
	/// One round: shootIdle, a wait of shootStartTime, six shots 0.2 s apart and a HurtPlayer call,
	/// eight more shots and a second HurtPlayer, a reload, and after 4 s a fresh start. With the 2
	/// s delay, the hurts land at 3.0 s and 4.6 s and the next round begins at 8.8 s.
	/// </summary>
	IEnumerator StartShooting()

	{
		Myself.GetComponent<Animator>().SetTrigger("shootIdle");
		yield return new WaitForSeconds(shootStartTime);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		FireSound();
		GetComponentInChildren<EnemyShoot>().Shoot();
		
		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		GetComponentInChildren<EnemyShoot>().Shoot();
		FireSound();
		
		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		GetComponentInChildren<EnemyShoot>().Shoot();
		FireSound();
		
		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		FireSound();
		GetComponentInChildren<EnemyShoot>().Shoot();
		
		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		FireSound();
		GetComponentInChildren<EnemyShoot>().Shoot();
		
		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		FireSound();
		GetComponentInChildren<EnemyShoot>().Shoot();
		
		HUD._instance.HurtPlayer(GameManager.PlayerHurtValueForEnemies);
		
		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		FireSound();
		GetComponentInChildren<EnemyShoot>().Shoot();
		
		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		FireSound();
		GetComponentInChildren<EnemyShoot>().Shoot();
		
		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		FireSound();
		GetComponentInChildren<EnemyShoot>().Shoot();
		
		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		FireSound();
		GetComponentInChildren<EnemyShoot>().Shoot();
		
		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		FireSound();
		GetComponentInChildren<EnemyShoot>().Shoot();
		
		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		FireSound();
		GetComponentInChildren<EnemyShoot>().Shoot();
		
		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		FireSound();
		GetComponentInChildren<EnemyShoot>().Shoot();
		
		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		FireSound();
		GetComponentInChildren<EnemyShoot>().Shoot();
		
		HUD._instance.HurtPlayer(GameManager.PlayerHurtValueForEnemies);
		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("reload");
		yield return new WaitForSeconds(4);
		// Started by name, so StopCoroutine("StartShooting") elsewhere still ends the loop.
		StartCoroutine("StartShooting");
	}
}
