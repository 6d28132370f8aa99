using UnityEngine;

/// <summary>
/// First-person motor: Aim turns the body's yaw and the camera's pitch, Move walks along the
/// body's axes, Jump lifts the body and lets it fall back to where it stood.
/// </summary>
public class FPSController : MonoBehaviour {

	public Transform cameraPivot;
	public float aimSpeed = 1f;
	public float moveSpeed = 5f;
	public float jumpSpeed = 6f;
	public float gravity = 20f;
	float verticalSpeed;
	float groundY;
	bool jumping;

	public void Aim (Vector2 delta) {
		transform.Rotate (0f, delta.x * aimSpeed, 0f);
		cameraPivot.localEulerAngles = new Vector3 (cameraPivot.localEulerAngles.x - delta.y * aimSpeed, 0f, 0f);
	}

	public void Move (Vector3 direction) {
		transform.position += (transform.right * direction.x + transform.forward * direction.z) * moveSpeed * Time.deltaTime;
	}

	public void Jump (bool jump) {
		if (!jumping) {
			if (!jump) {
				return;
			}
			jumping = true;
			groundY = transform.position.y;
			verticalSpeed = jumpSpeed;
		}
		verticalSpeed -= gravity * Time.deltaTime;
		Vector3 p = transform.position;
		p.y += verticalSpeed * Time.deltaTime;
		if (p.y <= groundY) {
			p.y = groundY;
			jumping = false;
		}
		transform.position = p;
	}
}
