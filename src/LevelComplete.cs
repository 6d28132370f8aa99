/*
 * Runs the level-complete screen. On Start it works out this level's coin reward and star count
 * from the GameManager and Timer statics, adds the reward to the saved total, keeps the best star
 * count per level in PlayerPrefs and animates the panel in. The ShowStar coroutine then reveals
 * the stars one by one, and the ad hook runs after a second. Next and Home wait 0.3 s through
 * Invoke, and Next may first send the player to a tutorial scene or to a rating popup instead of
 * level selection. Several methods are reached only by their names as strings through Invoke or
 * StartCoroutine, so renaming them breaks those calls without a compile error.
 */
using System.Collections;

using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;



public class LevelComplete : MonoBehaviour {
	
	/// <summary>
	/// Panel that ShowRatePopup shows in place of lcmainobj, which it hides at the same moment.
	/// </summary>
	public GameObject rateobj;
	public GameObject lcmainobj;

	/// <summary>
	/// ShowRatePopup shows rate1 when GameConfigs2015.ratenew is 0 and rate2 when it is 1.
	/// </summary>
	public Text rate1;
	public Text rate2;

	public Text enemiesKilledTxt;
	public Text timeTxt;
	public Text headShotsTxt;
	public Text rewardTxt;
	public Text totalMoneyTxt;
	
	public GameObject frame;
	public GameObject homeBtn;
	public GameObject nextBtn;
	public GameObject mgBtn;
	public GameObject shareBtn;
	
	/// <summary>
	/// Star images and their particle effects use indexes 0 to 2. ShowStar reads index 2 when three
	/// stars are earned, so both arrays need at least three entries.
	/// </summary>
	public GameObject[] stars;
	public GameObject[] particles;
	public AudioClip starSound;
	public GameObject freeGiftPopup;
	
	/// <summary>
	/// Only CheckTotalStars sets this, to a value from 0 to 3. It stays 0 for a level number
	/// outside 1 to 20.
	/// </summary>
	private int starsAchieved;	
	/// <summary>
	/// CurrentLevelReward fills this, and it must run before Start adds the value to the money
	/// total.
	/// </summary>
	private int rewardForLevel;
	
	/// <summary>
	/// Start assigns this, so it is null until this screen's Start has run.
	/// </summary>
	public	static LevelComplete _instance;

	/// <summary>
	/// Start sets this to true before calling CheckTotalStars, so every level case begins at one
	/// star.
	/// </summary>
	private bool isLevelCompleted;


	void Start()
	{_instance=this;
	// GetInt returns 0 for a missing key, so this block runs once per install: it clears
	// RateClicked and sets tttt so the reset is not repeated.
	if (PlayerPrefs.GetInt("tttt") <= 0) {
						PlayerPrefs.SetInt ("RateClicked", 0);
						PlayerPrefs.SetInt ("tttt", 1);
				}
				// This must come before the reward text and the money update below, because both
				// read rewardForLevel.
				CurrentLevelReward();
		isLevelCompleted=true;
		enemiesKilledTxt.text 		= GameManager.enemiesKilled.ToString();
		headShotsTxt.text 			= GameManager.headShot.ToString();
		
		AssignTotalTime();
		
		// The shown reward is the in-level reward plus the fixed level reward. For example, 250
		// earned on level 3 shows 3250.
		rewardTxt.text = (GameManager.levelReward + rewardForLevel).ToString(); 
		print("reward for level " +rewardForLevel);
		
		// The same sum is added to the saved total, so replaying a level pays again each time.
		PlayerPrefs.SetInt("totalMoney", (PlayerPrefs.GetInt("totalMoney"))+GameManager.levelReward+rewardForLevel);
		totalMoneyTxt.text = PlayerPrefs.GetInt("totalMoney").ToString(); 
		
		CheckTotalStars();
			
				
		// Keeps the best result. The key for level 3 is level3stars, and it is overwritten only
		// when this run earned more stars than the stored value.
		if(PlayerPrefs.GetInt("level"+LevelSelection.selectedLevel+"stars") < starsAchieved){
			PlayerPrefs.SetInt("level"+LevelSelection.selectedLevel+"stars", starsAchieved); 
		}
		
		// All stars start hidden so the ShowStar coroutine can reveal them one at a time.
		for(int i=0; i<stars.Length; i++){
			stars[i].SetActive(false);
		}		
		
		// The frame shrinks into place from 2.5 times its scale. The three buttons slide up from y
		// -70, each starting 0.1 s after the one before, and the share button pulses to 1.1 scale
		// without end.
		iTween.ScaleFrom(frame, iTween.Hash("x", 2.5, "y", 2.5, "time", 1.0, "delay", 0.0, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveFrom(homeBtn, iTween.Hash("y", -70, "time", 0.8, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveFrom(nextBtn, iTween.Hash("y", -70, "time", 0.8, "delay", 0.1, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveFrom(mgBtn, iTween.Hash("y", -70, "time", 0.8, "delay", 0.2, "easetype", iTween.EaseType.easeOutExpo));
		iTween.ScaleTo(shareBtn.gameObject, iTween.Hash("x", 1.1, "y", 1.1, "time", 0.7, "delay", 0, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		
		// The leaderboard score is the saved coin total, not this level's reward.
		Prime31.PlayGameServices.submitScore(GSConfig.LeaderBoardID, PlayerPrefs.GetInt("totalMoney"), string.Empty);
		// Both calls pass method names as strings, so ShowAd and ShowStar must keep these exact
		// names.
		Invoke("ShowAd", 1f);
		StartCoroutine("ShowStar");
		GSConfig.CheckAchievments();
	}
	
	/// <summary>
	/// Does nothing when gameConfigs.mee is null. Otherwise it runs the level-complete actions and
	/// hides the plus buttons.
	/// </summary>
	void ShowAd(){
		if(gameConfigs.mee!= null)
		{gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page,2);
		PlusButtonsAPIExample.mee.HideButtons();
        Debug.Log("ShowAd aftrLc::");
		}
	}
	
	/// <summary>
	/// Formats the time as minutes:seconds and pads one-digit seconds with a zero: 2 minutes 7
	/// seconds gives 2:07, while 2 minutes 12 seconds gives 2:12.
	/// </summary>
	void AssignTotalTime() {
		
		if(Timer.Seconds < 10) {
			timeTxt.text = Timer.Minutes + ":0" + Timer.Seconds;
		}
		
		if(Timer.Seconds >= 10) {
			timeTxt.text = Timer.Minutes + ":" + Timer.Seconds;
		}
		
	}	
	
	/// <summary>
	/// Each level case gives one star for finishing, one for reaching a target and one for staying
	/// within a minute limit. Level 1 needs at least 5 enemies killed; later levels count head
	/// shots instead. Only Timer.Minutes is compared, so seconds are not checked. Example: level 4
	/// with 4 head shots and Minutes at 2 gives 1+1+1 = 3 stars.
	/// </summary>
	void CheckTotalStars(){
		
		// A level number outside 1 to 20 matches no case and leaves starsAchieved at 0, so no star
		// is shown or saved.
		switch (LevelSelection.selectedLevel) {
			
		case 1 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.enemiesKilled >= 5){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 1){
				starsAchieved += 1;
			}
			
			break;
			
		case 2 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 1){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 2){
				starsAchieved += 1;
			}
			
			break;
			
		case 3 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 2){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 3){
				starsAchieved += 1;
			}
			
			break;
			
		case 4 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 4){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 2){
				starsAchieved += 1;
			}			
			break;
			
		case 5 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 6){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 2){ 
				starsAchieved += 1;
			}
			
			break;
			
		case 6 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 8){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 3){
				starsAchieved += 1;
			}
			
			break;
			
		case 7 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 10){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 4){ 
				starsAchieved += 1;
			}
			
			break;
			
		case 8 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 8){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 3){ 
				starsAchieved += 1;
			}
			
			break;
			
		case 9 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 10){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 3){ 
				starsAchieved += 1;
			}
			
			break;
			
		case 10 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 10){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 3){ 
				starsAchieved += 1;
			}
			
			break;
			
		case 11 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 10){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 3){ 
				starsAchieved += 1;
			}
			
			break;
			
		case 12 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 10){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 3){ 
				starsAchieved += 1;
			}
			
			break;
			
		case 13 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 10){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 3){ 
				starsAchieved += 1;
			}
			
			break;
			
		case 14 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 10){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 3){ 
				starsAchieved += 1;
			}
			
			break;
			
		case 15 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 10){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 3){ 
				starsAchieved += 1;
			}
			
			break;
			
		case 16 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 10){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 3){ 
				starsAchieved += 1;
			}
			
			break;
			
		case 17 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 10){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 3){ 
				starsAchieved += 1;
			}
			
			break;
			
		case 18 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 10){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 3){ 
				starsAchieved += 1;
			}
			
			break;
			
		case 19 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 10){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 3){ 
				starsAchieved += 1;
			}
			
			break;
			
		case 20 :
			if(isLevelCompleted){
				starsAchieved = 1;
			}
			
			if(GameManager.headShot >= 10){
				starsAchieved += 1;
			}
						
			if(Timer.Minutes <= 3){ 
				starsAchieved += 1;
			}
			
			break;
		}
		
	}
	
	/// <summary>
	/// Waits 1 s for the panel animation, then reveals each earned star 0.6 s after the one before.
	/// With three stars, star 1 appears at 1.0 s, star 2 at 1.6 s and star 3 at 2.2 s, and each
	/// star's particles follow 0.2 s later. The 0.4 s waits run even when a star is skipped.
	/// </summary>
	IEnumerator ShowStar() {
		yield return new WaitForSeconds(1.0f);
		
		if(starsAchieved >= 1) {
			AudioSource.PlayClipAtPoint(starSound, transform.position);
			stars[0].SetActive(true);
			// The star shrinks into place from 4.5 times its scale. The first and third stars also
			// turn in from a 20 degree tilt, in opposite directions.
			iTween.ScaleFrom(stars[0], iTween.Hash("x", 4.5, "y", 4.5, "time", 0.4, "easetype", iTween.EaseType.easeOutExpo));
			iTween.RotateFrom(stars[0], iTween.Hash("z", 20, "time", 0.4, "easetype", iTween.EaseType.easeOutExpo));
			yield return new WaitForSeconds(0.2f);
			particles[0].SetActive(true);
		}
		
		yield return new WaitForSeconds(0.4f);
		
		if(starsAchieved >= 2) {
			AudioSource.PlayClipAtPoint(starSound, transform.position);
			stars[1].SetActive(true);
			iTween.ScaleFrom(stars[1], iTween.Hash("x", 4.5, "y", 4.5, "time", 0.4, "easetype", iTween.EaseType.easeOutExpo));
			yield return new WaitForSeconds(0.2f);
			particles[1].SetActive(true);
		}
		
		yield return new WaitForSeconds(0.4f);
		
		if(starsAchieved >= 3) {
			AudioSource.PlayClipAtPoint(starSound, transform.position);
			stars[2].SetActive(true);
			iTween.ScaleFrom(stars[2], iTween.Hash("x", 4.5, "y", 4.5, "time", 0.4, "easetype", iTween.EaseType.easeOutExpo));
			iTween.RotateFrom(stars[2], iTween.Hash("z", -20, "time", 0.4, "easetype", iTween.EaseType.easeOutExpo));
			yield return new WaitForSeconds(0.2f);
			particles[2].SetActive(true);
		}
	}
	
	/// <summary>
	/// The scene needs an object named BgFadeObj that has a BgFade component.
	/// </summary>
	void FadeOutBg(){
		GameObject.Find("BgFadeObj").GetComponent<BgFade>().FadeOut();
	}
	

	
	/// <summary>
	/// The first check wins: an unfinished tutorial with ButtonCanvasEvents.needTutorial set goes
	/// through the Loading scene to TutorialHelp2. Otherwise, when unlockLevels is 5, 10, 15 or 19
	/// and RateClicked is 0, the rating popup opens and RateClose handles leaving. Every other case
	/// loads LevelSelection directly.
	/// </summary>
	void LoadOnNext(){
		Debug.Log("LoadOnNect:::tutorial="+PlayerPrefs.GetInt("tutorialDone",0));
		if(PlayerPrefs.GetInt("tutorialDone",0) == 0 && ButtonCanvasEvents.needTutorial)
		{
			// The Loading scene reads this static when it starts, so it must be set before that
			// scene loads.
			Loading.nextlevel = "TutorialHelp2";
			Application.LoadLevel("Loading");
		}else{
			if(PlayerPrefs.GetInt("unlockLevels") == 5 || PlayerPrefs.GetInt("unlockLevels") == 10 || PlayerPrefs.GetInt("unlockLevels") == 15 || PlayerPrefs.GetInt("unlockLevels") == 19)
			{
				if(PlayerPrefs.GetInt("RateClicked")==0)
				{
					ShowRatePopup();
				}
				else
				{
					Debug.Log ("Load levle selection");
					Application.LoadLevel("LevelSelection");
				}
			}
			else
			{
				
				Debug.Log ("Load levle selection");
				Application.LoadLevel("LevelSelection");	
			}
		}
	}
	
	/// <summary>
	/// Calls LoadOnNext by its name as a string after 0.3 s.
	/// </summary>
	public void OnNext(){
		Invoke("LoadOnNext", 0.3f);
	}
	
	void OnLoadHome(){
		Application.LoadLevel("Menu");
	}
	
	/// <summary>
	/// Uses the same 0.3 s delay as OnNext before loading the Menu scene.
	/// </summary>
	public void LoadHome(){
		Invoke("OnLoadHome", 0.3f);
	}
	
	/// <summary>
	/// Level 1 pays 1000, rising to 10000 for level 20; other levels pay nothing.
	/// </summary>
	void CurrentLevelReward(){
		switch(LevelSelection.selectedLevel){
		case 1: rewardForLevel = 1000; break;
		case 2: rewardForLevel = 2000; break;
		case 3: rewardForLevel = 3000; break;
		case 4: rewardForLevel = 4000; break;
		case 5: rewardForLevel = 4500; break;
		case 6: rewardForLevel = 4800; break;
		case 7: rewardForLevel = 5000; break;
		case 8: rewardForLevel = 5500; break;
		case 9: rewardForLevel = 6000; break;
		case 10: rewardForLevel = 6500; break;
		case 11: rewardForLevel = 7000; break;
		case 12: rewardForLevel = 7500; break;
		case 13: rewardForLevel = 7800; break;
		case 14: rewardForLevel = 8000; break;
		case 15: rewardForLevel = 8200; break;
		case 16: rewardForLevel = 8500; break;
		case 17: rewardForLevel = 9000; break;
		case 18: rewardForLevel = 9200; break;
		case 19: rewardForLevel = 9500; break;
		case 20: rewardForLevel = 10000; break;
		}
	}
	
	public void MoreGames(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
	/// <summary>
	/// Pays 500 coins only when ratenew is 1, and only before the first rating. RateClicked also
	/// stops the popup from showing again.
	/// </summary>
	public void Rateus()
	{

		if(GameConfigs2015.ratenew==1 && PlayerPrefs.GetInt("RateClicked")==0)
		{
			PlayerPrefs.SetInt("totalMoney", (PlayerPrefs.GetInt("totalMoney")) + 500);
		}
		PlayerPrefs.SetInt("RateClicked", 1);
		Application.OpenURL("market://details?id=com.example.aerialstrikemission");

	}

 /// <summary>
 /// Swaps the main panel for the rating panel and shows the text that matches ratenew. A ratenew
 /// other than 0 or 1 leaves both texts as they were.
 /// </summary>
 void ShowRatePopup()
	{lcmainobj.SetActive(false);
		rateobj.SetActive(true);
		if(GameConfigs2015.ratenew==1)
		{
			rate1.gameObject.SetActive(false);
			rate2.gameObject.SetActive(true);
		}
		if(GameConfigs2015.ratenew==0)
		{
			rate1.gameObject.SetActive(true);
			rate2.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Closing the popup goes on to level selection, the same place LoadOnNext goes when no popup
	/// is needed.
	/// </summary>
	public void RateClose()
	{Application.LoadLevel("LevelSelection");}
	
	
}
