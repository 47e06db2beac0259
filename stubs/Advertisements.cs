// Stand-in for Unity Ads: no network. It is initialized by Initialize and ready from then on; an ad
// shown is written with Debug.Log and finishes.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isSupported => true;
		public static bool isInitialized { get; internal set; }

		public static void Initialize(string gameId) => Initialize(gameId, false);

		public static void Initialize(string gameId, bool testMode)
		{
			isInitialized = true;
			Debug.Log("Unity Ads: initialized for " + gameId);
		}

		public static bool IsReady() => isInitialized;
		public static bool IsReady(string placementId) => isInitialized;
		public static void Show() => Show("the default placement", null);

		public static void Show(string placementId, ShowOptions options)
		{
			Debug.Log("Unity Ads: ad shown, " + placementId);
			options?.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
