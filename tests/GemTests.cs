/*
 * Drives the home scene's ten gem spots by touching them, then checks the saved counts, labels,
 * effects and sounds. Regrowth is forced by backdating gemTime with Ago, and levels by seeding exp
 * and level before the launch.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GemTests : Game
{
	[Fact]
	public void TouchingAnOpenSpotCollectsItsHeroAndClosedSpotsRegrow ()
	{
		Launch ();
		GemDirector director = Get<GemDirector> ("GameManager");
		// The new mark is captured before the first touch, which lights it.
		GameObject newMark = director.newObj;
		Assert.All (director.gems, gem => Assert.True (gem.touchOK));
		Touch ("Gem03");
		Assert.False (director.gems [3].touchOK);
		// Ten spots in all: after one touch, nine stay open.
		Assert.Equal (9, director.gems.Count (gem => gem.touchOK));
		Assert.NotNull (GameObject.Find ("CoinEff(Clone)"));
		Assert.True (director.seObj.isPlaying);
		Assert.Equal (1, PlayerPrefs.GetInt ("exp"));
		Assert.Equal (1, PlayerPrefs.GetInt ("totalGold"));
		Assert.Equal (1, PlayerPrefs.GetInt ("totalHero"));
		Assert.Equal (1, PlayerPrefs.GetInt ("charaGet00"));
		Assert.Equal ("1", Text ("Gold"));
		Assert.True (newMark.activeSelf);

		newMark.SetActive (false);
		// Gem03 is closed now, so only Gem04 counts: exp goes from 1 to 2, and the mark stays off.
		Touch ("Gem03");
		Touch ("Gem04");
		Assert.Equal (2, PlayerPrefs.GetInt ("exp"));
		Assert.False (newMark.activeSelf);
		// Ninety frames later the coin effect has gone.
		Wait (3);
		Assert.Null (GameObject.Find ("CoinEff(Clone)"));

		// Backdating gemTime by 5 s is enough for every spot to reopen within one frame.
		Ago ("gemTime", 5);
		Frames (1);
		Assert.All (director.gems, gem => Assert.True (gem.touchOK));
	}

	[Fact]
	public void HeroLevelUpIsLitAtTheExpNeededAndSpotsDrawFromTheNewLevel ()
	{
		// Ten exp at level 0 is enough to light the level-up button at launch.
		PlayerPrefs.SetInt ("exp", 10);
		Launch ();
		GemDirector director = Get<GemDirector> ("GameManager");
		UIButtonLevelUp button = Get<UIButtonLevelUp> ("ButtonLevelUp");
		Assert.True (button.onObj.activeSelf);
		Send ("ButtonLevelUp", "OnClick");
		Assert.Equal ("default", button.levelUp.lastPlayed);
		Assert.True (director.seLevelObj.isPlaying);
		Assert.Equal (0, PlayerPrefs.GetInt ("exp"));
		Assert.Equal (1, PlayerPrefs.GetInt ("level"));
		Assert.Equal ("02", Text ("Level"));
		Assert.Equal ("40", Text ("NextExp"));
		Assert.False (button.onObj.activeSelf);
		// With exp back at 0, a second click leaves the level at 1.
		Send ("ButtonLevelUp", "OnClick");
		Assert.Equal (1, PlayerPrefs.GetInt ("level"));

		HashSet<string> drawn = new HashSet<string> ();
		// Three rounds of collecting all spots and regrowing them gather the hero sprites drawn at
		// level 1.
		for (int round = 0; round < 3; round++) {
			foreach (GemGetControl gem in director.gems) {
				Touch (gem.name);
			}
			Ago ("gemTime", 20);
			Frames (1);
			drawn.UnionWith (director.gems.Select (gem => gem.charaSprite.spriteName));
		}
		Assert.Equal (new[] { "chara00", "chara01" }, drawn.OrderBy (name => name));
	}

	[Fact]
	public void SpotsRegrowToTenAtMostAndTheTopLevelShowsMax ()
	{
		// Five open spots saved and 100 s away still open all ten, and one touch leaves nine.
		PlayerPrefs.SetInt ("gemFlag", 5);
		Ago ("gemTime", 100);
		PlayerPrefs.SetInt ("level", 8);
		PlayerPrefs.SetInt ("exp", 810);
		Launch ();
		GemDirector director = Get<GemDirector> ("GameManager");
		Assert.All (director.gems, gem => Assert.True (gem.touchOK));
		Touch ("Gem00");
		Assert.Equal (9, PlayerPrefs.GetInt ("gemFlag"));

		Assert.Equal (810, director.GetNextExp ());
		Send ("ButtonLevelUp", "OnClick");
		Assert.Equal ("MAX", Text ("Level"));
		Assert.Equal ("0", Text ("NextExp"));
		// At the top level even 5000 exp keeps the button off once Reset recomputes it.
		PlayerPrefs.SetInt ("exp", 5000);
		UIButtonLevelUp button = Get<UIButtonLevelUp> ("ButtonLevelUp");
		button.Reset ();
		Assert.False (button.onObj.activeSelf);
	}

	static void Touch (string name)
	{
		// One frame follows each touch so the spot's handlers run before the checks.
		Driver.Touch (GameObject.Find (name));
		Frames (1);
	}
}
