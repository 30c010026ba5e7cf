/*
 * Follows the opening scene from the tap through the wipe into home, then relaunches to check that
 * the saved flag skips it unless debug is passed.
 */
using UnityEngine;
using Xunit;

public class OpeningTests : Game
{
	[Fact]
	public void OpeningWaitsForTheTapAndIsSkippedOnLaterLaunches ()
	{
		Launch ("opening");
		Wait (2);
		Assert.NotNull (GameObject.Find ("OpeningManager"));
		Send ("OpeningManager", "TapScreen");
		Assert.Equal ("WipeIn", Get<Animation> ("Wipe").lastPlayed);
		Assert.Equal (1, PlayerPrefs.GetInt ("opening"));
		// Home is missing at nine frames and present by twelve.
		Wait (0.3f);
		Assert.Null (GameObject.Find ("UI Home"));
		Wait (0.1f);
		Assert.NotNull (GameObject.Find ("UI Home"));
		Assert.Null (GameObject.Find ("OpeningManager"));

		Launch ("opening");
		Assert.NotNull (GameObject.Find ("UI Home"));
		Launch ("opening", true);
		Assert.Null (GameObject.Find ("UI Home"));
	}
}
