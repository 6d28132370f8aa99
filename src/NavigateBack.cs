/*
 * Checks the Escape key every frame and picks a back action by scene name. On Menu it toggles the
 * quit page, from Store or Settings it returns to the stored scene, and from the selection and
 * result scenes it steps back one screen.
 */
using UnityEngine;

public class NavigateBack : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Navigate ();
	}
	void Navigate(){

		if (Input.GetKeyDown (KeyCode.Escape)) {
			print(Application.loadedLevelName);
			if(Application.loadedLevelName=="Menu"||Application.loadedLevelName=="menu"){
				FindObjectOfType<QuitPage>().CheckQuit();
				print("check");
			}
			
			if(Application.loadedLevelName=="Store"||Application.loadedLevelName=="Settings")
			{
				Application.LoadLevel(MainMenu.currentSceneLoaded);
			}
			if (Application.loadedLevelName=="LevelSelection") {
				// An open popup comes first: Escape closes the energy refill popup, or else claims
				// the tutorial reward, and only then leaves the scene.
				if(RefillEnergyPopUp.refillPopUpIsShowing)
				{
					RefillEnergyPopUp._instance.ClosePopUp();
				}
				else if(TutorialCompleteClaim.claimPopUpIshowing)
				{
					TutorialCompleteClaim._instance.ClaimReward();
				}
				else{
					Application.LoadLevel ("Menu");

				}
			}
			if (Application.loadedLevelName=="GunSelection") {
				if(RefillEnergyPopUp.refillPopUpIsShowing)
				{
					RefillEnergyPopUp._instance.ClosePopUp();
				}
				else if(TutorialCompleteClaim.claimPopUpIshowing)
				{
					TutorialCompleteClaim._instance.ClaimReward();
				}
				else{
					Application.LoadLevel ("LevelSelection");
					
				}
			}
			if(Application.loadedLevelName=="LevelCompleted"||Application.loadedLevelName=="LevelFailed"){

				Application.LoadLevel("LevelSelection");
			}
		}
	}
}
