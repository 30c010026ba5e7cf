/*
 * Tests the stats and encyclopedia screens through the same driver: a button's OnClick starts a
 * wipe, and once the 0.4 seconds each test waits have passed the screen is up and UI Home sits at
 * x 2000. Home moves back to x 0 when the screen closes. Seeded PlayerPrefs fix what each screen
 * shows, and closing the encyclopedia either asks for an interstitial ad or, with all ten heroes
 * collected, loads the ending.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : Game
{
	[Fact]
	public void StatsScreenShowsTheSaveAfterTheWipeAndBackReturnsHome ()
	{
		PlayerPrefs.SetInt ("totalGold", 12);
		PlayerPrefs.SetInt ("totalHero", 5);
		PlayerPrefs.SetInt ("charaGetNew00", 1);
		Launch ();
		GameObject home = GameObject.Find ("UI Home");
		Send ("ButtonStats", "OnClick");
		Frames (1);
		Send ("ButtonStats", "OnClick");
		Assert.Equal ("WipeIn", Get<Animation> ("Wipe").lastPlayed);
		Wait (0.4f);
		// With no level saved the map fill is 0.15, so the first and completion labels read 15%
		// and the second 85%. No time is saved, so the time reads 0:00, and only charaSets[0]
		// shows, the one matching charaGetNew00.
		StatsDirector stats = Get<StatsDirector> ("UI Stats");
		Assert.Equal (0.15f, stats.mapSprite.fillAmount);
		Assert.Equal (new[] { "15%", "85%", "15%", "12", "5", "0:00" },
			new[] { stats.ningenLabel, stats.mazokuLabel, stats.compLabel, stats.goldLabel, stats.heroLabel, stats.timeLabel }.Select (label => label.text));
		Assert.True (stats.charaSets [0].activeSelf);
		Assert.False (stats.charaSets [1].activeSelf);
		Assert.Equal (2000, home.transform.localPosition.x);

		Send ("ButtonBack", "OnClick");
		Wait (0.4f);
		Assert.Null (GameObject.Find ("UI Stats"));
		Assert.Equal (0, home.transform.localPosition.x);
		Assert.Equal ("WipeOut", Get<Animation> ("Wipe").lastPlayed);
	}

	[Fact]
	public void StatsMapFollowsTheLevelAndPlayTimeShowsHoursAndMinutes ()
	{
		// Level 5 gives 58% and 42%, and level 9 the full map; 7384 seconds is 2 hours and 184
		// seconds, shown as 2:03.
		PlayerPrefs.SetInt ("level", 5);
		PlayerPrefs.SetInt ("totalTime", 7384);
		Launch ();
		GameObject statsUi = Get<UIButtonStats> ("ButtonStats").uiStats;
		StatsDirector stats = statsUi.GetComponent<StatsDirector> ();
		statsUi.SetActive (true);
		Assert.Equal ("58%", stats.ningenLabel.text);
		Assert.Equal ("42%", stats.mazokuLabel.text);
		Assert.Equal ("2:03", stats.timeLabel.text);

		// Turning the screen off and on again reads PlayerPrefs anew, so the changed level shows.
		statsUi.SetActive (false);
		PlayerPrefs.SetInt ("level", 9);
		statsUi.SetActive (true);
		Assert.Equal (1f, stats.mapSprite.fillAmount);
		Assert.Equal ("100%", stats.ningenLabel.text);
		Assert.Equal ("0%", stats.mazokuLabel.text);
		Assert.Equal ("100%", stats.compLabel.text);
	}

	[Fact]
	public void EncyclopediaListsTenHeroesOnceWithTheCompletion ()
	{
		// Heroes 00 to 06 are collected, 7 of 10, so completion reads 70%; ending set to 1 keeps
		// ButtonEnding present.
		for (int i = 0; i < 7; i++) {
			PlayerPrefs.SetInt ("charaGet" + i.ToString ("00"), 1);
		}
		PlayerPrefs.SetInt ("ending", 1);
		Launch ();
		GameObject newMark = Get<GemDirector> ("GameManager").newObj;
		newMark.SetActive (true);
		// The button is pressed before, during and after the wipe, yet only one encyclopedia clone
		// exists.
		Send ("ButtonZukan", "OnClick");
		Frames (1);
		OpenEncyclopedia ();
		Send ("ButtonZukan", "OnClick");
		Wait (0.4f);
		Assert.Single (Driver.objects, o => o.name == "UI Root heroList(Clone)");
		Assert.Equal (2000, GameObject.Find ("UI Home").transform.localPosition.x);
		Assert.False (newMark.activeSelf);
		Assert.Equal (10, GameObject.Find ("Grid").transform.childCount);
		// Entry objects are named from 00 but numbered from 01, so entry 03 shows 04; uncollected
		// entry 08 hides its name, is half transparent and has no new mark.
		ZukanListSet obtained = Get<ZukanListSet> ("03");
		Assert.Equal ("Pansy", obtained.numName.text);
		Assert.Equal ("04", obtained.numLabel.text);
		ZukanListSet dark = Get<ZukanListSet> ("08");
		Assert.Equal ("????", dark.numName.text);
		Assert.Equal (0.5f, dark.spriteObj.color.a);
		Assert.False (dark.newObj.activeSelf);
		Assert.Equal ("70%", Text ("Complete"));
		Assert.NotNull (GameObject.Find ("ButtonEnding"));
	}

	[Fact]
	public void ObtainedEntryOpensItsDetailInTheSystemLanguage ()
	{
		Environment.SetEnvironmentVariable ("LANG", "ja_JP.UTF-8");
		PlayerPrefs.SetInt ("charaGet03", 1);
		Launch ();
		OpenEncyclopedia ();
		ZukanSubWindow window = Get<ZukanSubWindow> ("heroListSubWIndow");
		// Entry 04 was not collected, so pressing it leaves the window's sprite unset; with LANG
		// set to Japanese, entry 03 shows its Japanese texts.
		Send ("04", "OnClick");
		Assert.Null (window.charaSprite.spriteName);
		Send ("03", "OnClick");
		Assert.Equal ("chara03", window.charaSprite.spriteName);
		Assert.Equal ("パンジー", window.nameLabel.text);
		Assert.Equal ("花言葉：「思想」", window.catchLabel.text);
		Assert.StartsWith ("下級生を担当する先生", window.textLabel.text);
		// Opening the detail plays the window's default animation, saves charaGetNew03 as 1 and
		// hides that entry's new mark.
		Assert.Equal ("default", window.gameObject.animation.lastPlayed);
		Assert.Equal (1, PlayerPrefs.GetInt ("charaGetNew03"));
		Assert.False (Get<ZukanListSet> ("03").newObj.activeSelf);
	}

	[Fact]
	public void ClosingTheEncyclopediaShowsAnInterstitialAndPutsHomeBack ()
	{
		Launch ();
		GameObject home = GameObject.Find ("UI Home");
		OpenEncyclopedia ();
		Assert.Equal (2000, home.transform.localPosition.x);
		// Closing asks for interstitial ad 0 and hides UI Home at once; home is back at x 0 after
		// the wipe but shows again only when the closeIntersAd message arrives.
		Send ("UI Root heroList(Clone)", "ZukanClose");
		Assert.Contains ("showIntersAd 0", log.ToString ());
		Assert.False (home.activeSelf);
		Wait (0.4f);
		Assert.DoesNotContain (Driver.objects, o => o.name == "UI Root heroList(Clone)");
		Assert.Equal (0, home.transform.localPosition.x);
		Send ("AdfurikunUtility", "closeIntersAd");
		Assert.True (home.activeSelf);
	}

	[Fact]
	public void WithAllTenCollectedClosingLoadsTheEndingInstead ()
	{
		for (int i = 0; i < 10; i++) {
			PlayerPrefs.SetInt ("charaGet" + i.ToString ("00"), 1);
		}
		Launch ();
		OpenEncyclopedia ();
		// With all ten collected ButtonEnding is gone even though the ending key was never set,
		// and closing tries to load the ending level, which the driver logs as missing, instead of
		// showing an ad.
		Assert.Equal ("100%", Text ("Complete"));
		Assert.Null (GameObject.Find ("ButtonEnding"));
		Send ("UI Root heroList(Clone)", "ZukanClose");
		Frames (1);
		Assert.Contains ("Level 'ending' is not in this build", log.ToString ());
		Assert.DoesNotContain ("showIntersAd", log.ToString ());
	}

	/// <summary>
	/// Presses the encyclopedia button and waits out the 0.4-second wipe.
	/// </summary>
	static void OpenEncyclopedia ()
	{
		Send ("ButtonZukan", "OnClick");
		Wait (0.4f);
	}
}
