/*
 * Runs the level-failed screen. Start counts the failure in a static counter that survives scene
 * loads, slides the buttons in, picks a random message and schedules the ad hook. When Next is
 * pressed after two or more failures, OnNext may show an upgrade-help panel instead of retrying,
 * and it resets the counter when it does; otherwise it reloads the current level through the
 * Loading scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelFailed : MonoBehaviour {
	
	public GameObject homeBtn;
	public GameObject retryBtn;
	public GameObject mgBtn;
	
	public Text levelFailedTxt;
	public Text levelFailedTxt1;
	public Text levelFailedTxt2;
	public Text levelFailedTxt3;
	public Text upgradeTxt;
	
	public GameObject lfOjects;
	public GameObject upgradeHelpObjects;
	
	/// <summary>
	/// This field is static, so it keeps counting across scene reloads while the app runs. OnNext
	/// resets it.
	/// </summary>
	public static int failCount;
	
	void Start() {
		failCount++;
		print("fail count " + failCount);
		
		iTween.MoveFrom(homeBtn, iTween.Hash("y", -70, "time", 0.8, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveFrom(retryBtn, iTween.Hash("y", -70, "time", 0.8, "delay", 0.1, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveFrom(mgBtn, iTween.Hash("y", -70, "time", 0.8, "delay", 0.2, "easetype", iTween.EaseType.easeOutExpo));
		print("started");	
		Invoke("ShowAd", 0.85f);
		DisplayLevelFailedText();
		
		if(failCount >= 2){
			print("DONE");
		}
	}
	
	void ShowAd(){
		if(gameConfigs.mee!= null)
		{gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page,2);
		
		PlusButtonsAPIExample.mee.HideButtons();
		}
	}
	
	void DisplayLevelFailedText(){
		
		// Random.Range with int bounds leaves out the upper bound, so this gives 0 to 3, and 3
		// falls to the default case.
		failedTextNum = Random.Range(0, 4);
		
		switch(failedTextNum){

		case 0 : levelFailedTxt.text = "Battle Lost!";
				levelFailedTxt2.text = "Failing is simply the opportunity!\nto begin again."; break;
				
		case 1 : levelFailedTxt.text = "Battle Lost!";
				levelFailedTxt1.text = "\nNever Give Up, Try Again!"; break;
				
		case 2 : 
				levelFailedTxt3.text = "Never Give Up, Try Again!"; break;
				
		default : levelFailedTxt.text = "Battle Lost! "; 
				 levelFailedTxt2.text = "Failing is simply the opportunity!\nto begin again."; break;

		}
		
	}
	
	public void OnNext(){
		// The first check wins. With gun 1 still locked, the share-to-unlock message shows on any
		// level. From level 4 on, any of guns 2 to 5 still locked shows a random upgrade tip.
		// Either branch sets failCount to 0, so two more failures are needed before the panel
		// appears again.
		if(PlayerPrefs.GetString("gunUnlocked1") != "unlocked" && failCount >= 2){
			upgradeHelpObjects.SetActive(true);
			print(failCount);
			lfOjects.SetActive(false);
			iTween.MoveFrom(upgradeHelpObjects, iTween.Hash("y", 500, "time", 0.8, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
			failCount=0;
			upgradeTxt.text = "Share and unlock the weapon \nto clear the level.";
		}
		else if(failCount >= 2 && LevelSelection.selectedLevel >= 4){
			if(PlayerPrefs.GetString("gunUnlocked2") != "unlocked" || PlayerPrefs.GetString("gunUnlocked3") != "unlocked" || PlayerPrefs.GetString("gunUnlocked4") != "unlocked" || PlayerPrefs.GetString("gunUnlocked5") != "unlocked"){
				failCount = 0;
				lfOjects.SetActive(false);
				upgradeHelpObjects.SetActive(true);
				iTween.MoveFrom(upgradeHelpObjects, iTween.Hash("y", 500, "time", 0.8, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
				SwitchText();
			} else {
				LoadLoadedLevel();
			}
		} else {
			LoadLoadedLevel();
		}		
	}
	
	int randomNum;
	
	void SwitchText(){
		// Gives 0 to 5, and 0 gets the default text.
		randomNum = Random.Range(0, 6);	
		switch(randomNum){
			
		case 1 : upgradeTxt.text = "Upgrade your gun for higher \ndamage and accuracy."; break;
			
		case 2 : upgradeTxt.text = "Upgrade your gun \nto complete the level."; break;
			
		case 3 : upgradeTxt.text = "It's very difficult to clear the level \nuntil the gun upgrade."; break;
			
		case 4 : upgradeTxt.text = "Upgrade your gun for higher \ndamage and accuracy."; break;
			
		case 5 : upgradeTxt.text = "Upgrade your gun \nto clear the level faster."; break;
			
		default : upgradeTxt.text = "You need to upgrade your \ngun for accurate shots."; break;
			
		}
	}
	
	int failedTextNum;

	/// <summary>
	/// Builds the scene name from the selected level, for example Level7 for level 7, and passes it
	/// to the Loading scene, which loads it.
	/// </summary>
	public void LoadLoadedLevel(){
		Loading.nextlevel = "Level" + LevelSelection.selectedLevel;
		Application.LoadLevel("Loading");
		
	}
	
	public void LoadGunSelection() {
		Application.LoadLevel("GunSelection");
	}
	
	void OnLoadHome(){
		Application.LoadLevel("Menu");
	}
	
	public void LoadHome(){
		Invoke("OnLoadHome", 0.3f);
	}
	
	public void MoreGames(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
	
}
