/*
 * Rescales each child GUITexture's pixel inset once at Start, from a 1280×800 reference layout to
 * the actual screen size.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenResolution : MonoBehaviour {

	private float DivideX, DivideY, DivideWidth, DivideHeight;
	public float ScreenWidth = 1280,ScreenHeight= 800;
	public GUITexture[] allTextures;
	// Use this for initialization
	void Start () {

		allTextures = transform.GetComponentsInChildren<GUITexture> ();

		SetUIResolution ();
	}
	private void SetUIResolution(){
		foreach(GUITexture guiCombined in allTextures){
			// Each field keeps its share of the reference size: an x of 640 gives DivideX 2, so on
			// a 1920-wide screen x becomes 960.
			DivideX = ScreenWidth / guiCombined.pixelInset.x;
			DivideY = ScreenHeight / guiCombined.pixelInset.y;
			DivideWidth = ScreenWidth / guiCombined.pixelInset.width;
			DivideHeight = ScreenHeight / guiCombined.pixelInset.height;
			guiCombined.pixelInset = new Rect (Screen.width / DivideX, Screen.height / DivideY, Screen.width / DivideWidth, Screen.height / DivideHeight);
		}
	}
}
