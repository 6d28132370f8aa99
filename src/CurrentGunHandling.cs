/*
 * Tracks the player's weapon. One entry of the guns array is active at a time, selectedGun is its
 * index, and index 5 is the launcher. ChangeGun switches to the launcher, and ChangeGun or
 * DisableLauncher switches back. Indexes below 5 and above 5 form two groups with different
 * cursors and animator playerCount values at rest, 0 and 20, while the launcher uses 10. Shoot and
 * StopShoot only set the shooting flag and animator state, and Update fires each frame while the
 * flag holds. A shot fired after the helicopter has reached its area sets GameManager.sendAlert,
 * which EnemyHideShoot watches to start its enemies running.
 */
using UnityEngine;
using UnityEngine.UI;


public class CurrentGunHandling : MonoBehaviour {


	[HideInInspector]
	public GameObject currentGun;
	[HideInInspector]
	public int selectedGun;
	/// <summary>
	/// The gun chosen when the scene starts; leaving the launcher always returns to this index.
	/// </summary>
	int defaultGun;
	public GameObject[] guns;
	public int totalGunBullets;
	public int totalLauncerBullets;
	public bool shooting;
	/// <summary>
	/// Set true only in Start and false in DisableLauncher. Once the launcher has been disabled,
	/// ChangeGun can no longer switch weapons in that scene.
	/// </summary>
	bool canChange;


	void Awake () {
		
			for (int i = 0; i < guns.Length; i++) {
				guns [i].SetActive (false);
			}
			// The tutorial scenes always use gun 0, whatever was saved.
			if (Application.loadedLevelName == "TutorialHelp1" || Application.loadedLevelName == "TutorialHelp2") {
					selectedGun = 0;
			} else {
				selectedGun = PlayerPrefs.GetInt ("currentGunSelected");
			}
			defaultGun = selectedGun;
			// selectedGun indexes guns directly, so the saved preference must be a valid index
			// into the array.
			guns [selectedGun].SetActive (true);
		
				SwitchCurrentGunFeautures ();
		 	
	}

	void SwitchCurrentGunFeautures () {
		// Sets the reserve shown after the slash in the ammo text. The launcher's count is 3 for
		// every gun, and index 5 has no case, so both fields keep their values for it.
		switch (selectedGun) {
		case 0:
				totalLauncerBullets = 3;
				totalGunBullets = 30;

			break;

		case 1:
				totalLauncerBullets = 3;
				totalGunBullets = 40;

			break;

		case 2:
				totalLauncerBullets = 3;
				totalGunBullets = 55;

			break;

		case 3:
				totalLauncerBullets = 3;
			
				totalGunBullets = 70;
		
			break;
			
		case 4:
				totalLauncerBullets = 3;
				
				totalGunBullets = 85;
				
				break;
		case 6:
				totalLauncerBullets = 3;
							
							totalGunBullets = 90;
							break;
						case 7:
							totalLauncerBullets = 3;
							
							totalGunBullets = 110;
							break;
						case 8:
							totalLauncerBullets = 3;
							
							totalGunBullets = 130;
							break;
		}


	}

	


	
	void Start () {

		shooting = false;


		// Both methods read HUD._instance and GameManager._instance. The delays of 0.1 and 0.2
		// seconds run them after the first frames rather than during Start.
		Invoke ("checkCurrentGun", .1f);
		Invoke ("AssignTotalBullets", .2f);
		canChange = true;


	}

	void AssignTotalBullets () {
		// Shows the loaded clip over the gun's reserve; for example, gun 0 with 30 in its clip
		// shows 30/30.
		HUD._instance.bulletsText.text = guns [selectedGun].GetComponent<Gun>().Clip + "/" + totalGunBullets;
	}

	void checkCurrentGun () {
		// Index 5 selects cursor2 and playerCount 10. Lower indexes use cursor1 and 0, and higher
		// indexes use cursor3 and 20.
		if (selectedGun < 5) {
				GameManager._instance.mainPlayer.gameObject.GetComponent<Animator>().SetInteger("playerCount",0);
				HUD._instance.cursor1.SetActive (true);
				HUD._instance.cursor2.SetActive (false);
				HUD._instance.cursor3.SetActive (false);
		

		} else if (selectedGun == 5) {
				HUD._instance.cursor1.SetActive (false);
				HUD._instance.cursor2.SetActive (true);
				HUD._instance.cursor3.SetActive (false);
				GameManager._instance.mainPlayer.gameObject.GetComponent<Animator>().SetInteger("playerCount",10);
		} else if (selectedGun > 5) {
				HUD._instance.cursor1.SetActive (false);
				HUD._instance.cursor2.SetActive (false);
				HUD._instance.cursor3.SetActive (true);
				GameManager._instance.mainPlayer.gameObject.GetComponent<Animator>().SetInteger("playerCount",20);


			}
		}

		

	void Update()
	{
						if (shooting) {
				// While the animator is in the Player_reload state no shot is fired, but shooting
				// stays true, so firing resumes after the reload.
				if (!GameManager._instance.mainPlayer.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo (0).IsName ("Player_reload")) {
						
					// Called every frame while shooting is true.
					guns [selectedGun].GetComponent<Gun>().Shoot ();
					if(!guns[selectedGun].GetComponent<Gun>().GunMuzzle.activeInHierarchy)
					{
						guns[selectedGun].GetComponent<Gun>().GunMuzzle.SetActive(true);
					}
					if(HelicopterManager._instance.reachedInArea)
					{
						// The alert sound plays only on the frame that first sets sendAlert,
						// because later frames see it already true.
						if(PlayerPrefs.GetInt("soundKey")==0 && !GameManager.sendAlert)
						{
							GameObject.Find("enemyAlertSound").GetComponent<AudioSource>().Play();
						}
						GameManager.sendAlert=true;

					}
				}
						
		}

	}


	public void  Shoot () {
		
		// Each tutorial step runs once. The flag set here stops it repeating, and the step also
		// hides the shoot hint and makes the zoom button clickable again.
		if (Application.loadedLevelName == "TutorialHelp1" && !GameManager._instance.firstShotCheck) {
			GameManager._instance.firstShotCheck=true;
			GameManager._instance.mainPlayer.GetComponentInChildren<BulletPointRayCast>().shootHelp.SetActive(false);	
			GameManager._instance._hud.GetComponent<HUD>().zoomBtn.raycastTarget=true;
		}
		if (Application.loadedLevelName == "TutorialHelp2" && !GameManager._instance.firstZoomCheck) {
			GameManager._instance.firstZoomCheck=true;
			GameManager._instance.mainPlayer.GetComponentInChildren<BulletPointRayCast>().shootHelp.SetActive(false);	
			GameManager._instance._hud.GetComponent<HUD>().zoomBtn.raycastTarget=true;
		}
		// Guns below 5 keep playerCount 0 while shooting. The launcher moves from 10 to 11 and the
		// second group from 20 to 21, and StopShoot moves them back.
		if (selectedGun == 5) {
			GameManager._instance.mainPlayer.gameObject.GetComponent<Animator>().SetInteger("playerCount",11);
		} else if (selectedGun > 5) {
			GameManager._instance.mainPlayer.gameObject.GetComponent<Animator>().SetInteger("playerCount",21);


		}
		shooting = true;



	}

	public void StopShoot () {
		if (selectedGun <= 4) {
			GameManager._instance.mainPlayer.gameObject.GetComponent<Animator>().SetInteger("playerCount",0);
		} else if (selectedGun == 5) {
			GameManager._instance.mainPlayer.gameObject.GetComponent<Animator>().SetInteger("playerCount",10);
		} else if (selectedGun > 5) {
			GameManager._instance.mainPlayer.gameObject.GetComponent<Animator>().SetInteger("playerCount",20);
			
			
		}
		
		shooting = false;
		// The muzzle object that Update shows while firing is hidden again when firing stops.
		if(guns[selectedGun].GetComponent<Gun>().GunMuzzle.activeInHierarchy)
		{
			guns[selectedGun].GetComponent<Gun>().GunMuzzle.SetActive(false);
		}

	
	}


	/// <summary>
	/// EnableGuns runs 1 second later. Meanwhile the gun sprites come back and the default gun's
	/// clip is refilled to its reserve count, for example 40 for gun 1.
	/// </summary>
	public void DisableLauncher () {
		print (" +++++++++disable ");
		
		Invoke ("EnableGuns", 1f);
		HUD._instance.shootButton.GetComponent<Image> ().sprite = HUD._instance.bulletShoot;
		HUD._instance.weaponDisplay.GetComponent<Image> ().sprite = HUD._instance.gunDisplay;
		print ("++++++ " + selectedGun);
		guns [defaultGun].GetComponent<Gun>().Clip = totalGunBullets;
		canChange = false;
	}

	void EnableGuns () {
		selectedGun = defaultGun;
		if (selectedGun < 5) {
			print ("disabled launcher and enabled gun in");
			GameManager._instance.mainPlayer.gameObject.GetComponent<Animator>().SetInteger("playerCount",0);
			HUD._instance.cursor1.SetActive (true);
			HUD._instance.cursor2.SetActive (false);
			HUD._instance.cursor3.SetActive (false);

		} else if (selectedGun > 5) {
			GameManager._instance.mainPlayer.gameObject.GetComponent<Animator>().SetInteger("playerCount",20);
			HUD._instance.cursor1.SetActive (false);
			HUD._instance.cursor2.SetActive (false);
			HUD._instance.cursor3.SetActive (true);
			

				}
		// Here the text shows Clip over ClipSize from the Gun component, unlike the other places,
		// which show the reserve from totalGunBullets.
		HUD._instance.bulletsText.text = guns [selectedGun].GetComponent<Gun>().Clip + "/" + guns [selectedGun].GetComponent<Gun>().ClipSize;
		for (int i = 0; i < guns.Length; i++) {
			guns [i].SetActive (false);
		}
		guns [selectedGun].SetActive (true);
	}


	public void ChangeGun () {

		// The level 3 launcher hint is cleared on the first change. Setting the onTimeLauncer
		// preference to 1 keeps it from showing again in later sessions.
		if (LevelSelection.selectedLevel == 3 && !GameManager._instance.launcherHelp && PlayerPrefs.GetInt ("onTimeLauncer")!=1) {
			GameManager._instance.launcherHelp=true;
			HUD._instance.shootButton.raycastTarget=true;
			HUD._instance.zoomBtn.raycastTarget=true;
			GameManager._instance.level3HelpObjects.SetActive(false);
			PlayerPrefs.SetInt ("onTimeLauncer",1);


		}
		if (selectedGun != 5) {
			// Switching to the launcher needs an idle animator state and canChange. A refused
			// switch falls through to the return check below.
			if ((GameManager._instance.mainPlayer.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo (0).IsName ("Player_Idle") || GameManager._instance.mainPlayer.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo (0).IsName ("Player_Chain_Idle")) && canChange) {
				selectedGun = 5;
		
			
					
					for (int i = 0; i < guns.Length; i++) {
						guns [i].SetActive (false);
					}
					guns [selectedGun].SetActive (true);
					GameManager._instance.mainPlayer.gameObject.GetComponent<Animator>().SetInteger("playerCount",10);
					HUD._instance.shootButton.GetComponent<Image> ().sprite = HUD._instance.granadeShoot;			
					HUD._instance.weaponDisplay.GetComponent<Image> ().sprite = HUD._instance.launcherDisplay;
					HUD._instance.cursor1.SetActive (false);
					HUD._instance.cursor2.SetActive (true);
					HUD._instance.cursor3.SetActive (false);
					HUD._instance.bulletsText.text = guns [selectedGun].GetComponent<Gun>().AmmoIn + "/" + totalLauncerBullets;
					// Returning here stops the same call from reaching the switch-back check
					// below.
					return;

			
			}
		}
		// Leaving the launcher needs the Player_rocket_idle state. It then restores defaultGun
		// with its group's cursor, animator value and sprites.
		if (GameManager._instance.mainPlayer.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo (0).IsName ("Player_rocket_idle") && canChange) {
			print ("in condition 2 for gun+++ bullets over");
			selectedGun = defaultGun;
			for (int i = 0; i < guns.Length; i++) {
				guns [i].SetActive (false);
			}
			guns [selectedGun].SetActive (true);
			
			if(selectedGun<5)
			{
				
				HUD._instance.cursor1.SetActive (true);
				HUD._instance.cursor2.SetActive (false);
				HUD._instance.cursor3.SetActive (false);
				GameManager._instance.mainPlayer.gameObject.GetComponent<Animator>().SetInteger("playerCount",0);
			}else if(selectedGun>5)
			{		
				HUD._instance.cursor1.SetActive (false);
				HUD._instance.cursor2.SetActive (false);
				HUD._instance.cursor3.SetActive (true);
				GameManager._instance.mainPlayer.gameObject.GetComponent<Animator>().SetInteger("playerCount",20);
			}
		
			HUD._instance.shootButton.GetComponent<Image> ().sprite = HUD._instance.bulletShoot;			
			HUD._instance.weaponDisplay.GetComponent<Image> ().sprite = HUD._instance.gunDisplay;

			HUD._instance.bulletsText.text = guns [selectedGun].GetComponent<Gun>().Clip + "/" + totalGunBullets;
	
		}
	}
	
}
