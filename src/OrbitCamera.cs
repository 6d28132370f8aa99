/*
 * Orbits a third-person camera around the object named "Local Player", which is looked up each
 * frame until it exists. Mouse input builds yaw and pitch, and this transform is placed at the
 * rotated offset above the target. The target is turned to the same yaw, and _camera is pulled in
 * to the first obstacle between the target and this transform. OnGUI draws a centred crosshair.
 */
using UnityEngine;

public class OrbitCamera : MonoBehaviour {
	/// <summary>
	/// for letting camera to control
	/// </summary>
	public bool canControl = true;

	private Transform target;
	public Transform _camera;
	public Texture center;
	public Vector3 rotOffset;
	public Vector3 rayOffset;
	public float camY;

	public float centerSize;
	public LayerMask checkMack;

	public float xSpeed = 120.0f;
	public float ySpeed = 120.0f;
	
	public float yMinLimit = -20f;
	public float yMaxLimit = 80f;
	
	[HideInInspector]
	public float x = 0.0f;
	[HideInInspector]
	public float y = 0.0f;

	// Use this for initialization
	void Start () 
	{
		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;
	}
	void Update () {
		if (!canControl) {
			return;
		}
		if(!target && GameObject.Find ("Local Player")) {
			target = GameObject.Find ("Local Player").transform;
		}
		if(target) {
			x += Input.GetAxis("Mouse X") * xSpeed;
			y -= Input.GetAxis("Mouse Y") * ySpeed;
			
			y = ClampAngle(y, yMinLimit, yMaxLimit);
			Quaternion rotation = Quaternion.Euler(y, x, 0);
			Vector3 position = rotation * rotOffset + target.position;
			transform.rotation = rotation;
			transform.position = position + new Vector3(0, camY,0);
			target.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0); 
			
			RaycastHit hit;
			if (Physics.Linecast (target.position+ rayOffset, transform.position, out hit,checkMack)) {
				_camera.position = hit.point;
			} else {
				_camera.position = transform.position;
			}
		}
	}
	void OnPauseStateChange(bool state){
		canControl = !state;
	}
	/// <summary>
	/// crosshair texture
	/// </summary>
	void OnGUI () {
		GUI.DrawTexture(new Rect(Screen.width / 2 - (centerSize * 0.5f), Screen.height / 2 - (centerSize * 0.5f), centerSize, centerSize), center);
	}
	/// <summary>
	/// Wraps the angle by at most one turn, then clamps it. With limits of -20 and 80, 370 becomes
	/// 10 and stays, while -400 becomes -40 and clamps to -20.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max) {
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;
		return Mathf.Clamp (angle, min, max);
	}
}
