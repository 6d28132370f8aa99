/*
 * Opens and closes the in-game pause page, freezing time and disabling the helicopter's
 * RotationController and the HUD while paused.
 */
using UnityEngine;

public class Pause : MonoBehaviour {
	public GameObject pausePage;
	// Use this for initialization
	void Start () {
		pausePage.SetActive (false);
	}
	public void PauseGame(){
		
		GameManager._instance.mainHelicopter.GetComponentInChildren<RotationController>().enabled=false;
		GameManager._instance._hud.SetActive(false);
		pausePage.SetActive (true);
		Time.timeScale = 0;
	}
	public void LoadHome(){
		// Time scale is global and survives scene loads, so it is reset to 1 before going to the
		// Loading scene with Loading.nextlevel set.
		Time.timeScale = 1;
		Loading.nextlevel="Menu";
		Application.LoadLevel("Loading");
	}
	public void LoadLoadedLevel(){
		Time.timeScale=1;
		print("l level name "+Application.loadedLevelName);
		Loading.nextlevel=Application.loadedLevelName;
		Application.LoadLevel("Loading");

	}
	public void ClosePause(){
		Time.timeScale = 1;
		pausePage.SetActive (false);
		GameManager._instance._hud.SetActive (true);
		GameManager._instance._hud.GetComponent<HUD> ().bloodSplatter.GetComponent<UnityEngine.UI.Image> ().CrossFadeAlpha (0, 0.01f, false);
		GameManager._instance.mainHelicopter.GetComponentInChildren<RotationController>().enabled=true;
	}
}
