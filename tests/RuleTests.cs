/*
 * Checks the game-scene rules, reading results from GameAttribute.instance,
 * GameUiControll.instance, MobileAds.instance and gameDb: marker sounds, air-time coin rates,
 * refuel burn offsets, per-theme distance targets and how often interstitials appear.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The rules the game jobs rest on.
/// </summary>
public class RuleTests
{
	[Fact]
	public void CurveAndHappyMarkersPlayTheirSounds()
	{
		using var play = new Play("gameScene");
		Assert.Contains("[sound] curve", play.Run("touch curve"));
		Assert.Contains("[sound] happy", play.Run("touch happy"));
	}

	[Fact]
	public void LongAirTimePaysTheHigherRates()
	{
		using var play = new Play("gameScene");
		// 200 frames in the air: 89 at 0.5, 50 at 0.7 and 50 at 0.9.
		play.Run("car air=1", "wait " + 200 / 60.0, "car air=0", "wait 0.1");
		// The three rated spans pay 44.5 + 35 + 45 = 124.5, which ends as 124 coins.
		Assert.Equal(124, GameAttribute.instance.coin);
	}

	[Fact]
	public void EachRefuelStepsTheBurnOffsetByTheRefuelCount()
	{
		using var play = new Play("gameScene");
		// The first refuel steps the offset to -0.016, the second to fifth to -0.01, and the sixth
		// and later to 0.
		float[] offsets = { -0.016f, -0.01f, -0.01f, -0.01f, -0.01f, 0f, 0f };
		for (int i = 0; i < offsets.Length; i++) {
			play.Run("touch Fuel" + (i + 1));
			Assert.Equal(offsets[i], GameUiControll.instance.fuelOff);
		}
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void EachThemeKeepsItsOwnTarget(int theme)
	{
		using var play = new Play("gameScene", Int("Theme", theme));
		string shown = play.Run("car x=300", "wait 0.1", "show");
		// Index i holds DisTarget(i+1), so theme n moves DisTarget(n+1) from 300 to 600 after a
		// 300-metre drive. The other targets stay at 300.
		int[] targets = { gameDb.getDisTarget1(), gameDb.getDisTarget2(), gameDb.getDisTarget3(), gameDb.getDisTarget4() };
		for (int i = 0; i < 4; i++)
			Assert.Equal(i == theme ? 600 : 300, targets[i]);
		Assert.Contains("text Distance: 300M / 600M", shown);
	}

	[Fact]
	public void OnlyEveryFourthGameOverShowsAnInterstitial()
	{
		using var play = new Play("gameScene");
		int ads = MobileAds.instance.interstitials;
		for (int game = 1; game <= 8; game++) {
			// Each game ends on touching the ground, then 5.1 seconds pass before retrying.
			play.Run("touch ground", "wait 5.1", "tap RetryBut");
			// Integer division gives no ad for games 1 to 3, one at game 4 and two at game 8.
			Assert.Equal(ads + game / 4, MobileAds.instance.interstitials);
		}
		// The ad counter is back to 0 after the eighth game over.
		Assert.Equal(0, gameDb.getAdCnt());
	}
}
