/*
 * Tests the main menu, scene 0. The tests cover the ad calls made on startup, which are recorded
 * in order in MoPubAds.calls; the rate-us dialog after a game; the mode buttons; and the link
 * buttons, checked through Host.openedURL. They also check that the Escape key opens the exit
 * dialog, ending in Host.quit, and that the remove-ads button hides.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	MainMenuScene Menu {
		get { return Find<MainMenuScene> (); }
	}

	[Fact]
	public void OpeningTheMenuRunsTimeAndShowsAdsAndTheRateUsDialog ()
	{
		// Setting timeScale to 0 before the load shows that opening the menu puts it back to 1.
		Time.timeScale = 0;
		Load (0);
		Assert.Equal (1, Time.timeScale);
		// The exact order is checked: two interstitials are loaded, then the banner is set up and
		// shown, then the start interstitial is shown.
		Assert.Equal (new[] { "load:" + MoPubAds._interstitialOnStartId, "load:" + MoPubAds._interstitialOnExit, "initBanner:" + MoPubAds._bannerAdUnitId, "showBanner", "show:" + MoPubAds._interstitialOnStartId }, MoPubAds.calls);
		Assert.False (Menu.rateUsDialoge.activeSelf);

		// Back from a game, with the rate-us count at 2.
		MoPubAds.calls.Clear ();
		// gamepause set marks a return from a game. The start interstitial is skipped, and with
		// rateus at 2 the dialog opens over a hidden logo and the count is reset to 0.
		Constants.gamepause = true;
		PlayerPrefs.SetInt ("rateus", 2);
		Load (0);
		Assert.DoesNotContain ("show:" + MoPubAds._interstitialOnStartId, MoPubAds.calls);
		Assert.True (Menu.rateUsDialoge.activeSelf);
		Assert.False (Menu.logo.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("rateus"));

		MoPubAds.calls.Clear ();
		PlayerPrefs.SetInt ("RemoveAds", 1);
		Load (0);
		// With RemoveAds at 1, no ad call of any kind is made.
		Assert.Empty (MoPubAds.calls);
	}

	[Fact]
	public void ModeButtonsSetTheModeAndLoadTheirScene ()
	{
		Load (0);
		// The beginner button leads to scene 1, the advance button to scene 2 and the play button
		// to scene 1, each after one frame.
		Menu.begginerModeButton ();
		Drive.Frame (frame);
		Assert.True (MainMenuScene.isBeginnerMode);
		Assert.False (MainMenuScene.isAdvanceMode);
		Assert.Equal (1, Application.loadedLevel);

		Load (0);
		Menu.advanceModeButton ();
		Drive.Frame (frame);
		Assert.True (MainMenuScene.isAdvanceMode);
		Assert.False (MainMenuScene.isBeginnerMode);
		Assert.Equal (2, Application.loadedLevel);

		Load (0);
		Menu.playButton ();
		Drive.Frame (frame);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void RateUsAndLinkButtonsOpenTheirAddresses ()
	{
		PlayerPrefs.SetInt ("rateus", 2);
		Load (0);
		// The rate button opens the store page for the app identifier, closes the dialog and
		// restores the logo. The dialog is reopened by hand so that dismiss has something to
		// close.
		Menu.ratusButton ();
		Assert.Equal ("market://details?id=" + AGameUtils.appIdentifier, Host.openedURL);
		Assert.False (Menu.rateUsDialoge.activeSelf);
		Assert.True (Menu.logo.activeSelf);

		Menu.rateUsDialoge.SetActive (true);
		Menu.dismissButton ();
		Assert.False (Menu.rateUsDialoge.activeSelf);

		Menu.moreApps ();
		Assert.Equal ("market://search?q=pub:" + AGameUtils.publisherName, Host.openedURL);
		Menu.feedBack ();
		Assert.StartsWith ("mailto:" + AGameUtils.feedbackAddress, Host.openedURL);
	}

	[Fact]
	public void BackKeyShowsTheExitDialog ()
	{
		Load (0);
		// A key queued in Host.keysDown is seen by the menu on the next frame.
		Host.keysDown.Add (KeyCode.Escape);
		Drive.Frame (frame);
		Assert.Contains ("show:" + MoPubAds._interstitialOnExit, MoPubAds.calls);
		Assert.True (Menu.exitDialogue.activeSelf);
		Assert.False (Menu.logo.activeSelf);

		Menu.exitNo ();
		Assert.False (Menu.exitDialogue.activeSelf);
		Assert.True (Menu.logo.activeSelf);
		// exitNo only restores the menu; quitting happens on exitYes alone.
		Assert.False (Host.quit);
		Menu.exitYes ();
		Assert.True (Host.quit);
	}

	[Fact]
	public void RemoveAdsButtonHidesOnceAdsAreRemoved ()
	{
		Load (0);
		GameObject button = Find<RemoveAds> ().btn_removeAds;
		Drive.Frame (frame);
		Assert.True (button.activeSelf);
		// The button reads the pref during a frame, so the change shows only after the next
		// Drive.Frame.
		PlayerPrefs.SetInt ("RemoveAds", 1);
		Drive.Frame (frame);
		Assert.False (button.activeSelf);
	}
}
