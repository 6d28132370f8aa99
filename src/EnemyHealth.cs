/*
 * Keeps a GUITexture over a target. Start rescales its pixel inset from a 1280 by 800 layout to
 * the real screen, and Update places it at the target's viewport point in the camera tagged
 * HealthCamera.
 */
using UnityEngine;

public class EnemyHealth : MonoBehaviour
{
	public Transform target;
	Vector3 wantedPos;

	public float ScreenWidth = 1280f;
	public float ScreenHeight = 800f;
	float DivideX, DivideY, DivideWidth, DivideHeight;
	
	// Use this for initialization
	void Start ()
	{
		SetUIResolution ();
	}

	// Update is called once per frame
	void Update ()
	{
		if (target) {
			wantedPos =  GameObject.FindWithTag("HealthCamera").GetComponent<Camera>().WorldToViewportPoint(target.position);
			transform.position = wantedPos;
		}
	
	}

	void SetUIResolution ()
	{
		DivideX = ScreenWidth / GetComponent<GUITexture>().pixelInset.x;
		DivideY = ScreenHeight / GetComponent<GUITexture>().pixelInset.y;
		DivideWidth = ScreenWidth / GetComponent<GUITexture>().pixelInset.width;
		DivideHeight = ScreenHeight / GetComponent<GUITexture>().pixelInset.height;

		// Each inset value keeps its share of the layout screen. An x of 64 gives 1280/64 = 20, so
		// on a 1920-wide screen x becomes 96.
		GetComponent<GUITexture>().pixelInset = new Rect (Screen.width / DivideX, Screen.height / DivideY, Screen.width / DivideWidth, Screen.height / DivideHeight);

		
	}
	
	
}
