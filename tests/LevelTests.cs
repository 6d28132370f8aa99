/*
 * Plays the levels and tutorials through typed commands sent with Run, then checks the scene, HUD
 * texts, PlayerPrefs keys and the static counters on GameManager, HUD, Timer and LevelFailed.
 * Arrive, Fire and Kill bundle the command sequences most tests share: load, continue and wait for
 * the flight, then hold Shoot for a time. Each test sets the PlayerPrefs it relies on before
 * loading its level. Later asserts in a test build on the state that earlier commands left behind,
 * so the order of steps matters.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The levels and tutorials, played by typed commands.</summary>
public class LevelTests : GameTest
{
	static string Scene { get { return Application.loadedLevelName; } }
	static GameManager Manager { get { return GameManager._instance; } }
	/// <summary>
	/// Component on the manager's allPlayerGuns object; in the asserts below its selectedGun is 0
	/// for the starting gun and 5 for the launcher.
	/// </summary>
	static CurrentGunHandling Guns { get { return Manager.allPlayerGuns.GetComponent<CurrentGunHandling> (); } }
	/// <summary>
	/// Its playerCount integer is the state the asserts read: 27 after death, 25 or 26 during the
	/// victory, and a gun swap is refused while it is 2.
	/// </summary>
	static Animator PlayerAnimator { get { return Manager.mainPlayer.GetComponent<Animator> (); } }

	// Loads a level, continues past its intro and flies to the first area.
	void Arrive (string level)
	{
		// The five seconds cover the flight, after which currentArea is 1 and the Timer shows
		// 0:05.
		Run ("load " + level, "click Continue", "wait 5");
	}

	void Fire (float seconds)
	{
		// Press and release go out in one Run, so the trigger is never left held between commands.
		Run ("press Shoot", "wait " + seconds, "release Shoot");
	}

	// Fires long enough to kill what is aimed at, a reload included.
	void Kill ()
	{
		Fire (2.5f);
	}

	[Fact]
	public void IntroShowsTheLevelsTextsThenContinueShowsTheHud ()
	{
		Run ("load Level1", "wait 0.1");
		Assert.Equal ("CRIME CITY:", Text ("levelName"));
		Assert.Equal ("Eliminate all the enemies hiding in the city.", Text ("introText"));
		// Before Continue only the intro is up, and no HUD object is found.
		Assert.False (Find ("HUD"));
		Run ("click Continue");
		Assert.False (Find ("Intro"));
		Assert.True (Find ("HUD"));
		// In Level1 the gun change button stays disabled even once the HUD shows.
		Assert.False (HUD._instance.gunChangeButton.enabled);
		Run ("load Level2", "click Continue");
		// Level2 shows a tutorial text after Continue, and the HUD stays away until
		// ContinueTutorial enables the shoot and zoom buttons.
		Assert.False (Find ("HUD"));
		Assert.StartsWith ("Drag to aim", Text ("introText2"));
		Run ("click ContinueTutorial");
		Assert.True (HUD._instance.shootButton.enabled);
		Assert.True (HUD._instance.zoomBtn.enabled);
		Run ("load TutorialHelp1", "click Continue");
		Assert.StartsWith ("But before you start", Text ("introText2"));
	}

	[Fact]
	public void LevelThreeShowsTheLauncherHelpLevelFourItsPopupAndTutorialTwoTheRestrictedHud ()
	{
		Run ("load Level3", "click Continue", "click ContinueTutorial");
		Assert.True (Find ("LauncherHelp"));
		// The launcher help turns off raycasts on the shoot button until GunChange is clicked.
		// That click also saves onTimeLauncer as 1, the key later tests set so that this help
		// doesn't appear.
		Assert.False (HUD._instance.shootButton.raycastTarget);
		Run ("click GunChange");
		Assert.False (Find ("LauncherHelp"));
		Assert.True (HUD._instance.shootButton.raycastTarget);
		Assert.Equal (1, PlayerPrefs.GetInt ("onTimeLauncer"));
		Run ("load Level4", "wait 0.1");
		// Level4 has an empty level name and its own popup between Continue and the HUD.
		Assert.Equal ("", Text ("levelName"));
		Run ("click Continue");
		Assert.True (Find ("Level4PopUp"));
		Run ("click ContinueLevel4");
		Assert.True (Find ("HUD"));
		Run ("load TutorialHelp2", "click Continue");
		Assert.False (HUD._instance.shootButton.enabled);
		Assert.True (HUD._instance.zoomBtn.enabled);
		Assert.True (Find ("ZoomHelp"));
	}

	[Fact]
	public void HelicopterFliesToEachAreaAfterContinueAndWakesItsEnemies ()
	{
		Run ("load Level1", "wait 2");
		// Before Continue the helicopter waits at the point Levels.AreaPoint gives for -1. Two
		// seconds after Continue currentArea is 0; by five it is 1, the HelicopterManager is
		// disabled and only Area1 is active.
		Assert.Equal (Levels.AreaPoint (-1), Manager.mainHelicopter.transform.position);
		Run ("click Continue", "wait 2");
		Assert.Equal (0, Manager.currentArea);
		Run ("wait 3");
		Assert.Equal (1, Manager.currentArea);
		Assert.True (HelicopterManager._instance.reachedInArea);
		Assert.False (HelicopterManager._instance.enabled);
		Assert.True (Find ("Area1"));
		Assert.False (Find ("Area2"));
	}

	[Fact]
	public void DragTurnsTheAimBySensitivityAndTheCursorFollows ()
	{
		Arrive ("Level1");
		Run ("drag 100 0");
		// The asserts imply 10 degrees per 100 pixels for each unit of sensitivity: 30 degrees at
		// the default of 3, then 10 more at sensitivity 1, giving 40.
		Assert.Equal (30f, Find ("CamPivot").transform.localEulerAngles.y, 2);
		Assert.Equal (30f, Find ("Segment").transform.localEulerAngles.y, 2);
		PlayerPrefs.SetFloat ("sensitivity", 1f);
		Run ("drag 100 0");
		Assert.Equal (40f, Find ("CamPivot").transform.localEulerAngles.y, 2);
	}

	[Fact]
	public void ShootingSpendsAmmoRaisesTheAlertOnceAndKillsCount ()
	{
		Arrive ("Level1");
		string printed = Run ("press Shoot");
		// The press alone fires one round, 30 becoming 29, and it sets the alert flag and shows
		// the muzzle flash.
		Assert.Equal ("29/30", Text ("Bullets"));
		Assert.True (GameManager.sendAlert);
		Assert.True (Find ("Muzzle"));
		printed += Run ("wait 0.7", "release Shoot");
		// Splitting on the sound tag and dropping the first piece leaves one piece per occurrence,
		// so Single means the alert sound played exactly once.
		Assert.Single (printed.Split ("[sound] enemyAlertSound")[1..]);
		Assert.Equal (1, GameManager.enemiesKilled);
		Assert.Equal (50, GameManager.levelReward);
		// The first kill pays 50; the second, a headshot, brings the total to 150, so that kill
		// paid 100.
		Run ("drag -100 10", "press Shoot", "release Shoot");
		Assert.Equal (2, GameManager.enemiesKilled);
		Assert.Equal (1, GameManager.headShot);
		Assert.Equal (150, GameManager.levelReward);
	}

	[Fact]
	public void AnEmptyGunReloadsAndDoesNotFireMeanwhile ()
	{
		Arrive ("Level1");
		Run ("drag 300 0", "press Shoot", "wait 5.5");
		// The 5.5-second hold empties all 30 rounds and ends in the Player_reload state. Firing
		// during the reload spends nothing, and 1.5 seconds later the clip is full again.
		Assert.Equal ("0/30", Text ("Bullets"));
		Assert.True (PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Player_reload"));
		Run ("release Shoot");
		Fire (0.5f);
		Assert.Equal ("0/30", Text ("Bullets"));
		Run ("wait 1.5");
		Assert.Equal ("30/30", Text ("Bullets"));
	}

	[Fact]
	public void ZoomEasesToTheGunsFieldOfViewAndBack ()
	{
		Arrive ("Level1");
		Run ("click Zoom", "wait 1");
		// The 0 precision rounds to whole degrees while the zoom eases to 30 and back to 60.
		Assert.Equal (30f, Camera.main.fieldOfView, 0);
		Run ("click Zoom", "wait 1");
		Assert.Equal (60f, Camera.main.fieldOfView, 0);
	}

	[Fact]
	public void LauncherFiresItsRocketsThenHandsBackAFullGun ()
	{
		PlayerPrefs.SetInt ("onTimeLauncer", 1);
		Arrive ("Level5");
		Run ("drag 300 0");
		Fire (0.5f);
		// After the first Fire, the turn back and GunChange select the launcher: index 5, 3
		// rockets, its own cursor and the granadeShoot sprite on the shoot button.
		Run ("drag -300 0", "click GunChange");
		Assert.Equal (5, Guns.selectedGun);
		Assert.Equal ("3/3", Text ("Bullets"));
		Assert.True (Find ("Cursor2"));
		Assert.Equal ("granadeShoot", HUD._instance.shootButton.sprite.name);
		Fire (0.1f);
		Assert.Equal (1, GameManager.enemiesKilled);
		Run ("drag 300 0");
		Fire (2.1f);
		// Emptying the launcher swaps back one second later to gun 0 with a full 30-round clip;
		// GunChange then stays on gun 0.
		Assert.Equal ("0/3", Text ("Bullets"));
		Run ("wait 1");
		Assert.Equal (0, Guns.selectedGun);
		Assert.Equal ("30/30", Text ("Bullets"));
		Assert.Equal ("gunDisplay", HUD._instance.weaponDisplay.GetComponent<Image> ().sprite.name);
		Run ("click GunChange");
		Assert.Equal (0, Guns.selectedGun);
	}

	[Fact]
	public void LauncherSwapOnlyFromIdle ()
	{
		PlayerPrefs.SetInt ("onTimeLauncer", 1);
		Arrive ("Level5");
		// With playerCount forced to 2, GunChange does nothing. Back at 0, two clicks swap to the
		// launcher and back again, leaving gun 0 and its display sprite.
		PlayerAnimator.SetInteger ("playerCount", 2);
		Run ("click GunChange");
		Assert.Equal (0, Guns.selectedGun);
		PlayerAnimator.SetInteger ("playerCount", 0);
		Run ("click GunChange", "click GunChange");
		Assert.Equal (0, Guns.selectedGun);
		Assert.Equal ("gunDisplay", HUD._instance.weaponDisplay.GetComponent<Image> ().sprite.name);
	}

	[Fact]
	public void AlertedEnemiesTurnFireAndHurtThePlayerAndTheTankShakesTheCamera ()
	{
		PlayerPrefs.SetInt ("onTimeLauncer", 1);
		Arrive ("Level3");
		Run ("click ContinueTutorial", "wait 5", "drag 300 0");
		Transform hiding = Find ("EnemyHiding").transform;
		string printed = Run ("press Shoot", "release Shoot", "wait 1.6");
		// Within 1.6 seconds of the single shot, the hiding enemy's body rotation is on, the
		// camera shake has started and the enemy stands at its first cover; once the shake ends,
		// the camera's local position is back at zero.
		Assert.True (hiding.GetComponent<BodyRotateSegmentEnemy> ().enabled);
		Assert.True (Camera.main.GetComponent<CameraShakeNew> ().shakeDuration > 0f);
		Assert.Equal (Find ("EnemyHidingCover").transform.position, hiding.position);
		Run ("wait 0.6");
		Assert.Equal (Vector3.zero, Camera.main.transform.localPosition);
		printed += Run ("wait 2.7");
		Assert.Equal (150f, hiding.localEulerAngles.y, 0);
		Assert.Contains ("[sound] enemyFire1", printed);
		// By then the enemy has turned to 150 degrees and fired, taking the player from 100 to 97
		// health.
		Assert.Equal ("97", Text ("Health"));
		// After each burst it walks on to its next cover and fires again.
		Run ("wait 14.5");
		Assert.Equal (Find ("EnemyHidingCover1").transform.position, hiding.position);
		Assert.Contains ("[sound] enemyFire1", Run ("wait 10"));
		Assert.Equal (Find ("EnemyHidingCover2").transform.position, hiding.position);
		Run ("wait 10");
		Assert.Equal (Find ("EnemyHidingCover3").transform.position, hiding.position);
		// The next area's hide-shoot enemy runs to its cover at the alert.
		Run ("drag -300 0");
		Kill ();
		Run ("drag -100 0");
		Kill ();
		// Two kills clear the area, and 4.5 seconds bring the helicopter to the next one before
		// the enemy's spawn point is recorded.
		Run ("wait 4.5");
		Transform hider = Find ("EnemyHideShoot").transform;
		Vector3 spawn = hider.position;
		Run ("press Shoot", "release Shoot", "wait 3");
		Assert.NotEqual (spawn, hider.position);
		Assert.True (Vector3.Distance (hider.position, Find ("EnemyHideShootCover").transform.position) <= 1f);
	}

	[Fact]
	public void AHideShootEnemyHitWhileFiringFiresAgain ()
	{
		Arrive ("Level1");
		Kill ();
		Run ("drag -100 0", "wait 1", "press Shoot", "release Shoot");
		// Health is still 100 right after the shot and 99 five seconds later.
		Assert.Equal ("100", Text ("Health"));
		Run ("wait 5");
		Assert.Equal ("99", Text ("Health"));
	}

	[Fact]
	public void AMachineGunnerSentToItsCoverFiresOnceTurnedInOneBurstLoop ()
	{
		Arrive ("Level1");
		// Setting isRunning directly, with no shot fired, is enough for enemyFire2 to play within
		// five seconds.
		Find ("EnemyMachineGun").GetComponent<EnemyMachineGun> ().isRunning = true;
		Assert.Contains ("[sound] enemyFire2", Run ("wait 5"));
		// The burst loop that the alert starts on the way is replaced on arrival, not doubled.
		Arrive ("Level1");
		Run ("drag 300 0");
		Find ("EnemyMachineGun").GetComponent<EnemyMachineGun> ().isRunning = true;
		Run ("press Shoot", "release Shoot", "wait 3");
		// Split length minus one counts the sound lines: exactly 14 in 8 seconds.
		Assert.Equal (14, Run ("wait 8").Split ("[sound] enemyFire2").Length - 1);
	}

	[Fact]
	public void EnemyFireAndTheAlertAreSilentWithSoundOff ()
	{
		// With soundKey at 1, the alert flag is still set but no enemy sound line is printed.
		PlayerPrefs.SetInt ("soundKey", 1);
		Arrive ("Level1");
		string printed = Run ("drag 300 0", "press Shoot", "release Shoot", "wait 5");
		Assert.True (GameManager.sendAlert);
		Assert.DoesNotContain ("[sound] enemy", printed);
	}

	[Fact]
	public void PlayerDiesAtZeroHealthAndLevelFailedFollowsFourSecondsLater ()
	{
		Arrive ("Level4");
		Run ("click ContinueLevel4", "wait 5");
		// HurtPlayer takes health from 100 to 70 and shows the blood splatter at full alpha, which
		// is gone 0.6 seconds later.
		HUD._instance.HurtPlayer (30f);
		Assert.Equal ("70", Text ("Health"));
		Assert.Equal (1f, HUD._instance.bloodSplatter.GetComponent<Image> ().canvasAlpha);
		Run ("wait 0.6");
		Assert.Equal (0f, HUD._instance.bloodSplatter.GetComponent<Image> ().canvasAlpha);
		Run ("press Shoot", "release Shoot");
		// The loop waits one second at a time, up to 60, for the alerted enemies to kill the
		// player, and it stops as soon as the level has failed.
		for (int i = 0; i < 60 && !GameManager.isLevelFailed; i++)
			Run ("wait 1");
		Assert.True (GameManager.isLevelFailed);
		Assert.Equal (27, PlayerAnimator.GetInteger ("playerCount"));
		Run ("wait 4");
		Assert.Equal ("LevelFailed", Scene);
	}

	[Fact]
	public void GameOverRunsOnceAndNeverAfterAWin ()
	{
		Arrive ("Level1");
		GameManager.isLevelComplete = true;
		// With isLevelComplete set, GameOver changes nothing. After it is cleared, two calls still
		// count one fail and load LevelFailed.
		Manager.GameOver ();
		Assert.False (GameManager.isLevelFailed);
		Assert.True (Find ("HUD"));
		GameManager.isLevelComplete = false;
		Manager.GameOver ();
		Manager.GameOver ();
		Run ("wait 4.1");
		Assert.Equal ("LevelFailed", Scene);
		Assert.Equal (1, LevelFailed.failCount);
	}

	[Fact]
	public void ClearingEveryAreaWinsTheLevelAndShowsTheResult ()
	{
		// From 6 energies the win adds one, making 7.
		PlayerPrefs.SetInt ("NoOfEnergies", 6);
		Arrive ("Level1");
		Kill ();
		Run ("drag -100 0");
		Kill ();
		// Two kills empty the first area before the helicopter has reached the next; 4.5 seconds
		// later currentArea is 2.
		Assert.Equal (0, GameManager.EnemyCount);
		Assert.False (HelicopterManager._instance.reachedInArea);
		Run ("wait 4.5");
		Assert.Equal (2, Manager.currentArea);
		Kill ();
		Run ("drag 100 0");
		Kill ();
		Run ("wait 1.6", "drag 100 10", "press Shoot", "release Shoot", "drag 0 -10", "wait 6", "drag -100 0");
		Kill ();
		Run ("drag -100 0", "press Shoot", "wait 1", "release Shoot");
		Assert.True (GameManager.isLevelComplete);
		// The win raises unlockLevels to 2, one past Level1; a second later the victory shows and
		// the fan top spins.
		Assert.Equal (2, PlayerPrefs.GetInt ("unlockLevels"));
		Assert.Equal (7, PlayerPrefs.GetInt ("NoOfEnergies"));
		Run ("wait 1");
		Assert.True (Find ("Victory"));
		Assert.True (Manager.fanTop.GetComponent<ObjectRotateTo> ().enabled);
		Assert.Contains (PlayerAnimator.GetInteger ("playerCount"), new[] { 25, 26 });
		Run ("wait 2");
		Assert.Equal ("LevelCompleted", Scene);
		Assert.Equal ("7", Text ("Kills"));
		Assert.Equal ("1", Text ("Headshots"));
		Assert.Equal ("1400", Text ("Reward"));
		// Time reads 0 minutes and the Timer's seconds padded to two digits, since the whole level
		// takes under a minute.
		Assert.Equal ("0:" + Timer.Seconds.ToString ("00"), Text ("Time"));
	}

	[Fact]
	public void AWinUnlocksOnlyPastTheSavedLevelAndLevelTwentyGoesHome ()
	{
		PlayerPrefs.SetInt ("unlockLevels", 5);
		Arrive ("Level1");
		// Setting currentArea to the number of target lists and calling CheckTargets wins without
		// play. A Level1 win leaves the saved 5 alone, as it doesn't lower the value; a Level20
		// win saves 21 and heads for Menu through Loading.
		Manager.currentArea = Manager.allTargetsList.Length;
		GameManager.EnemyCount = 10;
		Manager.CheckTargets ();
		Assert.Equal (5, PlayerPrefs.GetInt ("unlockLevels"));
		Arrive ("Level20");
		Manager.currentArea = Manager.allTargetsList.Length;
		GameManager.EnemyCount = 10;
		Manager.CheckTargets ();
		Assert.Equal (21, PlayerPrefs.GetInt ("unlockLevels"));
		Run ("wait 3.1");
		Assert.Equal ("Menu", Loading.nextlevel);
		Assert.Equal ("Loading", Scene);
	}

	[Fact]
	public void SubwayTrainStartsWithTheAlertCarriesTheHelicopterAndOpensItsAreas ()
	{
		// Without Continue, the alert starts between 2.9 and 3.1 seconds after load, and the
		// helicopter is parented to the train.
		Run ("load Level6", "wait 2.9");
		Assert.False (GameManager.sendAlert);
		Run ("wait 0.2");
		Assert.True (GameManager.sendAlert);
		Assert.Equal (Find ("Train").transform, Manager.mainHelicopter.transform.parent);
		Run ("click Continue", "wait 4");
		Assert.Equal (40f, Find ("Train").transform.position.z, 2);
		Assert.Equal (Find ("Point1").transform.position, Manager.mainHelicopter.transform.position);
		Kill ();
		Run ("drag -100 0");
		Kill ();
		// Clearing the first area activates Area2; three seconds later the helicopter is at
		// Point2, and the Jeep appears only after the next kill.
		Assert.True (Find ("Area2"));
		Run ("wait 3");
		Assert.Equal (Find ("Point2").transform.position, Manager.mainHelicopter.transform.position);
		Assert.False (Find ("Jeep"));
		Kill ();
		Assert.True (Find ("Jeep"));
	}

	[Fact]
	public void SeaLevelPlaysThrough ()
	{
		Arrive ("Level2");
		Run ("click ContinueTutorial", "wait 5");
		Vector3 boat = Find ("SpeedBoat").transform.position;
		// Each entry turns to the next target, or waits out the 4.5-second flight, before Kill
		// shoots; drag 0 0 fires at the current aim.
		foreach (string turn in new[] { "drag 0 0", "drag -100 0", "wait 4.5", "drag 100 0", "drag 100 0" }) {
			Run (turn);
			Kill ();
		}
		Assert.True (GameManager.isLevelComplete);
		Assert.NotEqual (boat, Find ("SpeedBoat").transform.position);
	}

	[Fact]
	public void TimerCountsUpOnTheHud ()
	{
		Arrive ("Level1");
		// Arrive's five seconds show as 0:05; 60.5 more give 1:05, with minutes unpadded and
		// seconds padded to two digits.
		Assert.Equal ("0:05", Text ("Timer"));
		Run ("wait 60.5");
		Assert.Equal ("1:05", Text ("Timer"));
	}

	[Fact]
	public void PauseStopsTimeHidesTheHudAndResumesRestartsOrGoesHome ()
	{
		Arrive ("Level1");
		Run ("click PauseBtn");
		Assert.Equal (0f, Time.timeScale);
		Assert.False (Find ("HUD"));
		Vector3 heli = Manager.mainHelicopter.transform.position;
		string timer = Timer.Seconds.ToString ();
		Run ("wait 2");
		// While paused, the Timer's seconds don't change across a two-second wait.
		Assert.Equal (timer, Timer.Seconds.ToString ());
		Assert.Contains ("[sound stopped] bgSound", Run ("click Music"));
		Run ("click Resume");
		Assert.Equal (1f, Time.timeScale);
		Assert.True (Find ("HUD"));
		Run ("click PauseBtn", "click Restart", "wait 0.5");
		Assert.Equal ("Level1", Scene);
		Run ("click Continue", "click PauseBtn", "click Home", "wait 0.5");
		Assert.Equal ("Menu", Scene);
	}

	[Fact]
	public void EscapeInALevelTogglesTheQuitPageAndQuitGoesToMenu ()
	{
		Arrive ("Level1");
		Run ("key Escape");
		Assert.Equal (0f, Time.timeScale);
		Assert.True (Find ("QuitPage"));
		Run ("key Escape");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Find ("QuitPage"));
		Run ("key Escape", "click QuitYes");
		Assert.Equal ("Loading", Scene);
		Run ("wait 0.5");
		Assert.Equal ("Menu", Scene);
	}

	[Fact]
	public void TutorialsTeachShootingThenZoomAndEndInTheirPopups ()
	{
		Run ("load TutorialHelp1", "click Continue", "click ContinueTutorial");
		// TutorialHelp1 disables zoom and shows the shoot help, which is gone once Shoot is used
		// after the flight.
		Assert.False (HUD._instance.zoomBtn.enabled);
		Assert.True (Find ("ShootHelp"));
		Run ("wait 5");
		Fire (1f);
		Assert.False (Find ("ShootHelp"));
		Run ("wait 6");
		Fire (1f);
		Run ("wait 3.1");
		Assert.True (Find ("TutorialComplete1"));
		Run ("click NextTutorial", "wait 0.5");
		Assert.Equal ("TutorialHelp2", Scene);
		Run ("click Continue", "click Zoom");
		Assert.False (Find ("ZoomHelp"));
		Assert.True (HUD._instance.shootButton.enabled);
		Run ("wait 5");
		Fire (1f);
		Run ("wait 2.1");
		// After this shot the bullets help shows with the helicopter stopped; stepping through
		// both helps and firing again saves tutorialDone as 1.
		Assert.True (Find ("BulletsHelp"));
		Assert.False (HelicopterManager._instance.enabled);
		Run ("click BulletsHelpNext", "click HealthHelpNext", "wait 5");
		Fire (1f);
		Run ("wait 3.1");
		Assert.Equal (1, PlayerPrefs.GetInt ("tutorialDone"));
		Assert.True (Find ("TutorialComplete2"));
		Run ("click TutorialDone", "wait 0.1");
		Assert.Equal ("TutorialLevelComplete", Scene);
	}

	[Fact]
	public void SceneryMovesSpinsTweensAndFollows ()
	{
		Run ("load Level2", "wait 0.1");
		// The level shows one of two vehicles: shown holds its number, and 3 - shown names the
		// other, which must be hidden along with its health bar.
		int shown = Find ("Vehicle1") ? 1 : 2;
		Assert.False (Find ("Vehicle" + (3 - shown)));
		GameObject bar = Find ("VehicleHealth" + shown);
		Assert.False (Find ("VehicleHealth" + (3 - shown)));
		Vector3 viewport = Find ("HealthCamera").GetComponent<Camera> ().WorldToViewportPoint (Find ("Vehicle" + shown).transform.position);
		Assert.Equal (viewport, bar.transform.position);
		Assert.Equal (new Rect (20, 20, 160, 160), Find ("RadarInset").GetComponent<GUITexture> ().pixelInset);
		Screen.width = 1920;
		// The radar inset scales with screen width: at 1280 it starts at x 20, and loaded at 1920
		// it starts at 20 × 1920 / 1280 = 30. Width is restored right after the load, yet the
		// inset keeps 30, so it is set as the scene loads.
		Run ("load Level2", "wait 0.1");
		Screen.width = 1280;
		Assert.Equal (30f, Find ("RadarInset").GetComponent<GUITexture> ().pixelInset.x);
		Find ("Crosshair").transform.eulerAngles = new Vector3 (10, 20, 30);
		Manager.fanTop.GetComponent<ObjectRotateTo> ().enabled = true;
		SpeedBoats boat = Find ("SpeedBoat").GetComponent<SpeedBoats> ();
		boat.speed = 400f;
		string visited = "";
		// At speed 400 the boat is sampled every 0.02 seconds; the pattern requires waypoints 1, 2
		// and 3, a wrap to 0, then 1.
		for (int i = 0; i < 120; i++) {
			Run ("wait 0.02");
			visited += boat.currentWayPoint;
		}
		Assert.Matches ("1+2+3+0+1", visited);
		Assert.Equal (0f, Find ("Crosshair").transform.eulerAngles.z, 2);
		Assert.NotEqual (0f, Manager.fanTop.transform.localEulerAngles.y);
		Run ("wait 3");
		Assert.False (Find ("Smoke"));
		Manager.victoryAnimation.SetActive (true);
		GameObject top = Find ("VictoryTop");
		Assert.NotEqual (0f, top.transform.position.x);
		Run ("wait 1");
		// The victory top starts off at a nonzero x and reaches x 0 within a second.
		Assert.Equal (0f, top.transform.position.x, 2);
	}
}
