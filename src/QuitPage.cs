/*
 * Menu quit prompt toggled by CheckQuit, which NavigateBack calls on Escape. The page is hidden by
 * scaling it to zero rather than deactivating it, and QuitApp exits the application.
 */
using UnityEngine;

public class QuitPage : MonoBehaviour {

	public bool quitIsShowing;
	public GameObject quitPage;
	void Start () {
		quitIsShowing = false;
		HidePage ();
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
		
		quitPage.gameObject.transform.localScale = Vector3.one;
		quitIsShowing = true;
		print ("showing");
	}
	public void HidePage(){
		
		quitPage.gameObject.transform.localScale = Vector3.zero;
		quitIsShowing = false;
		print ("hiding");
	}
	public void QuitApp(){
		Application.Quit ();
	}
}
