/*
 * Moves the object around wayPointList in a loop, turning its forward toward the current waypoint
 * and moving at speed units per second until it lands on it.
 */
using UnityEngine;
public class SpeedBoats : MonoBehaviour {
	public float speed = 4f;
	public float rotationSpeed = 10f;
	public Transform[] wayPointList;
	public int currentWayPoint;
	Transform targetWayPoint;
	Vector3 targetRotation;
	// Use this for initialization
	void Start () {

	}

	
	// Update is called once per frame
	void Update () {
		
		if (targetWayPoint==null) {
			targetWayPoint=wayPointList[currentWayPoint];
		}
		
		walk();
	}
	void walk(){
		targetRotation = new Vector3 (targetWayPoint.position.x, targetWayPoint.position.y, targetWayPoint.position.z);

		transform.forward = Vector3.RotateTowards(transform.forward, targetWayPoint.position - transform.position, rotationSpeed * Time.deltaTime, 0.1f);

		transform.position = Vector3.MoveTowards(transform.position, targetWayPoint.position, speed * Time.deltaTime);
		// MoveTowards lands exactly on the target once it is within one step, so this test is met.
		// With three waypoints the index goes 0, 1, 2 and then wraps back to 0.
		if (transform.position == targetWayPoint.position) {
			currentWayPoint++;
			if (currentWayPoint >= wayPointList.Length) {
				currentWayPoint=0;
			}
			if(currentWayPoint<wayPointList.Length)
			{
				targetWayPoint=wayPointList[currentWayPoint];
			}

		}
	}
}
