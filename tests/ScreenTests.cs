/*
 * Drives the screens around the levels (menu, selection, settings, store, loading, result and
 * failure pages) with Run commands. It then checks the loaded scene, UI text and images,
 * PlayerPrefs, and the printed lines for sounds, urls, billing and toasts. Most clicks pass
 * through a background fade, so a wait of about half a second comes before the scene is read.
 * Static fields such as LevelSelection.selectedLevel, Loading.nextlevel and GameManager's counters
 * are set by hand to stage a result page without playing a level.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The screens outside the levels, driven by typed commands.</summary>
public class ScreenTests : GameTest
{
	static string Scene { get { return Application.loadedLevelName; } }

	[Fact]
	public void MenuMusicSurvivesScenesAndGoesWhenLoadingOpens ()
	{
		Assert.Contains ("[sound] MenuBgSound", booted);
		Run ("click Play", "wait 1");
		// After a scene change exactly one MenuBgSound object exists, so the music carries over
		// without a second copy, and Loading removes it.
		Assert.Single (EngineHost.objects.FindAll (o => o.name == "MenuBgSound"));
		Run ("click Level1", "wait 1", "click Play", "wait 0.55");
		Assert.Equal ("Loading", Scene);
		Assert.Null (Find ("MenuBgSound"));
		// musicKey 1 turns music off, so going back to the menu through Loading, with no next
		// level set, prints no menu music.
		PlayerPrefs.SetInt ("musicKey", 1);
		Loading.nextlevel = null;
		string printed = Run ("load Loading", "wait 1");
		Assert.Equal ("Menu", Scene);
		Assert.DoesNotContain ("[sound] MenuBgSound", printed);
	}

	[Fact]
	public void SceneButtonsFadeTheBackgroundClickOnlyWithSoundOnAndLoadTheirScenes ()
	{
		Run ("load GunSelection", "wait 0.2");
		Assert.Contains ("[sound] buttonSound", Run ("click Home"));
		// Each scene button plays its click sound and starts the background fade; the scene
		// changes only after the wait.
		Assert.True (Find ("BgFadeObj").GetComponent<Image> ().canvasAlpha > 0f);
		Run ("wait 0.5");
		Assert.Equal ("Menu", Scene);
		string printed = Run ("click Settings");
		Assert.Contains ("[sound] buttonSound", printed);
		Assert.True (Find ("BgFadeObj").GetComponent<Image> ().canvasAlpha > 0f);
		Run ("wait 0.5");
		Assert.Equal ("Settings", Scene);
		Run ("click Sound");
		// With Sound switched off, the Back click is silent.
		printed = Run ("click Back", "wait 0.5");
		Assert.DoesNotContain ("[sound] buttonSound", printed);
		Assert.Equal ("Menu", Scene);
		Run ("click Store", "wait 0.5");
		Assert.Equal ("Store", Scene);
		Run ("click Back", "wait 0.5", "click Play", "wait 0.5", "click Level1", "wait 0.5");
		Assert.Equal ("GunSelection", Scene);
		Run ("click Back", "wait 0.5");
		Assert.Equal ("LevelSelection", Scene);
		Run ("click Back", "wait 0.5");
		Assert.Equal ("Menu", Scene);
	}

	[Fact]
	public void SettingsBackReturnsToTheSceneRememberedByTheStore ()
	{
		// Store's Back returns to MainMenu.currentSceneLoaded, here Settings.
		Run ("click Settings", "wait 0.5", "click Store", "wait 0.5", "click Back", "wait 0.5");
		Assert.Equal ("Settings", MainMenu.currentSceneLoaded);
		Assert.Equal ("Settings", Scene);
	}

	[Fact]
	public void OutsideLinksOpenTheirUrls ()
	{
		string printed = Run ("click MoreGames", "click Feedback");
		// One Run clicks both buttons, so both url lines must appear in its single printed result.
		Assert.Contains ("[url] https://play.google.com/store/apps/developer?id=Example+Studio", printed);
		Assert.Contains ("[url] mailto:feedback@studio.example?subject=Air%20Shooter%203d&body=Air%20Shooter%203D%20Feedbck", printed);
	}

	[Fact]
	public void RateUsPaysOnlyWhenRatenewIsOne ()
	{
		PlayerPrefs.SetInt ("unlockLevels", 5);
		Run ("load LevelCompleted", "wait 0.1", "click Next", "wait 0.5");
		Assert.False (Find ("Main"));
		Assert.True (Find ("RateText"));
		int coins = PlayerPrefs.GetInt ("totalMoney");
		// With unlockLevels at 5, Next shows the rate text. The first RateUs opens the store page
		// but pays nothing; after RateClicked is cleared and ratenew is set to 1, a click pays 500
		// coins and saves RateClicked as 1.
		Assert.Contains ("[url] market://details?id=com.example.aerialstrikemission", Run ("click RateUs"));
		Assert.Equal (coins, PlayerPrefs.GetInt ("totalMoney"));
		PlayerPrefs.SetInt ("RateClicked", 0);
		GameConfigs2015.ratenew = 1;
		Run ("click RateUs");
		Assert.Equal (coins + 500, PlayerPrefs.GetInt ("totalMoney"));
		Assert.Equal (1, PlayerPrefs.GetInt ("RateClicked"));
	}

	[Fact]
	public void RatePopupShowsOnlyAtItsUnlockCountsUntilRated ()
	{
		PlayerPrefs.SetInt ("unlockLevels", 6);
		// At 6 unlocked levels Next goes straight on, while at 19 the rate popup shows; once
		// RateClicked is 1, it no longer does.
		Run ("load LevelCompleted", "wait 0.1", "click Next", "wait 0.5");
		Assert.Equal ("LevelSelection", Scene);
		PlayerPrefs.SetInt ("unlockLevels", 19);
		Run ("load LevelCompleted", "wait 0.1", "click Next", "wait 0.5");
		Assert.True (Find ("RateUs"));
		Run ("click RateClose", "wait 0.1");
		Assert.Equal ("LevelSelection", Scene);
		PlayerPrefs.SetInt ("RateClicked", 1);
		Run ("load LevelCompleted", "wait 0.1", "click Next", "wait 0.5");
		Assert.Equal ("LevelSelection", Scene);
	}

	[Fact]
	public void LeaderboardAndAchievementsReachPlayGames ()
	{
		string printed = Run ("wait 1", "click LeaderBoard", "click Achievements");
		Assert.Contains ("[play games] showLeaderboard leaderboard_total_coins", printed);
		Assert.Contains ("[play games] showAchievements", printed);
		PlayerPrefs.SetInt ("unlockLevels", 6);
		PlayerPrefs.SetInt ("totalMoney", 100);
		LevelSelection.selectedLevel = 5;
		printed = Run ("load LevelCompleted");
		// With 100 coins and level 5 done, the result page submits 4600 and unlocks the first and
		// 5-mission achievements but not the 10-mission one.
		Assert.Contains ("[play games] submitScore leaderboard_total_coins 4600", printed);
		Assert.Contains ("unlockAchievement achievement_first_mission", printed);
		Assert.Contains ("unlockAchievement achievement_5_missions", printed);
		Assert.DoesNotContain ("achievement_10_missions", printed);
	}

	[Fact]
	public void BackKeyFollowsEachScene ()
	{
		// Escape on the menu scales the quit page to 1 and back to 0; on GunSelection and
		// LevelFailed it goes to LevelSelection.
		Run ("wait 1", "key Escape");
		Assert.Equal (1f, Find ("QuitPage").transform.localScale.x);
		Run ("key Escape");
		Assert.Equal (0f, Find ("QuitPage").transform.localScale.x);
		Run ("load GunSelection", "wait 0.2", "key Escape");
		Assert.Equal ("LevelSelection", Scene);
		Run ("load LevelFailed", "key Escape");
		Assert.Equal ("LevelSelection", Scene);
		// With the refill popup open, the first Escape only closes it and the second goes to Menu.
		Run ("wait 0.2", "click Claim", "click AddEnergy", "key Escape");
		Assert.Equal ("LevelSelection", Scene);
		Assert.False (Find ("RefillPopUp"));
		Run ("key Escape");
		Assert.Equal ("Menu", Scene);
	}

	[Fact]
	public void QuitPageShowsByScaleAndQuitEndsTheProgram ()
	{
		// The quit page is hidden by zero scale, and Yes can't be clicked while it is at zero.
		Assert.Equal (0f, FindObjectOfQuit ().quitPage.transform.localScale.x);
		Run ("key Escape");
		Assert.Equal (1f, FindObjectOfQuit ().quitPage.transform.localScale.x);
		Run ("click No");
		Assert.Equal (0f, FindObjectOfQuit ().quitPage.transform.localScale.x);
		Assert.Contains ("can't be clicked", Run ("click Yes"));
		Run ("key Escape");
		// Execute is called directly here and must return false for Yes once the page is shown.
		Assert.False (ConsoleHost.Execute ("click Yes"));
	}

	/// <summary>
	/// Looks the QuitPage up again on each call, so every assert reads the one in the current
	/// scene.
	/// </summary>
	static QuitPage FindObjectOfQuit ()
	{
		return Object.FindObjectOfType<QuitPage> ();
	}

	[Fact]
	public void LevelSelectionShowsCoinsAndOpensLevelsUpToTheUnlockedOne ()
	{
		Run ("click Play", "wait 0.5");
		Assert.Equal (1, PlayerPrefs.GetInt ("unlockLevels"));
		PlayerPrefs.SetInt ("unlockLevels", 3);
		PlayerPrefs.SetInt ("totalMoney", 250);
		Run ("load LevelSelection", "wait 0.1");
		Assert.Equal ("250", Text ("Coins"));
		// Levels up to unlockLevels are clickable with their first child hidden; past it, the
		// button isn't a raycast target and the child shows.
		Assert.True (Find ("Level3").GetComponent<Image> ().raycastTarget);
		Assert.False (Find ("Level3").transform.GetChild (0).gameObject.activeSelf);
		Assert.False (Find ("Level4").GetComponent<Image> ().raycastTarget);
		Assert.True (Find ("Level4").transform.GetChild (0).gameObject.activeSelf);
		// A level 20 win saves one past the last level button.
		PlayerPrefs.SetInt ("unlockLevels", 21);
		Run ("load LevelSelection", "wait 0.1");
		Assert.True (Find ("Level20").GetComponent<Image> ().raycastTarget);
		Assert.False (Find ("Level20").transform.GetChild (0).gameObject.activeSelf);
	}

	[Fact]
	public void PickingALevelRemembersItAndOpensGunSelection ()
	{
		Run ("click Play", "wait 0.5", "click Level1", "wait 0.5");
		Assert.Equal (1, LevelSelection.selectedLevel);
		Assert.Equal ("GunSelection", Scene);
		// Picking a level also saves showTutorial as 1.
		Assert.Equal (1, PlayerPrefs.GetInt ("showTutorial"));
	}

	[Fact]
	public void UnlockAllLevelsIsAskedOfBillingAndUnlocksNothingUnpaid ()
	{
		string printed = Run ("click Play", "wait 0.5", "click UnlockAll", "wait 0.5");
		// Unpaid, the billing line reports not paid and unlockLevels stays 1, so Level2 still
		// can't be clicked.
		Assert.Contains ("[billing] purchase unlock_all_levels: not paid", printed);
		Assert.Equal (1, PlayerPrefs.GetInt ("unlockLevels"));
		Assert.Contains ("can't be clicked", Run ("click Level2"));
	}

	[Fact]
	public void GunLabelsShowBuyEquipOrEquipedAndADragTurnsTheModel ()
	{
		PlayerPrefs.SetString ("gunUnlocked2", "unlocked");
		PlayerPrefs.SetString ("gunUnlocked3", "unlocked");
		PlayerPrefs.SetInt ("currentGunSelected", 3);
		Run ("load GunSelection", "wait 0.1");
		// Equip marks an unlocked gun, Equiped the one numbered in currentGunSelected, and BUY a
		// locked one.
		Assert.Equal ("Equip", Find ("Gun2").GetComponentInChildren<Text> ().text);
		Assert.Equal ("Equiped", Find ("Gun3").GetComponentInChildren<Text> ().text);
		Assert.Equal ("BUY", Find ("Gun4").GetComponentInChildren<Text> ().text);
		Run ("drag 200 0");
		Assert.NotEqual (0f, Find ("GunModel").transform.eulerAngles.x);
	}

	[Fact]
	public void StartingALevelSpendsTwoEnergiesOrOpensTheRefill ()
	{
		Run ("click Play", "wait 0.5", "click Level1", "wait 0.5", "click Play");
		// Play spends two energies, 10 to 8, and reaches Level1 through Loading. With only 1 left
		// it stays on GunSelection, spends nothing and opens the refill popup.
		Assert.Equal (8, PlayerPrefs.GetInt ("NoOfEnergies"));
		Assert.Equal ("8/10", Text ("Energies"));
		Assert.True (Find ("EnergyParticle"));
		Run ("wait 0.55");
		Assert.Equal ("Loading", Scene);
		Run ("wait 1");
		Assert.Equal ("Level1", Scene);
		PlayerPrefs.SetInt ("NoOfEnergies", 1);
		Run ("load GunSelection", "wait 0.2", "click Play", "wait 1");
		Assert.Equal ("GunSelection", Scene);
		Assert.Equal (1, PlayerPrefs.GetInt ("NoOfEnergies"));
		Assert.True (Find ("RefillPopUp"));
	}

	[Fact]
	public void EnergyBarSeedsTenOnceAndNeverShowsMore ()
	{
		Run ("click Play", "wait 0.5");
		Assert.Equal ("10/10", Text ("Energies"));
		PlayerPrefs.SetInt ("NoOfEnergies", 14);
		Run ("load LevelSelection", "wait 0.2");
		// Loading LevelSelection cuts a stored 14 down to 10; a stored 7 shows as 7/10, with the
		// bar filled to 7 / 10 = 0.7.
		Assert.Equal (10, PlayerPrefs.GetInt ("NoOfEnergies"));
		PlayerPrefs.SetInt ("NoOfEnergies", 7);
		Run ("load GunSelection", "wait 0.2");
		Assert.Equal ("7/10", Text ("Energies"));
		Assert.Equal (0.7f, Find ("Fill").GetComponent<Image> ().fillAmount, 3);
	}

	[Fact]
	public void RefillCostsThousandCoinsForAFullBarElseOpensTheStore ()
	{
		PlayerPrefs.SetInt ("energyAssignKey", 1);
		PlayerPrefs.SetInt ("NoOfEnergies", 1);
		PlayerPrefs.SetInt ("totalMoney", 1500);
		Run ("load GunSelection", "wait 0.2", "click AddEnergy");
		Assert.True (Find ("BuyEnergy"));
		Assert.False (Find ("EnergyFull"));
		string printed = Run ("click WatchVideo");
		// From 1 energy the video adds one, then coins refill the bar to 10 for 1000 of the 1500,
		// leaving 500.
		Assert.Contains ("[toast] Successfully you gained +1 energy", printed);
		Assert.Equal ("2/10", Text ("Energies"));
		Run ("click RefillWithCoins");
		Assert.Equal (10, PlayerPrefs.GetInt ("NoOfEnergies"));
		Assert.Equal ("10/10", Text ("Energies"));
		Assert.Equal ("500", Text ("Coins"));
		Assert.False (Find ("RefillPopUp"));
		PlayerPrefs.SetInt ("NoOfEnergies", 3);
		// With only 500 coins, refilling from 3 opens the Store instead; at a full bar the popup
		// shows EnergyFull.
		Run ("click AddEnergy", "click RefillWithCoins", "wait 0.1");
		Assert.Equal ("Store", Scene);
		PlayerPrefs.SetInt ("NoOfEnergies", 10);
		Run ("load LevelSelection", "wait 0.2", "click AddEnergy");
		Assert.True (Find ("EnergyFull"));
		Run ("click Close");
		Assert.False (Find ("RefillPopUp"));
	}

	[Fact]
	public void LoadingFollowsTheLoadThenOpensTheNextScene ()
	{
		Loading.nextlevel = "Store";
		Run ("load Loading", "wait 0.15");
		Image bar = Find ("Bar").GetComponent<Image> ();
		float progress = bar.fillAmount;
		Run ("wait 0.05");
		// The bar grows between 0.15 and 0.2 seconds with a percent label, and Store is open by
		// 0.4; with no next level, Loading opens Menu.
		Assert.True (bar.fillAmount > progress);
		Assert.EndsWith ("%", Text ("Percent"));
		Run ("wait 0.2");
		Assert.Equal ("Store", Scene);
		Loading.nextlevel = null;
		Run ("load Loading", "wait 0.5");
		Assert.Equal ("Menu", Scene);
	}

	[Fact]
	public void SensitivityStepsMoveTheDotAndStopAtTheirEnds ()
	{
		Run ("click Settings", "wait 0.5");
		Assert.Equal (3f, PlayerPrefs.GetFloat ("sensitivity"));
		Run ("click Plus", "click Plus");
		// Each Plus adds one: going from 3 to 5 puts the dot at 150, and three more clicks stop at
		// 6 with the dot at 210.
		Assert.Equal (5f, PlayerPrefs.GetFloat ("sensitivity"));
		Assert.Equal (150f, Find ("Dot").transform.localPosition.x);
		Run ("click Plus", "click Plus", "click Plus");
		Assert.Equal (6f, PlayerPrefs.GetFloat ("sensitivity"));
		Assert.Equal (210f, Find ("Dot").transform.localPosition.x);
		for (int i = 0; i < 8; i++)
			Run ("click Minus");
		// Eight Minus clicks from 6 overshoot the low end, which holds at 0.1 with the dot at
		// -150; reloading Settings keeps 0.1.
		Assert.Equal (0.1f, PlayerPrefs.GetFloat ("sensitivity"));
		Assert.Equal (-150f, Find ("Dot").transform.localPosition.x);
		Run ("load Settings", "wait 0.1");
		Assert.Equal (0.1f, PlayerPrefs.GetFloat ("sensitivity"));
	}

	[Fact]
	public void MusicAndSoundTogglesSwapLabelsAndStopTheMusic ()
	{
		Run ("click Settings", "wait 0.5");
		Assert.True (Find ("MusicOn").GetComponent<Text> ().enabled);
		string printed = Run ("click Music");
		// Music off stops the menu music, swaps the labels and keeps bgSound, helicopterSound and
		// ambiance out of Level5; turning it back on restores all three.
		Assert.Contains ("[sound stopped] MenuBgSound", printed);
		Assert.False (Find ("MusicOn").GetComponent<Text> ().enabled);
		Assert.True (Find ("MusicOff").GetComponent<Text> ().enabled);
		string[] levelMusic = { "[sound] bgSound", "[sound] helicopterSound", "[sound] ambiance" };
		printed = Run ("load Level5");
		foreach (string music in levelMusic)
			Assert.DoesNotContain (music, printed);
		Run ("load Settings", "wait 0.5");
		Assert.Contains ("[sound] MenuBgSound", Run ("click Music"));
		printed = Run ("load Level5");
		foreach (string music in levelMusic)
			Assert.Contains (music, printed);
		Run ("load Settings", "wait 0.5", "click Sound");
		Assert.Equal (1, PlayerPrefs.GetInt ("soundKey"));
		Assert.True (Find ("SoundOff").GetComponent<Text> ().enabled);
		Assert.False (Find ("SoundOn").GetComponent<Text> ().enabled);
	}

	[Fact]
	public void StoreAsksBillingForEachSkuAndTheVideoPaysHundredCoins ()
	{
		Run ("click Store", "wait 0.5");
		Assert.Equal ("0", Text ("Coins"));
		Assert.Equal ("BUY", Find ("buy1").GetComponentInChildren<Text> ().text);
		string printed = "";
		for (int i = 1; i <= 7; i++)
			printed += Run ("click buy" + i);
		foreach (string sku in InAppPurchaseManager.allSkus)
			Assert.Contains ("[billing] purchase " + sku + ": not paid", printed);
		Assert.Equal (0, PlayerPrefs.GetInt ("totalMoney"));
		Assert.Contains ("[toast] Successfully you earned 100 coins", Run ("click WatchVideo"));
		Assert.Equal (100, PlayerPrefs.GetInt ("totalMoney"));
	}

	[Fact]
	public void LevelCompletedShowsTheResultPaysAndShowsStarsOneByOne ()
	{
		LevelSelection.selectedLevel = 2;
		PlayerPrefs.SetInt ("totalMoney", 50);
		Run ("load Settings");
		GameManager.enemiesKilled = 6;
		GameManager.headShot = 1;
		GameManager.levelReward = 300;
		Timer.Minutes = 1;
		Timer.Seconds = 5;
		Run ("load LevelCompleted");
		Assert.Equal ("6", Text ("Kills"));
		Assert.Equal ("1", Text ("Headshots"));
		Assert.Equal ("1:05", Text ("Time"));
		Assert.Equal ("2300", Text ("Reward"));
		// With 50 coins and a 2300 reward, Coins shows 50 + 2300 = 2350, and level 2 saves 3
		// stars.
		Assert.Equal ("2350", Text ("Coins"));
		Assert.Equal (3, PlayerPrefs.GetInt ("level2stars"));
		Run ("wait 1.1");
		// Stars show one by one: Star1 after 1.1 seconds while Star2 is not yet shown, and Star3
		// by 2.3.
		Assert.True (Find ("Star1"));
		Assert.False (Find ("Star2"));
		Run ("wait 1.2");
		Assert.True (Find ("Star3"));
		Run ("click Home", "wait 0.4");
		Assert.Equal ("Menu", Scene);
	}

	[Fact]
	public void StarsFollowEachLevelsGoalsAndTheBestIsKept ()
	{
		LevelSelection.selectedLevel = 1;
		GameManager.enemiesKilled = 5;
		Timer.Minutes = 2;
		Run ("load LevelCompleted");
		// Level 1 with 5 kills in 2 minutes earns 2 stars. For level 3 only the headshot and
		// minutes are changed, and its saved 3 stars are kept. Level 21 saves 0 and shows no star.
		Assert.Equal (2, PlayerPrefs.GetInt ("level1stars"));
		LevelSelection.selectedLevel = 3;
		GameManager.headShot = 1;
		Timer.Minutes = 3;
		PlayerPrefs.SetInt ("level3stars", 3);
		Run ("load LevelCompleted");
		Assert.Equal (3, PlayerPrefs.GetInt ("level3stars"));
		LevelSelection.selectedLevel = 21;
		Run ("load LevelCompleted", "wait 3");
		Assert.Equal (0, PlayerPrefs.GetInt ("level21stars"));
		Assert.False (Find ("Star1"));
	}

	[Fact]
	public void LevelFailedCountsFailsRetriesThenShowsTheUpgradeHelp ()
	{
		LevelSelection.selectedLevel = 4;
		Run ("load LevelFailed", "wait 0.1");
		// The first failure counts 1, and Retry reloads Level4 through Loading. On the second
		// Retry the count resets to 0 and the upgrade help shows instead, with Upgrade leading to
		// GunSelection.
		Assert.Equal (1, LevelFailed.failCount);
		Assert.NotEqual ("", Text ("Title") + Text ("Message3"));
		Run ("click Retry");
		Assert.Equal ("Loading", Scene);
		Assert.Equal ("Level4", Loading.nextlevel);
		Run ("load LevelFailed", "wait 0.1", "click Retry");
		Assert.Equal ("LevelFailed", Scene);
		Assert.Equal (0, LevelFailed.failCount);
		Assert.Equal ("Share and unlock the weapon \nto clear the level.", Text ("UpgradeText"));
		Run ("click Upgrade", "wait 0.1");
		Assert.Equal ("GunSelection", Scene);
	}

	[Fact]
	public void UpgradeHelpFromLevelFourWhileAnyGunIsLocked ()
	{
		PlayerPrefs.SetString ("gunUnlocked1", "unlocked");
		LevelSelection.selectedLevel = 3;
		LevelFailed.failCount = 1;
		// With failCount at 1, Retry on level 3 reloads as usual, while on level 4 it shows the
		// upgrade help even with gun 1 unlocked.
		Run ("load LevelFailed", "wait 0.1", "click Retry");
		Assert.Equal ("Loading", Scene);
		LevelSelection.selectedLevel = 4;
		LevelFailed.failCount = 1;
		Run ("load LevelFailed", "wait 0.1", "click Retry");
		Assert.True (Find ("UpgradeHelp"));
		Assert.NotEqual ("", Text ("UpgradeText"));
		Run ("click Home", "wait 0.4");
		Assert.Equal ("Menu", Scene);
	}

	[Fact]
	public void TutorialCompleteShowsThreeStarsThenGoesToLevelSelection ()
	{
		Run ("load TutorialLevelComplete");
		Assert.True (Find ("Tutorial2Text").GetComponent<Text> ().enabled);
		Run ("wait 1.1");
		Assert.True (Find ("Star1"));
		Assert.False (Find ("Star2"));
		Run ("wait 1.2");
		Assert.True (Find ("Star3"));
		Run ("click Next", "wait 0.4");
		Assert.Equal ("LevelSelection", Scene);
	}

	[Fact]
	public void ClaimingTheRewardAddsFiveHundredCoinsAndClosesThePopup ()
	{
		Run ("click Play", "wait 0.5", "click Claim");
		// Claim pays 500 coins and closes its popup, which doesn't come back when LevelSelection
		// reloads.
		Assert.Equal (500, PlayerPrefs.GetInt ("totalMoney"));
		Assert.Equal ("500", Text ("Coins"));
		Assert.False (Find ("ClaimPopUp"));
		Run ("load LevelSelection", "wait 0.1");
		Assert.False (Find ("ClaimPopUp"));
	}
}
