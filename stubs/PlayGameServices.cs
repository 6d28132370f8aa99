// Stand-in for the leaderboard and achievements plug-in (Prime31.PlayGameServices). It prints
// each call with its arguments; there is no sign-in and nothing is sent.
using System;

namespace Prime31
{
	public static class PlayGameServices
	{
		public static void submitScore (string leaderboardId, long score, string scoreTag)
		{
			Console.WriteLine ("[play games] submitScore " + leaderboardId + " " + score);
		}

		public static void showLeaderboard (string leaderboardId)
		{
			Console.WriteLine ("[play games] showLeaderboard " + leaderboardId);
		}

		public static void showAchievements ()
		{
			Console.WriteLine ("[play games] showAchievements");
		}

		public static void unlockAchievement (string achievementId)
		{
			Console.WriteLine ("[play games] unlockAchievement " + achievementId);
		}
	}
}
