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
		Wait (1.1f);
		Animator player = Get<Animator> ("Player");
		Assert.True (player.GetBool ("Run"));
		Assert.Equal (0.33f, player.speed);
	}
}
