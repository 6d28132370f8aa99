using UnityEngine;

/// <summary>
/// Leaderboard and achievements through Play Games services.
/// </summary>
public class GSConfig : MonoBehaviour {

	public static string LeaderBoardID = "leaderboard_total_coins";
	// One achievement for each count of levels cleared.
	static int[] levelsCleared = { 1, 5, 10, 15, 20 };
	static string[] achievementIDs = { "achievement_first_mission", "achievement_5_missions", "achievement_10_missions", "achievement_15_missions", "achievement_20_missions" };

	public static void CheckAchievments () {
		for (int i = 0; i < levelsCleared.Length; i++) {
			if (PlayerPrefs.GetInt ("unlockLevels") - 1 >= levelsCleared [i]) {
				Prime31.PlayGameServices.unlockAchievement (achievementIDs [i]);
			}
		}
	}

	public static void ShowLeaderBoard () {
		Prime31.PlayGameServices.showLeaderboard (LeaderBoardID);
	}

	public static void ShowAchievements () {
		Prime31.PlayGameServices.showAchievements ();
	}
}
