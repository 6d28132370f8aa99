using UnityEngine;

public class DestroyObjectInTime : MonoBehaviour {
public float time;

// Use this for initialization
void Start () {
	// Destroys this object after time seconds; with 0 it is removed at the end of the frame.
	Destroy(gameObject,time);
}


	
}
