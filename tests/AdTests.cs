/*
 * Checks the home scene's ad, store and sign-in calls through the captured log. Each test
 * launches, sends clicks or keys, and asserts which calls were printed and which objects are
 * active. Launches within a test share that test's save file, so counts kept in it carry from one
 * launch to the next.
 */
using System;
using UnityEngine;
using Xunit;

public class AdTests : Game
{
	[Fact]
	public void HomeShowsItsAdsAndAnInterstitialHidesTheUiUntilClosed ()
	{
		Launch ();
		// Six more frames (0.2 s at 30 per second) pass before the log is read for the home ads.
		Wait (0.2f);
		Assert.Contains ("initWebView", log.ToString ());
		Assert.Contains ("showBannerAd 0", log.ToString ());
		Assert.Contains ("addCustomSizeAd", log.ToString ());
		Assert.Contains ("showCustomSizeAd 0", log.ToString ());
		GameObject home = GameObject.Find ("UI Home");
		// Back on home hides the UI root behind an interstitial shown with argument 1, and closing
		// it shows the root again.
		Driver.PressKey (KeyCode.Escape);
		Frames (1);
		Assert.False (home.activeSelf);
		Assert.Contains ("showIntersAd 1", log.ToString ());
		Send ("AdfurikunUtility", "closeIntersAd");
		Assert.True (home.activeSelf);

		// The interstitial button uses argument 0 instead, and its custom close quits the game.
		Send ("ButtonInters", "OnClick");
		Assert.False (home.activeSelf);
		Assert.Contains ("showIntersAd 0", log.ToString ());
		Send ("AdfurikunUtility", "customCloseIntersAd");
		Assert.True (Driver.quitted);
	}

	[Fact]
	public void InterstitialComesOnEveryThirdStartAndTheAdTicketOnEveryFifth ()
	{
		// One character per launch: "I" when the interstitial hid home, "T" when the ticket exists
		// a frame later.
		string interstitials = "", tickets = "";
		for (int start = 0; start < 5; start++) {
			Launch ();
			GameObject home = Get<CalneniaAdManager> ("CalneniaAdManager").hideUI;
			interstitials += home.activeSelf ? "-" : "I";
			// Home is shown again so the ticket check runs with the UI active, whatever the
			// interstitial did.
			home.SetActive (true);
			Frames (1);
			tickets += GameObject.Find ("AdTicket") == null ? "-" : "T";
		}
		Assert.Equal ("--I--", interstitials);
		Assert.Equal ("----T", tickets);
	}

	[Fact]
	public void MoreGamesOpensTheGameFeatWallInJapaneseAndTheLeadboltWallElse ()
	{
		Launch ();
		Send ("ButtonMoreGames", "OnClick");
		Assert.Contains ("OpenURL: http://ad.leadboltmobile.net/show_app_wall", log.ToString ());
		Assert.DoesNotContain ("GameFeatAppController", log.ToString ());
		// Only this test's later launch sees Japanese, since the constructor resets LANG for every
		// test.
		Environment.SetEnvironmentVariable ("LANG", "ja_JP.UTF-8");
		Launch ();
		Send ("ButtonMoreGames", "OnClick");
		Assert.Contains ("GameFeatAppController.show(com.unity3d.player.UnityPlayer.currentActivity)", log.ToString ());
	}

	[Fact]
	public void GameFeatIsActivatedWithItsThreeSwitches ()
	{
		Launch ();
		Assert.Contains ("GameFeatUnityPlugin.activateGF(com.unity3d.player.UnityPlayer.currentActivity, False, False, False)", log.ToString ());
	}

	[Fact]
	public void VideoButtonStartsAVideoAdAndHidesAndBackEndsIt ()
	{
		Launch ();
		Send ("ButtonVideo", "OnClick");
		Assert.Contains ("video ad started", log.ToString ());
		// Find only returns active objects, so null means the button was hidden.
		Assert.Null (GameObject.Find ("ButtonVideo"));
		Send ("ButtonVideoBack", "OnClick");
		Assert.Contains ("video ad ended", log.ToString ());
	}

	[Fact]
	public void GameCenterAuthenticationIsAskedAtStartAndItsFailureLogged ()
	{
		Launch ();
		Assert.Contains ("Failed to authenticate", log.ToString ());
	}
}
