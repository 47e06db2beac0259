// Stand-in for Chartboost: no network; an interstitial shown is written with Debug.Log.
using UnityEngine;

namespace ChartboostSDK
{
	public enum CBLocation
	{
		HomeScreen
	}

	public static class Chartboost
	{
		public static void showInterstitial(CBLocation location) => Debug.Log("Chartboost: interstitial shown at " + location);
	}
}
