/*
 * Moves this train toward a target. When enemy counts reach each area's target, it stops the
 * train, tweens the helicopter to the next position and then activates that area's enemies. The
 * static enemyCount is shared and reset for each area. currentArea is 1-based, so allTargetList
 * and allPositionsList are read at currentArea - 1, while allEnemies is read at currentArea.
 */
using UnityEngine;

public class TrainMovement : MonoBehaviour
{
	public Transform target;
	public float speed;
	public float reachTime;

	public GameObject Helicopter;
	public GameObject jeep;
	public static int enemyCount;
	public int[] allTargetList;
	public Transform[] allPositionsList;
	public GameObject[] allEnemies;
	public int currentArea;
	public float smoothPosition, smoothRotation;
	// Use this for initialization
	void Start ()
	{
		speed = 0;
		// The train stays still at speed 0 until ActivateTrain sets speed to 10 after reachTime
		// seconds.
		Invoke ("ActivateTrain", reachTime);
		enemyCount = 0;
		currentArea = 1;
	}

	void ActivateTrain ()
	{
		GameManager.sendAlert = true;                   //---------------------------battle alert on
		speed = 10;
		Helicopter.transform.parent = gameObject.transform;
		if (Helicopter.GetComponent<iTween> () != null) {
			Helicopter.GetComponent<iTween> ().enabled = false;
		}

	}

	void ActivateArea ()
	{
		allEnemies [currentArea].SetActive (true);
		GetComponent<TrainMovement> ().enabled = true;
		currentArea++;
		GameManager.sendAlert = true;                   //---------------------------battle alert on
	}

	public void CheckTargets ()
	{

		// Example: with currentArea 1 and allTargetList[0] at 5, the check passes once enemyCount
		// reaches 5. This component is disabled and the helicopter is sent to allPositionsList[0].
		// After smoothPosition - 3 seconds, ActivateArea turns on allEnemies[1] and sets
		// currentArea to 2.
		if (enemyCount >= allTargetList [currentArea - 1] && currentArea < allEnemies.Length) {
			Invoke ("ActivateArea", smoothPosition - 3);
			GetComponent<TrainMovement> ().enabled = false;

			iTween.MoveTo (Helicopter.gameObject, iTween.Hash ("x", allPositionsList [currentArea - 1].transform.position.x, "y", allPositionsList [currentArea - 1].transform.position.y, "z", allPositionsList [currentArea - 1].transform.position.z, "time", smoothPosition, "delay", 0, "easetype", "linear"));
			iTween.RotateTo (Helicopter.gameObject, iTween.Hash ("x", allPositionsList [currentArea - 1].transform.eulerAngles.x, "y", allPositionsList [currentArea - 1].transform.eulerAngles.y, "z", allPositionsList [currentArea - 1].transform.eulerAngles.z, "time", smoothRotation, "delay", 0, "easetype", "linear"));
			print ("++++++++current area is  " + currentArea);
			enemyCount = 0;
		}

		// ActivateArea runs later, so the call that triggers it still sees area 1; the jeep
		// appears on the first check after area 2 starts.
		if (currentArea == 2) {
			jeep.SetActive (true);
		}

		print ("current target is " + allTargetList [currentArea - 1]);
		print ("ememy count is " + enemyCount);
	}

	void Update ()
	{
		var distance = speed * Time.deltaTime;

		transform.position = Vector3.MoveTowards (transform.position, target.position, distance);

	
		var getDistance = Vector3.Distance (target.position, transform.position);

		if ((getDistance <= 0) && (speed > 0)) {
			speed = speed - 20;
		}



	}
}
