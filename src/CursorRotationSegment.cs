/*
 * Each LateUpdate, after the frame's Update calls have moved the camera, copies the local rotation
 * of the parent of the object named Camera onto rotateSegment, so the segment turns with that
 * parent.
 */
using UnityEngine;

public class CursorRotationSegment : MonoBehaviour {
	public Transform rotateSegment;
	Camera cam;
	RotationController orbitCameraComponent ;
	// Use this for initialization
	void Start () {
		cam = GameObject.Find ("Camera").GetComponent<Camera>();
		
		orbitCameraComponent = cam.transform.parent.parent.GetComponent<RotationController> ();
	
	}
	
	void LateUpdate () {

		rotateSegment.transform.localEulerAngles=new Vector3(cam.transform.parent.transform.localEulerAngles.x,cam.transform.parent.transform.localEulerAngles.y,cam.transform.parent.transform.localEulerAngles.z);
	}

   




}
