using UnityEngine;

/// <summary>
/// A screen area that reads the touches inside it; where asked, the mouse counts too.
/// </summary>
public class TouchScreenVal {

	Rect area;

	public TouchScreenVal (Rect area) {
		this.area = area;
	}

	public bool OnTouchPress () {
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began && area.Contains (touch.position)) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// A touch's offset from the area's centre, normalised.
	/// </summary>
	public Vector2 OnTouchDirection (bool useMouse) {
		foreach (Touch touch in Input.touches) {
			if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled && area.Contains (touch.position)) {
				return (touch.position - area.center).normalized;
			}
		}
		if (useMouse && Input.GetMouseButtonDown (0) && area.Contains (Input.mousePosition)) {
			return ((Vector2)Input.mousePosition - area.center).normalized;
		}
		return Vector2.zero;
	}

	/// <summary>
	/// A moving touch's delta in pixels or, where asked, the mouse axes.
	/// </summary>
	public Vector2 OnDragDirection (bool useMouse) {
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Moved && area.Contains (touch.position)) {
				return touch.deltaPosition;
			}
		}
		if (useMouse) {
			return new Vector2 (Input.GetAxis ("Mouse X"), Input.GetAxis ("Mouse Y"));
		}
		return Vector2.zero;
	}
}
