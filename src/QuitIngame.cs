/*
 * Toggles an in-game quit page on Escape or through CheckQuit. Showing it freezes time and
 * disables the helicopter's RotationController, and hiding it restores both.
 */
using UnityEngine;

public class QuitIngame : MonoBehaviour {
	public bool quitIsShowing;
	public GameObject quitPage;
	// Use this for initialization
	void Start () {
		Invoke ("HidePage", 0.1f);
	}
	
	// Update is called once per frame
	void Update () {
		Navigate ();
	}
	void Navigate(){

		if (Input.GetKeyDown (KeyCode.Escape)) {
			CheckQuit();
		}
	}
	public void CheckQuit(){
		if(!quitIsShowing){
			ShowPage();
		}
		else if(quitIsShowing){
			HidePage();
		}
	}
	public void ShowPage(){
		
		GameManager._instance.mainHelicopter.GetComponentInChildren<RotationController>().enabled=false;
		Time.timeScale=0;
		quitPage.SetActive (true);
		quitIsShowing = true;
	}
	public void HidePage(){
		Time.timeScale = 1;
		quitPage.SetActive (false);
		quitIsShowing = false;
		GameManager._instance.mainHelicopter.GetComponentInChildren<RotationController>().enabled=true;
	}
	/// <summary>
	/// Leaves for the menu through the Loading scene, resetting time scale first because it
	/// persists across loads.
	/// </summary>
	public void QuitApp(){
		Time.timeScale = 1;
		Loading.nextlevel="Menu";
		Application.LoadLevel("Loading");
	}
}
