// Plain stand-ins for the ad services (Chartboost, admobnew, AdController): each logs its call
// and shows nothing.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();

		public override string ToString () { return "Default"; }
	}

	public static class Chartboost
	{
		public static void cacheInterstitial (CBLocation location) { Debug.Log("Chartboost cacheInterstitial " + location); }
		public static void showInterstitial (CBLocation location) { Debug.Log("Chartboost showInterstitial " + location); }
		public static void cacheMoreApps (CBLocation location) { Debug.Log("Chartboost cacheMoreApps " + location); }
		public static void cacheRewardedVideo (CBLocation location) { Debug.Log("Chartboost cacheRewardedVideo " + location); }
	}
}

public static class admobnew
{
	public static void showinerstial () { Debug.Log("admob showinerstial"); }
}

public static class AdController
{
	public const int TYPE_DISPLAY = 1;

	public static void initAdWithSectionId (string sectionId, int type) { Debug.Log("AdController initAdWithSectionId " + sectionId + " " + type); }
	public static void loadAd () { Debug.Log("AdController loadAd"); }
}
