/*
 * Turns the object about world axes from mouse movement, scaled by RotationSpeed and frame time.
 */
using UnityEngine;

public class ObjectRotateWithMouse : MonoBehaviour {

	public float RotationSpeed =5;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(Input.GetAxis("Mouse X") * RotationSpeed * Time.deltaTime,
		                 Input.GetAxis("Mouse Y") * RotationSpeed * Time.deltaTime,
		                 0, Space.World);
	}
}
