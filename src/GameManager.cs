/*
 * Runs one level's flow: the intro text, tutorial steps, per-area enemy targets, victory and
 * failure. Awake clears the static score counters, copies the selected level, fills the intro
 * texts and sets PlayerHurtValueForEnemies, then starts the intro fades. Start publishes this
 * instance in _instance, resets per-scene state and hides the HUD until a Continue method shows it
 * again. CheckTargets compares the static EnemyCount with the current area's target and, after the
 * last area, saves progress to PlayerPrefs and chains the victory and scene loads through timed
 * Invoke calls. GameOver runs the failure sequence at most once, guarded by the static level
 * flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
		public int currentLevel;
		[HideInInspector] public
		float playerHealth;
		/// <summary>
		/// Assigned in Start rather than Awake; CheckTargets and GameOver reach allPlayerGuns
		/// through it.
		/// </summary>
		public static GameManager _instance;
		/// <summary>
		/// Static, so these counters outlive a scene load; ResetValues clears the score ones in
		/// Awake, and Start and CheckTargets zero EnemyCount.
		/// </summary>
		public static int EnemyCount = 0;
		public static int enemiesKilled = 0;
		public static int headShot = 0;
		public static int levelReward = 0;
		/// <summary>
		/// One target per area, indexed by currentArea - 1, so entry 0 belongs to area 1; when
		/// currentArea reaches the array length, the level is complete.
		/// </summary>
		public int[] allTargetsList;
		public int currentArea;
		public GameObject mainHelicopter;
		public GameObject fanTop;
		public GameObject fanBehind;
		public GameObject interior;
		public GameObject mainPlayer;
		public GameObject fadeBg;
		public GameObject victoryAnimation;
		public GameObject _hud;
		public GameObject allPlayerGuns;
		public static bool sendAlert = false;
		/// <summary>
		/// With isLevelFailed, this blocks GameOver once the level has ended either way.
		/// </summary>
		public static bool isLevelComplete = false;
		public static bool isLevelFailed = false;
		public bool firstZoomCheck = false;
		public bool firstShotCheck = false;
		public bool launcherHelp = false;
		public GameObject levelIntroObjects;
		public GameObject levelIntroObjects2;
		public GameObject level4Popup;
		public Image levelIntroImage;
		public Text levelNameText;
		public Text levelIntroText;
		public Image levelIntroImage2;
		public Text levelIntroText2;
		public GameObject ContinueGameBtn;
		public GameObject ContinueTutorialBtn;
		public GameObject level3HelpObjects;
		public GameObject numberOfBulletsObj;
		public GameObject healthObj;
		public Image reloadImage;
		public static float currentGunDecrementPower;
		public static float currentGunDecrementFactor;
		public static float currentEnemyHealth;

		public GameObject tutorialLevelCompletePopup1;
		public GameObject tutorialLevelCompletePopup2;
		/// <summary>
		/// Set per level in SwitchLevel; a scene whose level has no case keeps whatever static
		/// value was last stored.
		/// </summary>
		public static float PlayerHurtValueForEnemies = 0;

		void Awake ()
		{		
				// Page actions run only when the gameConfigs instance exists.
				if (gameConfigs.mee) {
						gameConfigs.mee.runActions (gameConfigs.INGAME_page, 2);
				}
				ResetValues ();
		
				// Copied before SwitchLevel, because the switch reads currentLevel.
				currentLevel = LevelSelection.selectedLevel;
				SwitchLevel ();
				// Runs after SwitchLevel, so in the two tutorial scenes its texts replace those
				// set for the level number.
				SwitchTutorialLevel ();
				// The 0.01-second fades make the intro elements transparent at once; ShowIntroText
				// then fades the image back in over a second while the text stays hidden until
				// ShowDetailText.
				levelIntroImage.GetComponent<Image> ().CrossFadeAlpha (0f, 0.01f, false);
				levelIntroText.GetComponent<Text> ().CrossFadeAlpha (0f, 0.01f, false);
				ContinueGameBtn.SetActive (false);
				ShowIntroText ();
				// Swipe rotation stays off in tutorials until a Continue method calls
				// EnableControl.
				if (Application.loadedLevelName == "TutorialHelp1" || Application.loadedLevelName == "TutorialHelp2") {
						DisableControlSwipe ();
				}
		}
	
		void ShowIntroText ()
		{
				FadeInImages ();
				levelIntroText.GetComponent<Text> ().CrossFadeAlpha (0f, 0.01f, false);
				levelNameText.GetComponent<TextTyper> ().enabled = true;
				// An empty name, as in TutorialHelp2, shows the detail text at once; otherwise a
				// one-second delay lets the name type out first.
				if (levelNameText.text == string.Empty) {
						ShowDetailText ();
				} else {
						Invoke ("ShowDetailText", 1.0f);
				}
		}

		void ShowDetailText ()
		{
				levelIntroText.GetComponent<TextTyper> ().enabled = true;
				levelIntroText.GetComponent<Text> ().CrossFadeAlpha (1f, 1f, false);
		}

		void EnableContinueButton ()
		{
				ContinueGameBtn.SetActive (true);
		}

		/// <summary>
		/// Turns off the shoot, zoom and gun-change button components and leaves control setup to
		/// BulletPointRayCast.CheckControls; unlike the other Continue methods, it does not call
		/// EnableControl.
		/// </summary>
		public void ContinueGameAfterTutoril ()	 //for level 1 and 2
		{
				levelIntroObjects2.SetActive (false);
				_hud.SetActive (true);
				_hud.GetComponent<HUD>().shootButton.enabled = false;
				_hud.GetComponent<HUD>().zoomBtn.enabled =false ;
				_hud.GetComponent<HUD>().gunChangeButton.enabled =false ;
				mainPlayer.GetComponentInChildren<BulletPointRayCast> ().CheckControls ();
				_hud.GetComponent<HUD>().bloodSplatter.GetComponent<Image> ().CrossFadeAlpha (0f, 0.01f, false);
		}

		public void ContinueLauncherTutorial ()
		{
		// GetInt returns 0 when the key is missing, so a first run shows the level 3 help, and
		// shoot and zoom stop taking UI raycasts while it is shown.
		if (PlayerPrefs.GetInt ("onTimeLauncer") == 0) {
			levelIntroObjects2.SetActive (false);
			_hud.SetActive (true);
			EnableControl ();
			_hud.GetComponent<HUD> ().bloodSplatter.GetComponent<Image> ().CrossFadeAlpha (0f, 0.01f, false);
			_hud.GetComponent<HUD> ().shootButton.raycastTarget = false;
			_hud.GetComponent<HUD> ().zoomBtn.raycastTarget = false;
			level3HelpObjects.SetActive (true);
		} else {
			levelIntroObjects2.SetActive (false);
			_hud.SetActive (true);
			EnableControl ();
			_hud.GetComponent<HUD> ().bloodSplatter.GetComponent<Image> ().CrossFadeAlpha (0f, 0.01f, false);

		}
		}
	
		public void ContinueGameAfterIntroducing () //for level 3
		{
			levelIntroObjects2.SetActive (false);
			_hud.SetActive (true);
			EnableControl ();
			_hud.GetComponent<HUD> ().bloodSplatter.GetComponent<Image> ().CrossFadeAlpha (0f, 0.01f, false);
		}

		public void ContinueLevel4 () //for level 4
		{
				level4Popup.SetActive (false);
				_hud.SetActive (true);
				EnableControl ();
				_hud.GetComponent<HUD> ().bloodSplatter.GetComponent<Image> ().CrossFadeAlpha (0f, 0.01f, false);
		}

		public void ContinueGame ()
		{
				levelIntroObjects.SetActive (false);
			
		// Branch order matters: TutorialHelp1 or level 2 opens the second intro first, so a
		// TutorialHelp2 scene with selectedLevel 2 takes this branch, not the next one.
		if (Application.loadedLevelName == "TutorialHelp1" || LevelSelection.selectedLevel == 2) {
						levelIntroObjects2.SetActive (true);
						levelIntroText2.GetComponent<TextTyper> ().enabled = true;
				}else if(Application.loadedLevelName == "TutorialHelp2"){
						_hud.SetActive (true);
						_hud.GetComponent<HUD>().shootButton.enabled = false;
						_hud.GetComponent<HUD>().zoomBtn.enabled =false ;
						_hud.GetComponent<HUD>().gunChangeButton.enabled =false ;
						EnableControl ();
						_hud.GetComponent<HUD>().bloodSplatter.GetComponent<Image> ().CrossFadeAlpha (0f, 0.01f, false);
				}else if (LevelSelection.selectedLevel == 3) {
						levelIntroObjects2.SetActive (true);
						levelIntroText2.GetComponent<TextTyper> ().enabled = true;
				}else if (LevelSelection.selectedLevel == 4) {
						level4Popup.SetActive (true);
						// Slides the popup to local position (0,0,0) over one second with an
						// easeOutExpo curve.
						iTween.MoveTo (level4Popup.gameObject, iTween.Hash ("x", 0, "y", 0, "z", 0, "time", 1, "delay", 0, "easetype", "easeOutExpo", "islocal", true));
				} else {
						_hud.SetActive (true);
						EnableControl ();
						_hud.GetComponent<HUD>().bloodSplatter.GetComponent<Image> ().CrossFadeAlpha (0f, 0.01f, false);
				}
		}

		void DisableControlSwipe () //for tutorial
		{
				mainHelicopter.GetComponentInChildren<RotationController> ().enabled = false;

		}

		void EnableControl ()
		{
				mainHelicopter.GetComponentInChildren<RotationController> ().enabled = true;

		}

		/// <summary>
		/// Clears only the score counters; EnemyCount, currentArea and the level flags are reset in
		/// Start.
		/// </summary>
		void ResetValues ()
		{
				enemiesKilled = 0;
				headShot = 0;
				levelReward = 0;

		}
	
		public void FadeInImages2 ()
		{
				levelIntroImage2.GetComponent<Image> ().CrossFadeAlpha (1f, 1f, false);
				levelIntroText2.GetComponent<Text> ().CrossFadeAlpha (1f, 1f, false);
		}

		public void FadeInImages ()
		{
				levelIntroImage.GetComponent<Image> ().CrossFadeAlpha (1f, 1f, false);
				levelIntroText.GetComponent<Text> ().CrossFadeAlpha (1f, 1f, false);

		}
	
		public void FadeOutImages ()
		{
				levelIntroImage.GetComponent<Image> ().CrossFadeAlpha (0f, 1f, false);
				levelIntroText.GetComponent<Text> ().CrossFadeAlpha (0f, 1f, false);
		}

		void SwitchTutorialLevel ()
		{
				if (Application.loadedLevelName == "TutorialHelp1") {
						levelNameText.text = "Welcome Soldier:";
						levelIntroText.text = "The city is taken over by LRA (Terrorist Group). \nYou are assigned for a special mission, show no mercy and Kill all.";
						levelIntroText2.text = "But before you start, let’s check your skills and go through\nthe tutorials, which may help you in the game.";
			} else if (Application.loadedLevelName == "TutorialHelp2") {
						levelNameText.text = string.Empty;
						levelIntroText.text = "Let’s check your skills and go through the tutorials,\nwhich may help you in the game.";
				}
		}

		void SwitchLevel ()
		{
				// Each case sets the intro texts and the damage value for that level; level 4 sets
				// no name, and levels 1 and 2 also disable the gun-change button while
				// "onTimeLauncer" is 0.
				switch (currentLevel) {
				case 1:
						levelNameText.text = "CRIME CITY:";
						levelIntroText.text = "Eliminate all the enemies hiding in the city.";
				if(PlayerPrefs.GetInt("onTimeLauncer")==0){
					_hud.GetComponent<HUD>().gunChangeButton.enabled  =false;
				}
						PlayerHurtValueForEnemies = 1;
						
				break;
				case 2:
						levelNameText.text = "Caribbean Sea:";
						levelIntroText.text = "Kill the terrorist group at port area to complete the mission.";
				if(PlayerPrefs.GetInt("onTimeLauncer")==0){
						_hud.GetComponent<HUD>().gunChangeButton.enabled  =false;
					}
						PlayerHurtValueForEnemies = 1;
				break;
				case 3:
						levelNameText.text = "LRA Group traced:";
						levelIntroText.text = "You’ll need a powerful weapon to eliminate them.";
				PlayerHurtValueForEnemies = 3;
				break;
				case 4:
				PlayerHurtValueForEnemies = 5;
						levelIntroText.text = "Eliminate enemies and complete the mission.";
				break;
				case 5:
						levelNameText.text = "Terror City:";
				PlayerHurtValueForEnemies = 4;
						levelIntroText.text = "Shoot enemies and destroy their vehicles to end terror.";
				break;
				case 6:
				PlayerHurtValueForEnemies = 2.5f;
						levelNameText.text = "Subway Mode:";
						levelIntroText.text = "Weapon Transport Area:\nStop the train while shooting down all the enemies.";
				break;
				case 7:
				PlayerHurtValueForEnemies = 3.5f;
						levelNameText.text = "Indian Ocean:";
						levelIntroText.text = "Stop the weapon export, kill all the enemies & get rewarded.";
				break;
				case 8:
				PlayerHurtValueForEnemies = 1.9f;
						levelNameText.text = "Subway Mode:";
						levelIntroText.text = "Weapon Transport Area\nStop the train while shooting down all the enemies.";
				break;
				case 9:
				PlayerHurtValueForEnemies = 3;
						levelNameText.text = "Indian Ocean:";
						levelIntroText.text = "Stop the weapon export, kill all the enemies & get rewarded.";
				break;
				case 10:
				PlayerHurtValueForEnemies = 3.5f;
						levelNameText.text = "Caribbean Sea:";
						levelIntroText.text = "Kill the terrorist group at port area to complete the mission.";
				break;
		
				case 11:				
						levelNameText.text = "Crime City:";
				PlayerHurtValueForEnemies = 3.5f;
						levelIntroText.text = "Eliminate all the enemies hiding in the city.";
				break;

				case 12:
				PlayerHurtValueForEnemies = 3;

						levelNameText.text = "Terror City:";
						levelIntroText.text = "Shoot enemies and destroy their vehicles to end terror.";
				break;
				case 13:
				PlayerHurtValueForEnemies = 2.5f;
						levelNameText.text = "Weapon Transport Area:";
						levelIntroText.text = "Stop the train while shooting down all the enemies.";
				break;
				case 14:
				PlayerHurtValueForEnemies = 3f;
						levelNameText.text = "Indian Ocean:";
						levelIntroText.text = "Stop the weapon export, kill all the enemies & get rewarded.";
				break;
		
				case 15:
				PlayerHurtValueForEnemies = 3f;
						levelNameText.text = "Caribbean Sea:";
						levelIntroText.text = "Kill the terrorist group at port area to complete the mission.";
				break;
				case 16:
				PlayerHurtValueForEnemies = 3f;

						levelNameText.text = "Terror City:";
						levelIntroText.text = "Shoot enemies and destroy their vehicles to end terror.";
						break;
				case 17:
				PlayerHurtValueForEnemies = 3f;

						levelNameText.text = "Indian Ocean:";
						levelIntroText.text = "Stop the weapon export, kill all the enemies & get rewarded.";
						break;
				case 18:
						levelNameText.text = "Subway Mode:";
				PlayerHurtValueForEnemies = 3f;

						levelIntroText.text = "Weapon Transport Area\nStop the train while shooting down all the enemies.";
						break;
				case 19:
				PlayerHurtValueForEnemies = 3f;
						levelNameText.text = "Subway Mode:";
						levelIntroText.text = "Weapon Transport Area\nStop the train while shooting down all the enemies.";

						break;

				case 20:
				PlayerHurtValueForEnemies = 3f;

						levelNameText.text = "Indian Ocean:";
						levelIntroText.text = "Stop the weapon export, kill all the enemies & get rewarded.";
						break;
				default:
				break;
				}
		}

		/// <summary>
		/// The HUD stays hidden from here until the player presses a Continue button.
		/// </summary>
		void Start ()
		{
				_instance = this;
				playerHealth = 100f;
				EnemyCount = 0;
				currentArea = 0;
				fadeBg.SetActive (false);
				sendAlert = false;
				isLevelComplete = false;
				isLevelFailed = false;
				_hud.SetActive (false);
		}

		/// <summary>
		/// Stops helicopter movement and swipe rotation while the bullet help is shown;
		/// DisableAllHelps turns them back on.
		/// </summary>
		public void ShowBulletTutorial ()
		{
				numberOfBulletsObj.SetActive (true);
				mainHelicopter.GetComponent<HelicopterManager> ().enabled = false;
				mainHelicopter.GetComponentInChildren<RotationController> ().enabled = false;
		}

		public void ShowHealthTutorial ()
		{
				// Cancels any pending scheduled call of this method, so the help is not reopened
				// after a direct call.
				CancelInvoke ("ShowHealthTutorial");
				numberOfBulletsObj.SetActive (false);
				healthObj.SetActive (true);
		}

		public void DisableAllHelps ()
		{
				mainHelicopter.GetComponent<HelicopterManager> ().enabled = true;
				mainHelicopter.GetComponentInChildren<RotationController> ().enabled = true;
				helpDone = true;
				numberOfBulletsObj.SetActive (false);
				healthObj.SetActive (false);

		}

		/// <summary>
		/// Set by DisableAllHelps, so CheckTargets stops scheduling the bullet help in
		/// TutorialHelp2.
		/// </summary>
		bool helpDone = false;

		public void CheckTargets ()
		{
		 Debug.Log("checkTargets enemyCount="+EnemyCount+":::targetlist="+allTargetsList[currentArea-1]);
				// currentArea must be between 1 and allTargetsList.Length. With targets {3,5},
				// area 1 completes at three kills, EnemyCount returns to 0, and area 2 completes
				// the level at five.
				if (EnemyCount >= allTargetsList [currentArea - 1]) {
						print ("target completed in current area " + currentArea);
						EnemyCount = 0;
					
						// Waypoints restart after one second, even after the last area.
						Invoke ("ActivateHelicopterWayPoints", 1f);
						if (Application.loadedLevelName == "TutorialHelp2" && !helpDone) {
								Invoke ("ShowBulletTutorial", 2.0f);
						}
						if (currentArea >= allTargetsList.Length) {
								print ("level completed loaded levelname=" + Application.loadedLevelName);
								_hud.SetActive (false);
								_instance.allPlayerGuns.GetComponent<CurrentGunHandling> ().StopShoot ();
								DisableControls ();
								// Each completed level adds one to the stored "NoOfEnergies".
								PlayerPrefs.SetInt("NoOfEnergies",PlayerPrefs.GetInt("NoOfEnergies")+1);
								isLevelComplete = true;
								if(Application.loadedLevelName == "TutorialHelp2"){
										Debug.LogError("totorial done");
										PlayerPrefs.SetInt ("tutorialDone", 1);
										Debug.LogError("totorial done 222222="+PlayerPrefs.GetInt("tutorialDone",0));
								}else if(LevelSelection.selectedLevel >= PlayerPrefs.GetInt("unlockLevels") && Application.loadedLevelName != "TutorialHelp1" && Application.loadedLevelName != "TutorialHelp2" ){
									PlayerPrefs.SetInt ("unlockLevels", LevelSelection.selectedLevel+1);	
								}
								print(" total levels unlocked " + PlayerPrefs.GetInt ("unlockLevels"));
								// The victory sequence starts at one second and the completion
								// handling at three; the victory also schedules Tutorial1Ads one
								// second later.
								Invoke ("CallVictoryAnimation", 1f);
								Invoke ("CallLevelComplete", 3f);
						}
				}
		}

		/// <summary>
		/// Called from CallVictoryAnimation after every completed level; it runs the level-complete
		/// page actions and hides the plus buttons only when the gameConfigs instance exists.
		/// </summary>
		void Tutorial1Ads ()
		{
				if (gameConfigs.mee) {
						gameConfigs.mee.runActions (gameConfigs.LEVELCOMPLETE_page, 1);
						PlusButtonsAPIExample.mee.HideButtons ();
						Debug.Log("Tutorial 1 level complete ads");
				}
		}

		/// <summary>
		/// Stops helicopter movement, swipe rotation, and the shake and zoom scripts on the
		/// MainCamera-tagged object.
		/// </summary>
		void DisableControls ()
		{
				mainHelicopter.GetComponent<HelicopterManager> ().enabled = false;
				mainHelicopter.GetComponentInChildren<RotationController> ().enabled = false;
				GameObject.FindWithTag ("MainCamera").GetComponent<CameraShakeNew> ().enabled = false;
				GameObject.FindWithTag ("MainCamera").GetComponent<CamZoom> ().enabled = false;
		}

		private int winRandomAnim;

		void ChangeCamera ()
		{
				fanTop.GetComponent<ObjectRotateTo> ().enabled = true;
				interior.SetActive (true);
				fanBehind.GetComponent<ObjectRotateTo> ().enabled = true;
				GameObject.FindWithTag ("MainCamera").GetComponent<CamZoom> ().ZoomOut ();
	
				// Random.Range with integers excludes the upper bound, so 0, 1 or 2 is drawn: one
				// chance in three of animation value 25, two in three of 26.
				winRandomAnim = Random.Range (0, 3);
				if (winRandomAnim == 1) {
						mainPlayer.GetComponent<Animator> ().SetInteger ("playerCount", 25);
				} else {
						mainPlayer.GetComponent<Animator> ().SetInteger ("playerCount", 26);
				}
				// Moves the camera to local (0,0,5.75) over six seconds and turns it to local
				// (357,205.46,0) over two; GameOver uses the same pose.
				iTween.MoveTo (GameObject.FindWithTag ("MainCamera").gameObject, iTween.Hash ("x", 0, "y", 0, "z", 5.75, "time", 6, "delay", 0, "easetype", "easeOutExpo", "islocal", true));
				iTween.RotateTo (GameObject.FindWithTag ("MainCamera").gameObject, iTween.Hash ("x", 357, "y", 205.46, "z", 0, "time", 2, "delay", 0, "easetype", "easeOutExpo", "islocal", true));
		}

		void CallVictoryAnimation ()
		{
				victoryAnimation.SetActive (true);
				fadeBg.SetActive (true);
				ChangeCamera ();
				Invoke ("Tutorial1Ads", 1f);
				print ("Tutorial ads aftr victory animation::");
		}

		//**********************Tutorial 1 methods**************************
		public void LoadTutorial2 ()
		{
				// Stores the target scene in Loading.nextlevel, then loads the Loading scene.
				Loading.nextlevel = "TutorialHelp2";
				Application.LoadLevel ("Loading");
		}
		//****************************tutorial 2 methods*****************************
		public void LevelSelectionAfterTutorial ()
		{
				Application.LoadLevel ("TutorialLevelComplete");
		}
		//****************************************************

		void CallLevelComplete ()
		{

				// Tutorial scenes stay loaded and show their completion popup with controls and
				// the first gun's raycast off; level 20 and above go to Menu via Loading, and
				// every other level loads LevelCompleted.
				if (Application.loadedLevelName == "TutorialHelp1") {
						mainHelicopter.GetComponentInChildren<RotationController> ().enabled = false;
						mainHelicopter.GetComponent<HelicopterManager> ().enabled = false;
						victoryAnimation.SetActive (false);
						DisableControls ();
						allPlayerGuns.GetComponent<CurrentGunHandling> ().guns [0].GetComponentInChildren<BulletPointRayCast> ().enabled = false;
						tutorialLevelCompletePopup1.SetActive (true);
				} else if (Application.loadedLevelName == "TutorialHelp2") {
						mainHelicopter.GetComponentInChildren<RotationController> ().enabled = false;
						mainHelicopter.GetComponent<HelicopterManager> ().enabled = false;
						victoryAnimation.SetActive (false);
						DisableControls ();
						allPlayerGuns.GetComponent<CurrentGunHandling> ().guns [0].GetComponentInChildren<BulletPointRayCast> ().enabled = false;
						tutorialLevelCompletePopup2.SetActive (true);
				} else if (LevelSelection.selectedLevel >= 20) {
						Loading.nextlevel = "Menu";
						Application.LoadLevel ("Loading");
				} else {
						Application.LoadLevel ("LevelCompleted");
				}
		}
	
		void ActivateHelicopterWayPoints ()
		{
				mainHelicopter.GetComponent<HelicopterManager> ().enabled = true;
		}

		public void GameOver ()
		{
				// Once either flag is set, repeated calls do nothing.
				if (!isLevelFailed && !isLevelComplete) {
						// Deactivates every area object listed by the HelicopterManager.
						for (int i = 0; i < mainHelicopter.GetComponent<HelicopterManager> ().totalAreas.Length; i++) {
								mainHelicopter.GetComponent<HelicopterManager> ().totalAreas [i].SetActive (false);
						}
						isLevelFailed = true;
						_hud.SetActive (false);
						for (int j = 0; j < mainHelicopter.GetComponent<HelicopterManager> ().totalAreas.Length; j++) {
								mainHelicopter.GetComponent<HelicopterManager> ().totalAreas [j].SetActive (false);
						}
						_hud.GetComponent<HUD> ().cursor1.SetActive (false);
						_hud.GetComponent<HUD> ().cursor2.SetActive (false);
						_hud.GetComponent<HUD> ().cursor3.SetActive (false);
						_instance.allPlayerGuns.GetComponent<CurrentGunHandling> ().StopShoot ();
						DisableControls ();
						// Animation value 27 plays the failure pose while the camera takes the
						// same path as the victory.
						mainPlayer.GetComponent<Animator> ().SetInteger ("playerCount", 27);
						iTween.MoveTo (GameObject.FindWithTag ("MainCamera").gameObject, iTween.Hash ("x", 0, "y", 0, "z", 5.75, "time", 6, "delay", 0, "easetype", "easeOutExpo", "islocal", true));
						iTween.RotateTo (GameObject.FindWithTag ("MainCamera").gameObject, iTween.Hash ("x", 357, "y", 205.46, "z", 0, "time", 2, "delay", 0, "easetype", "easeOutExpo", "islocal", true));
						// Only the scene load waits four seconds; the fan, interior and zoom-out
						// lines below run at once.
						Invoke ("CallLevelFail", 4f);	

						fanTop.GetComponent<ObjectRotateTo> ().enabled = true;
						interior.SetActive (true);
						fanBehind.GetComponent<ObjectRotateTo> ().enabled = true;
						GameObject.FindWithTag ("MainCamera").GetComponent<CamZoom> ().ZoomOut ();
				}
		}

		void CallLevelFail ()
		{
				Application.LoadLevel ("LevelFailed");
		}
	
}
