/*
 * Spins the object about its own axes at set degrees per second.
 */
using UnityEngine;

public class ObjectRotateTo : MonoBehaviour {

	public float xSpeed, ySpeed, zSpeed;
	void Update () {
	

		transform.Rotate (xSpeed*Time.deltaTime ,  ySpeed*Time.deltaTime,  zSpeed*Time.deltaTime, Space.Self);
	}
}
