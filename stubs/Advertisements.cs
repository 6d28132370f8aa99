// Stand-in for the engine's ad service (UnityEngine.Advertisements). A plain stand-in: a video is
// always ready, and showing one prints its placement and reports it watched to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool IsReady (string placementId) { return true; }

		public static void Show (string placementId, ShowOptions options)
		{
			Console.WriteLine ("[ad] video " + (placementId ?? "(default)"));
			options?.resultCallback?.Invoke (ShowResult.Finished);
		}
	}
}
