/*
 * Drives one enemy through a patrol, an alert run to cover, timed shooting cycles and a walk along
 * per-area waypoint paths to the next hiding spot. Update treats the flag fields as a state
 * machine. The walk flags alternate between target1 and target2, with idle coroutines in between.
 * The static GameManager.sendAlert switches the enemy to running toward runningTarget, and
 * arriving there starts StartShooting. StartShooting ends by setting isChanging, after which
 * walk() follows the active area's waypoint list and, at its end, tweens to that area's tween
 * object and shoots again.
 */
using UnityEngine;
using System.Collections;

public class EnemyHiding : MonoBehaviour
{
	public Transform Myself;
	public Transform target1;
	public Transform target2;
	public Transform runningTarget;
		/// <summary>
		/// Base speed in units per second for the patrol; running and waypoint walking both use
		/// three times this value.
		/// </summary>
		public float speed;
	public float rotationSpeed;
	/// <summary>
	/// Local yaw in degrees to face once hidden; the shooting check compares it with
	/// localEulerAngles.y, which lies in 0 to 360.
	/// </summary>
	public float yRot;
	/// <summary>
	/// Shared by the patrol and the run, and only updated by a moving branch, so it keeps its last
	/// value (0 after an arrival) until another branch measures again.
	/// </summary>
	private float distance;
	private bool isAlert;
	private bool isReached;
	public int area;
	public int currentWayPoint;
	/// <summary>
	/// Null means Update should load the entry at currentWayPoint of the active area's list before
	/// calling walk().
	/// </summary>
	private Transform targetWayPoint;
	public Transform [] wayPointList;
	public GameObject area1TweenObj;
	public Transform [] wayPointListArea2;
	public GameObject area2TweenObj;
	public Transform [] wayPointListArea3;
	public GameObject area3TweenObj;
	public int totalAreas;
	private bool isRunning;
	/// <summary>
	/// True from the end of a shooting cycle until the active area's path ends.
	/// </summary>
	private bool isChanging;
	private bool isWalkingLeft;
	private bool isWalkingRight;
	float shootStartTime;
	
	// Use this for initialization
	void Start () {
		if(Myself == null)
		{
			Myself = gameObject.transform;
		}
		isWalkingLeft = false;
		isWalkingRight = true;
		isAlert = false;
		shootStartTime = 2.5f;
		isRunning = false;
		isReached = false;
		area = 1;
	}
	
	// Update is called once per frame
	void Update () {
		if(isWalkingLeft)
		{
			// Distance is measured before the move, so arrival is seen one frame late: the frame
			// that lands on target1 still stores the old gap, and only the next frame reads 0.
			// MoveTowards lands exactly on its target, which makes the exact comparison with 0
			// reachable.
			distance= Vector3.Distance (transform.position, target1.position);
			
			transform.position = Vector3.MoveTowards(transform.position,target1.position, (speed * 1) * Time.deltaTime);
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(target1.eulerAngles.x,target1.eulerAngles.y,target1.eulerAngles.z ), Time.deltaTime * rotationSpeed);
		}
		
		if(distance == 0 && isWalkingLeft)
		{
			isWalkingLeft = false;
			// idleAnimationsLeft turns isWalkingRight on after 5 seconds, so the patrol keeps
			// alternating.
			StartCoroutine ("idleAnimationsLeft");	
		}
		if(isWalkingRight)
		{
			distance= Vector3.Distance (transform.position, target2.position);
			
			transform.position = Vector3.MoveTowards(transform.position,target2.position, (speed * 1) * Time.deltaTime);
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(target2.eulerAngles.x,target2.eulerAngles.y,
																					  target2.eulerAngles.z ), Time.deltaTime * rotationSpeed);
		}
		
		if(distance == 0 && isWalkingRight)
		{
			StartCoroutine ("idleAnimationsRight");
			isWalkingRight = false;
				
		}
		
		// While hidden and not patrolling, keeps easing the local yaw toward yRot, which the
		// shooting check below waits for.
		if(isWalkingLeft == false && isWalkingRight == false && isReached == true)
		{
			transform.localRotation = Quaternion.Lerp(transform.localRotation, Quaternion.Euler(transform.localEulerAngles.x,yRot,transform.localEulerAngles.z), Time.deltaTime * rotationSpeed * 3);
		}
		if(isRunning && isReached == false)
		{
			// Runs at three times speed and faces the direction of travel rather than the target's
			// rotation.
			distance= Vector3.Distance (transform.position, runningTarget.position);
			
			transform.position = Vector3.MoveTowards(transform.position,runningTarget.position, (speed * 3) * Time.deltaTime);
			Vector3 targetDir2 = runningTarget.position - transform.position;
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(targetDir2), Time.deltaTime * rotationSpeed * 3 );

		}
		// Stays true every frame after arrival, because isReached stops the running branch from
		// updating distance; the body repeats until the yaw window below is met.
		if(distance == 0 && isRunning == true)
		{
			isReached = true;
			Myself.GetComponent<Animator>().SetTrigger("shootIdle");

			GetComponent<BodyRotateSegmentEnemy>().enabled = true;
			// Shooting starts only when yaw is within one degree at or below yRot: with yRot 90,
			// 89.5 passes and 90.3 does not.
			if(transform.localEulerAngles.y <= yRot )
			{
				
				if(transform.localEulerAngles.y >= yRot- 1)
				{
					isRunning = false;
					StartCoroutine("StartShooting");
				}
			}
		}
		// sendAlert is static, so one alert reaches every enemy; isAlert makes each enemy react
		// only once.
		if(GameManager.sendAlert == true && isAlert == false)
		{
			
			isAlert = true;
			isWalkingLeft = false;
			isWalkingRight = false;
			// Runs only on the alert frame, so this Lerp turns the enemy by a single step.
			transform.localRotation = Quaternion.Lerp(transform.localRotation, Quaternion.Euler(transform.localEulerAngles.x,yRot,transform.localEulerAngles.z), Time.deltaTime * speed );
			// Stopped by name because they were started by name; this keeps a pending idle from
			// turning a walk flag back on during the run.
			StopCoroutine ("idleAnimationsLeft");
			StopCoroutine("idleAnimationsRight");
			isRunning = true;
			Myself.GetComponent<Animator>().SetTrigger("run");
			GetComponent<BodyRotateSegmentEnemy>().enabled = true;
		}
		// The three checks are separate ifs, so when walk() advances area inside one, the next
		// check can run in the same frame, load the new area's first waypoint and call walk()
		// again.
		if(isChanging == true)
		{
			if(currentWayPoint < wayPointList.Length && area == 1)
			{
				if(targetWayPoint == null)
				{
					targetWayPoint = wayPointList[currentWayPoint];
				}
				walk();
			}
			if(currentWayPoint < wayPointListArea2.Length && area == 2)
			{
				if(targetWayPoint == null )
				{
					targetWayPoint = wayPointListArea2[currentWayPoint];
				}
				walk();
			}
			if(currentWayPoint < wayPointListArea3.Length && area == 3)
			{
				if(targetWayPoint == null)
				{
					targetWayPoint = wayPointListArea3[currentWayPoint];
				}
				walk();
			}
		}
	}
	/// <summary>
	/// Moves one frame toward targetWayPoint at three times speed, turning forward by at most
	/// rotationSpeed radians per second. On arrival the active area's branch either loads the next
	/// point or, past the last one, advances area, tweens over one second to that area's tween
	/// object, clears isChanging and restarts StartShooting.
	/// </summary>
	void walk()
	{
		
		transform.forward = Vector3.RotateTowards(transform.forward, targetWayPoint.position - transform.position, rotationSpeed
			* Time.deltaTime, 0.1f);
		transform.position = Vector3.MoveTowards(transform.position, targetWayPoint.position, 3 * speed * Time.deltaTime);
		
		// Unity's Vector3 equality is approximate, and MoveTowards lands exactly on the target
		// anyway.
		if(transform.position == targetWayPoint.position)
		{
			currentWayPoint ++;
			
			// Only the block whose area matches acts; area ++ inside a block means later blocks in
			// the same call see the new area, but with currentWayPoint reset to 0 their end checks
			// fail unless a list is empty. targetWayPoint is cleared with it, so the next area's
			// first point is filled in.
			if(currentWayPoint < wayPointList.Length && area == 1 && isChanging == true)
			{
				targetWayPoint = wayPointList[currentWayPoint];	
			}
			
			
			if(currentWayPoint == wayPointList.Length && area == 1 && isChanging == true)
			{
				print("now in area "+ area);
				area ++;
				print("changed to  area "+ area);
				currentWayPoint = 0;
				targetWayPoint = null;
				
				iTween.MoveTo(gameObject, iTween.Hash("x", area1TweenObj.transform.position.x, "y",  area1TweenObj.transform.position.y, "z",  area1TweenObj.transform.position.z, "time", 1, "delay", 0, "easetype", "easeOutExpo"));
				iTween.RotateTo(gameObject, iTween.Hash("x", area1TweenObj.transform.eulerAngles.x, "y",  area1TweenObj.transform.eulerAngles.y, "z",  area1TweenObj.transform.eulerAngles.z, "time", 1, "delay", 0, "easetype", "easeOutExpo"));
				
				isReached = true;
				Myself.GetComponent<Animator>().SetTrigger("shootIdle");
				
				GetComponent<BodyRotateSegmentEnemy>().enabled = true;
				isChanging = false;
				StopCoroutine("StartShooting");
				StartCoroutine("StartShooting");
				print("reached and shooting");
			}
			
			if(currentWayPoint < wayPointListArea2.Length && area == 2 && isChanging == true )
			{
				
				targetWayPoint = wayPointListArea2[currentWayPoint];
			}
			// Unlike the area 1 branch, this one leaves isReached false, so the yaw easing in
			// Update does not run after this tween.
			if(currentWayPoint == wayPointListArea2.Length && area == 2 && isChanging == true )
			{
				print("now in area "+ area);
				area ++;
				print("changed to  area "+ area);
				currentWayPoint = 0;
				targetWayPoint = null;
				iTween.MoveTo(gameObject, iTween.Hash("x", area2TweenObj.transform.position.x, "y",  area2TweenObj.transform.position.y, "z",  area2TweenObj.transform.position.z, "time", 1, "delay", 0, "easetype", "easeOutExpo"));
				iTween.RotateTo(gameObject, iTween.Hash("x", area2TweenObj.transform.eulerAngles.x, "y",  area2TweenObj.transform.eulerAngles.y, "z",  area2TweenObj.transform.eulerAngles.z, "time", 1, "delay", 0, "easetype", "easeOutExpo"));
				
				
				
				Myself.GetComponent<Animator>().SetTrigger("shootIdle");
				
				GetComponent<BodyRotateSegmentEnemy>().enabled = true;
				isChanging = false;
				StopCoroutine("StartShooting");
				StartCoroutine("StartShooting");
			}
			
			if(currentWayPoint < wayPointListArea3.Length && area == 3 && isChanging == true)
			{
				targetWayPoint = wayPointListArea3[currentWayPoint];
			}
			// Needs totalAreas above 2. With totalAreas 3, area goes from 3 to 4, and 4 >= 3 wraps
			// it back to 1, so the next path is area 1's list.
			if(currentWayPoint == wayPointListArea3.Length && area == 3 && totalAreas > 2 && isChanging == true)
			{
				
				print("now in area "+ area);
				area ++;
				if(area >= totalAreas)
				{
					area = 1;
				}
				print("changed to  area "+ area);
				currentWayPoint = 0;
				targetWayPoint = null;
				iTween.MoveTo(gameObject, iTween.Hash("x", area3TweenObj.transform.position.x, "y",  area3TweenObj.transform.position.y, "z",  area3TweenObj.transform.position.z, "time", 1, "delay", 0, "easetype", "easeOutExpo"));
				iTween.RotateTo(gameObject, iTween.Hash("x", area3TweenObj.transform.eulerAngles.x, "y",  area3TweenObj.transform.eulerAngles.y, "z",  area3TweenObj.transform.eulerAngles.z, "time", 1, "delay", 0, "easetype", "easeOutExpo"));
				
				Myself.GetComponent<Animator>().SetTrigger("shootIdle");
				
				GetComponent<BodyRotateSegmentEnemy>().enabled = true;
				isChanging = false;
				StopCoroutine("StartShooting");
				StartCoroutine("StartShooting");
				print("reached and shooting");
			}
		}
	}
	/// <summary>
	/// Switches to idle, waits 5 seconds, then resumes walking toward target2.
	/// </summary>
	IEnumerator idleAnimationsLeft()
	{
		yield return new WaitForSeconds(0);
		Myself.GetComponent<Animator>().SetTrigger("idle");
		
		yield return new WaitForSeconds(5);
		isWalkingRight = true;
		Myself.GetComponent<Animator>().SetTrigger("walk");
		
	}
	/// <summary>
	/// Mirror of idleAnimationsLeft: after 5 seconds it resumes walking toward target1.
	/// </summary>
	IEnumerator idleAnimationsRight()
	{
		yield return new WaitForSeconds(0);
		Myself.GetComponent<Animator>().SetTrigger("idle");
		
		yield return new WaitForSeconds(5);
		isWalkingLeft = true;
		Myself.GetComponent<Animator>().SetTrigger("walk");
		
	}
	/// <summary>
	/// One cover cycle: after shootStartTime come six shots 0.2 s apart and one HurtPlayer call,
	/// then 5 s hidden, six more shots and a second HurtPlayer, then a reload and the handover to
	/// the waypoint walk. With a delay of 2.5, the first hurt lands at 3.5 s, the second volley
	/// runs from 8.7 to 9.7 s, and isChanging turns on at 9.9 s.
	/// </summary>
	IEnumerator StartShooting()
	{
		
		yield return new WaitForSeconds(shootStartTime);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		GetComponentInChildren<EnemyShoot>().Shoot();
		// PlayerPrefs.GetInt returns 0 for a missing key, so the sound plays unless soundKey holds
		// another value.
		if(PlayerPrefs.GetInt("soundKey") == 0)
		{
			GameObject.Find ("enemyFire1").GetComponent<AudioSource>().Play ();
		}

		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		GetComponentInChildren<EnemyShoot>().Shoot();
		if(PlayerPrefs.GetInt("soundKey") == 0)
		{
			GameObject.Find ("enemyFire1").GetComponent<AudioSource>().Play ();
		}

		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		GetComponentInChildren<EnemyShoot>().Shoot();
		if(PlayerPrefs.GetInt("soundKey") == 0)
		{
			GameObject.Find ("enemyFire1").GetComponent<AudioSource>().Play ();
		}

		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		GetComponentInChildren<EnemyShoot>().Shoot();
		if(PlayerPrefs.GetInt("soundKey") == 0)
		{
			GameObject.Find ("enemyFire1").GetComponent<AudioSource>().Play ();
		}

		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		GetComponentInChildren<EnemyShoot>().Shoot();
		if(PlayerPrefs.GetInt("soundKey") == 0)
		{
			GameObject.Find ("enemyFire1").GetComponent<AudioSource>().Play ();
		}
		
		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		GetComponentInChildren<EnemyShoot>().Shoot();
		if(PlayerPrefs.GetInt("soundKey") == 0)
		{
			GameObject.Find ("enemyFire1").GetComponent<AudioSource>().Play ();
		}
		
		// Damage is applied once per volley, not once per shot.
		HUD._instance.HurtPlayer(GameManager.PlayerHurtValueForEnemies);
		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("hide");
		
		yield return new WaitForSeconds(5);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		GetComponentInChildren<EnemyShoot>().Shoot();
		if(PlayerPrefs.GetInt("soundKey") == 0)
		{
			GameObject.Find ("enemyFire1").GetComponent<AudioSource>().Play ();
		}

		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		GetComponentInChildren<EnemyShoot>().Shoot();
		if(PlayerPrefs.GetInt("soundKey") == 0)
		{
			GameObject.Find ("enemyFire1").GetComponent<AudioSource>().Play ();
		}

		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		GetComponentInChildren<EnemyShoot>().Shoot();
		if(PlayerPrefs.GetInt("soundKey") == 0)
		{
			GameObject.Find ("enemyFire1").GetComponent<AudioSource>().Play ();
		}

		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		GetComponentInChildren<EnemyShoot>().Shoot();
		if(PlayerPrefs.GetInt("soundKey") == 0)
		{
			GameObject.Find ("enemyFire1").GetComponent<AudioSource>().Play ();
		}

		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		GetComponentInChildren<EnemyShoot>().Shoot();
		if(PlayerPrefs.GetInt("soundKey") == 0)
		{
			GameObject.Find ("enemyFire1").GetComponent<AudioSource>().Play ();
		}

		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("shoot");
		GetComponentInChildren<EnemyShoot>().Shoot();
		if(PlayerPrefs.GetInt("soundKey") == 0)
		{
			GameObject.Find ("enemyFire1").GetComponent<AudioSource>().Play ();
		}
		
		HUD._instance.HurtPlayer(GameManager.PlayerHurtValueForEnemies);
		yield return new WaitForSeconds(0.2f);	
		Myself.GetComponent<Animator>().SetTrigger("reload");
		StopCoroutine ("StartShooting");
		// Hands control to the waypoint branch in Update; clearing isReached stops the yaw easing
		// while walking.
		isChanging = true;
		Myself.GetComponent<Animator>().SetTrigger("run");
		
		
		isReached = false;

	}
	
	/// <summary>
	/// Resets the delay and restarts the cycle from the top. It skips only when isRunning and
	/// isChanging are both true; isRunning is already false during the waypoint walk, so a hit then
	/// also restarts shooting mid-walk. The active check is needed because Unity cannot start a
	/// coroutine on an inactive object.
	/// </summary>
	public void HurtAndShootAgain()
	{
		shootStartTime = 2.5f;
		if(isRunning == false || isChanging == false)
		{
			Myself.GetComponent<Animator>().SetTrigger("hurt");
			StopCoroutine("StartShooting");
			if(gameObject.activeInHierarchy)
			{
				StartCoroutine("StartShooting");
			}
		}
		
	}
}
