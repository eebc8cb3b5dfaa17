// Stand-in for the MoPub ads plug-in (MoPubAds): an ad service that shows nothing here. It keeps
// what it was asked, in order, as "load:", "show:", "initBanner:", "showBanner" and "hideBanner".
using System.Collections.Generic;

public enum MoPubAdPosition
{
	TopLeft
}

public static class MoPubAds
{
	public static readonly List<string> calls = new List<string> ();

	// Ad unit ids are the publisher's; these are placeholders.
	public static string _interstitialOnStartId = "YOUR_INTERSTITIAL_ON_START_ID";
	public static string _interstitialOnExit = "YOUR_INTERSTITIAL_ON_EXIT_ID";
	public static string _interstitialOnGpEndId = "YOUR_INTERSTITIAL_ON_GAMEPLAY_END_ID";
	public static string _interstitialOnPause = "YOUR_INTERSTITIAL_ON_PAUSE_ID";
	public static string _interstitialOnPauseReturn = "YOUR_INTERSTITIAL_ON_PAUSE_RETURN_ID";
	public static string _interstitialOnSelectionId = "YOUR_INTERSTITIAL_ON_SELECTION_ID";
	public static string _bannerAdUnitId = "YOUR_BANNER_AD_UNIT_ID";

	public static void loadAd (string adUnitId)
	{
		calls.Add ("load:" + adUnitId);
	}

	public static void showAd (string adUnitId)
	{
		calls.Add ("show:" + adUnitId);
	}

	public static void initBanner (string adUnitId, MoPubAdPosition position)
	{
		calls.Add ("initBanner:" + adUnitId);
	}

	public static void showBanner ()
	{
		calls.Add ("showBanner");
	}

	public static void hideBanner ()
	{
		calls.Add ("hideBanner");
	}
}
