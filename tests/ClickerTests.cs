/*
 * Drives the clicker game through the test driver: each test seeds PlayerPrefs, calls Launch, then
 * presses buttons by sending messages to named objects or calls the managers directly. It then
 * advances Frames or Wait seconds and asserts on UI text, Animator state and the saved
 * PlayerPrefs. Pause, resume and Quit go through Driver, and Ago with healthTime comes before a
 * resume in the tests that grant clicks for time away.
 */
using UnityEngine;
using Xunit;

public class ClickerTests : Game
{
	[Fact]
	public void TapThePlayerRaisesCoinsAndProgressAndRunsThePlayer ()
	{
		Launch ();
		Send ("ButtonClick", "ClickPlayer");
		Frames (1);
		Assert.Equal ("*1", Text ("CoinNum"));
		Assert.Equal ("99.99%", Text ("HealthNum"));
		// After about a second with that single tap the player runs at speed 0.33; three taps in
		// one second give 0.66 in the next test.
		Wait (1.1f);
		Animator player = Get<Animator> ("Player");
		Assert.True (player.GetBool ("Run"));
		Assert.Equal (0.33f, player.speed);
	}

	[Fact]
	public void PriceMustBeExceededHealthFallsPastItsThresholdAndClicksPerSecondSetTheRun ()
	{
		PlayerPrefs.SetInt ("coin", 500);
		PlayerPrefs.SetFloat ("health", 9990);
		Launch ();
		GameManager game = Get<GameManager> ("GameManager");
		// 500 coins only equals the price, so LevelUp changes nothing; the next test shows 501
		// coins buying level 2 and leaving 1.
		game.LevelUp ();
		Assert.Equal (1, game.level);
		Assert.Equal (500, game.coin);

		// Ten clicks leave health at 9990; only the eleventh lowers it to 9989 and resets nowClick
		// to 0.
		for (int i = 0; i < 10; i++) {
			game.SetClick (1);
		}
		Assert.Equal (9990, game.health);
		game.SetClick (1);
		Assert.Equal (9989, game.health);
		Assert.Equal (0, game.nowClick);

		Animator player = Get<Animator> ("Player");
		// After the eleven clicks speed reads 1, three clicks in the next second give 0.66, and a
		// second with no clicks turns Run off.
		Wait (1.1f);
		Assert.Equal (1f, player.speed);
		for (int i = 0; i < 3; i++) {
			game.SetClick (1);
		}
		Wait (1);
		Assert.Equal (0.66f, player.speed);
		Wait (1);
		Assert.False (player.GetBool ("Run"));
	}

	[Fact]
	public void CoinLevelUpSpendsThePriceWhenCoinsAreAboveIt ()
	{
		PlayerPrefs.SetInt ("coin", 501);
		Launch ();
		Get<GameManager> ("GameManager").LevelUp ();
		Assert.Equal ("*2", Text ("LevelNow"));
		Assert.Equal ("j*1000", Text ("LevelPrice"));
		Assert.Equal (1, PlayerPrefs.GetInt ("coin"));
		Assert.Equal (2, PlayerPrefs.GetInt ("level"));
	}

	[Fact]
	public void RestGrowsHealthOnlyWhenItExceedsThePenalty ()
	{
		PlayerPrefs.SetFloat ("health", 9000);
		Launch ();
		GameManager game = Get<GameManager> ("GameManager");
		Send ("GameManager", "SetSabori", 1);
		Assert.Equal ("90", game.GetHealth ());
		Send ("GameManager", "SetSabori", 50);
		Assert.Equal ("90.5", game.GetHealth ());
	}

	[Fact]
	public void AutoClickClicksEachClickPerTimeAndGrantsTheClicksForTimeAway ()
	{
		Launch ();
		GameManager game = Get<GameManager> ("GameManager");
		Ago ("healthTime", 600);
		Send ("ButtonAuto", "Auto");
		Wait (2.1f);
		Assert.Equal (1, game.coin);

		Driver.Pause (true);
		Driver.Pause (false);
		Assert.Equal (1, game.coin);

		Driver.Pause (true);
		Ago ("healthTime", 5);
		Driver.Pause (false);
		Assert.Equal (3, game.coin);
		Assert.Equal (53, PlayerPrefs.GetFloat ("endTime"));
		Assert.Equal (1, PlayerPrefs.GetInt ("autoIsOn"));
	}

	[Fact]
	public void AutoClickGivesThirtyClicksForSixtySecondsAndAllThatRemainAfterALongerTimeAway ()
	{
		Launch ();
		GameManager game = Get<GameManager> ("GameManager");
		AutoClickManager auto = Get<AutoClickManager> ("AutoClickManager");
		auto.SetAutoClick (0);
		Wait (65);
		Assert.Equal (30, game.coin);
		Assert.Equal (0, PlayerPrefs.GetInt ("autoIsOn"));

		// Second run: one click by 2.1 seconds makes 31, an Ago of 100 outlasts the time left so
		// the 29 clicks still due come at once, and the 4 seconds after add none.
		auto.SetAutoClick (0);
		Wait (2.1f);
		Driver.Pause (true);
		Ago ("healthTime", 100);
		Driver.Pause (false);
		Assert.Equal (31 + 29, game.coin);
		Wait (4);
		Assert.Equal (60, game.coin);
	}

	[Fact]
	public void PlayTimeIsTheSavedBasePlusTimeOnPauseAndQuitAndTheStatsShowIt ()
	{
		// 3540 saved plus 45 played is 3585 on pause, shown in hours and minutes as 0:59; 15 more
		// seconds saved on quit make 3600, read as 1:00 after a relaunch.
		PlayerPrefs.SetInt ("totalTime", 3540);
		Launch ();
		Wait (45);
		Driver.Pause (true);
		Assert.Equal (3585, PlayerPrefs.GetInt ("totalTime"));
		Driver.Pause (false);
		Send ("ButtonStats", "OnClick");
		Wait (0.4f);
		Assert.Equal ("0:59", Text ("Time"));
		Wait (15);
		Driver.Quit ();
		Assert.Equal (3600, PlayerPrefs.GetInt ("totalTime"));

		Launch ();
		Send ("ButtonStats", "OnClick");
		Wait (0.4f);
		Assert.Equal ("1:00", Text ("Time"));
	}

	[Fact]
	public void DebugPanelsStartAutoClickLevelsAndResetOrFillTheSave ()
	{
		PlayerPrefs.SetInt ("coin", 99);
		Launch ("home", true);
		// The first column, at x 50, has its buttons 96 pixels apart from y 130.
		float[] endTimes = { 60, 180, 600, 1800 };
		for (int i = 0; i < 4; i++) {
			Click (50, 130 + 96 * i);
			Assert.Equal (endTimes [i], PlayerPrefs.GetFloat ("endTime"));
		}
		Click (300, 130);
		Assert.Equal (0, PlayerPrefs.GetInt ("coin"));
		Click (160, 230);
		Assert.Equal (9, PlayerPrefs.GetInt ("level"));
		Assert.Equal (50, PlayerPrefs.GetInt ("charaGet09"));
		Click (160, 330);
		Assert.Equal (10000, PlayerPrefs.GetInt ("exp"));
		Click (160, 130);
		Assert.Equal (0, PlayerPrefs.GetInt ("level"));
		Assert.Equal (0, PlayerPrefs.GetInt ("exp"));
		Assert.Equal (0, PlayerPrefs.GetInt ("charaGet09"));
	}

	static void Click (float x, float y)
	{
		Driver.ClickGui (x, y);
		Frames (1);
	}
}
