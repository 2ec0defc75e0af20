/*
 * Drives the menu and title scenes through Play, which restarts the game in an empty temporary
 * folder holding the given saved values, runs text commands and returns what was printed since the
 * previous call. Each test checks two things: the printed dump of screens, buttons and texts, and
 * the saved values read back through gameDb. Some tests call Host directly between Run calls to
 * reload a scene or restart the game.
 */
using StandIn;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The title and menu jobs.
/// </summary>
public class MenuTests
{
	[Fact]
	public void FirstLaunchWritesDefaultsShowsLogoThenMenuWithSavedCarAndPurchases()
	{
		// Car 2 is the saved current car, and Car2, Engine1 and Theme1 are marked owned. The menu
		// should therefore show car 2 with no buy button or lock, and Engine1 should be gone
		// entirely.
		using var play = new Play("menuScene", Int("Car", 2), Str("Car2", "true"), Str("Engine1", "true"), Str("Theme1", "true"));
		string shown = play.Run("show");
		Assert.Contains("[analytics] session started", shown);
		// After the first show the saved screen is "logo" and sound defaults to "true".
		Assert.Equal("logo", gameDb.getScreen());
		Assert.Equal("true", gameDb.getSound());
		Assert.Contains("screen LogoScreen", shown);
		Assert.DoesNotContain("screen MenuScreen", shown);

		// After three seconds the logo gives way to the menu.
		shown = play.Run("wait 3", "show");
		Assert.DoesNotContain("screen LogoScreen", shown);
		Assert.Contains("screen MenuScreen", shown);
		Assert.Contains("button Car2\n", shown);
		Assert.DoesNotContain("BuyCar2", shown);
		Assert.DoesNotContain("CarLock2", shown);
		Assert.DoesNotContain("Engine1", shown);
		Assert.Contains("button Theme1\n", shown);
		Assert.DoesNotContain("ThemeLock1", shown);
	}

	[Fact]
	public void ComingBackFromAGameSkipsTheLogoOnce()
	{
		// A saved screen of "menu" shows the menu at once. The screen is then saved back as
		// "logo", so only the next launch skips the logo.
		using var play = new Play("menuScene", Str("screen", "menu"));
		Assert.Contains("screen MenuScreen", play.Run("show"));
		Assert.Equal("logo", gameDb.getScreen());
	}

	[Fact]
	public void ArrowsWrapThroughFiveCarsAndOnlyAnOwnedCarIsSaved()
	{
		// Only Car1 is owned. Tapping right from car 0 shows car 1, which is owned, so it becomes
		// the saved car.
		using var play = new Play("menuScene", Str("screen", "menu"), Str("Car1", "true"));
		Assert.Contains("button Car1\n", play.Run("tap RightBut", "show"));
		Assert.Equal(1, gameDb.getCurCar());
		// Moving on to car 2, which is not owned, leaves the saved car at 0 rather than keeping 1.
		play.Run("tap RightBut");
		Assert.Equal(0, gameDb.getCurCar());
		// Three lefts from car 2 go 1, 0 and then wrap to car 4, which is shown locked.
		Assert.Contains("button Car4 (locked)", play.Run("tap LeftBut", "tap LeftBut", "tap LeftBut", "show"));
		// Right from car 4 wraps back to car 0.
		Assert.Contains("button Car0", play.Run("tap RightBut", "show"));
	}

	[Fact]
	public void CarsAndThemesAreBoughtOnlyWhileTheCoinsCoverThePrice()
	{
		// With 15000 coins the BuyCar2 button is open but BuyCar3 is locked, so the price of car 3
		// is above 15000.
		using var play = new Play("menuScene", Str("screen", "menu"), Int("TotalCoin", 15000));
		string shown = play.Run("show");
		Assert.Contains("button BuyCar2\n", shown);
		Assert.Contains("button BuyCar3 (locked)", shown);

		// Buying Car1 and Theme1 spends exactly the 15000 coins. With nothing left, BuyCar2 turns
		// locked.
		shown = play.Run("tap BuyCar1", "tap BuyTheme1", "show");
		Assert.Equal(0, gameDb.getTotalCoin());
		Assert.Equal("true", gameDb.getCar1());
		Assert.Equal("true", gameDb.getTheme1());
		Assert.DoesNotContain("BuyCar1", shown);
		Assert.DoesNotContain("CarLock1", shown);
		Assert.DoesNotContain("BuyTheme1", shown);
		Assert.Contains("button Theme1\n", shown);
		Assert.Contains("button BuyCar2 (locked)", shown);

		// Tapping a locked button prints a notice and changes neither the ownership nor the coins.
		Assert.Contains("? BuyCar2 is locked", play.Run("tap BuyCar2"));
		Assert.Equal("", gameDb.getCar2());
		Assert.Equal(0, gameDb.getTotalCoin());
	}

	[Fact]
	public void UpgradesTakeThePriceOnceAndSelectTheNextLevel()
	{
		// Engine1 and Tire2 together cost exactly 4000 coins. Each purchase sets its level and
		// removes its button.
		using var play = new Play("menuScene", Str("screen", "menu"), Int("TotalCoin", 4000));
		string shown = play.Run("tap Engine1", "tap Tire2", "show");
		Assert.Equal(0, gameDb.getTotalCoin());
		Assert.Equal(1, gameDb.getEngine());
		Assert.Equal(2, gameDb.getTire());
		Assert.DoesNotContain("Engine1", shown);
		Assert.DoesNotContain("Tire2", shown);
	}

	[Fact]
	public void CoinTotalIsRefreshedEveryFrame()
	{
		using var play = new Play("menuScene", Str("screen", "menu"), Int("TotalCoin", 123));
		Assert.Contains("text Coins: 123", play.Run("show"));
		// A total changed directly in storage shows up after a single 0.02-second frame.
		gameDb.setTotalCoin(456);
		Assert.Contains("text Coins: 456", play.Run("wait 0.02", "show"));
	}

	[Fact]
	public void PickingAThemeSavesItAndActivatesTheGameScene()
	{
		// Tapping an owned theme saves its number and switches to the game scene with the matching
		// terrain.
		using var play = new Play("menuScene", Str("screen", "menu"), Str("Theme2", "true"));
		string shown = play.Run("tap Theme2", "show");
		Assert.Equal(2, gameDb.getTheme());
		Assert.Contains("scene gameScene", shown);
		Assert.Contains("terrain Terrain2", shown);
	}

	[Fact]
	public void SoundToggleIsSavedAndSilencesClicksAndMusic()
	{
		using var play = new Play("menuScene", Str("screen", "menu"));
		Assert.Contains("[sound] click", play.Run("tap RightBut"));
		// After the toggle, taps make no click and the sound setting is saved as "false".
		Assert.DoesNotContain("[sound] click", play.Run("toggle SoundToggle", "tap RightBut"));
		Assert.Equal("false", gameDb.getSound());
		// Reloading the scene makes it read the saved setting again, so its music starts muted.
		Host.Load("menuScene");
		Assert.Contains("music muted", play.Run("show"));
	}

	[Fact]
	public void BackKeyOpensAndClosesTheExitScreenWhoseButtonQuits()
	{
		// Escape opens the exit screen and a second escape closes it. ExitBut quits, and by then
		// the coin total has been written to PlayerPrefs.txt in the tab-separated form that Play
		// builds.
		using var play = new Play("menuScene", Str("screen", "menu"), Int("TotalCoin", 9));
		Assert.Contains("screen ExitScreen", play.Run("key escape", "show"));
		Assert.DoesNotContain("screen ExitScreen", play.Run("key escape", "show"));
		Assert.Contains("[quit]", play.Run("key escape", "tap ExitBut"));
		Assert.True(Host.quit);
		Assert.Contains("TotalCoin\t9", System.IO.File.ReadAllText(play.folder + "/PlayerPrefs.txt"));
	}

	[Fact]
	public void LinkButtonsOpenTheirUrlAndTabsHighlightTheChosenOne()
	{
		using var play = new Play("menuScene", Str("screen", "menu"));
		Assert.Contains("[url] " + Scenes.RateUrl, play.Run("tap RateBut"));
		string shown = play.Run("tap ThemesTab", "show");
		// The chosen tab turns white and the other one gray.
		Assert.Contains("button ThemesTab white", shown);
		Assert.Contains("button CarsTab gray", shown);
	}

	[Fact]
	public void TitleDrawersSlideOutInTurnWhilePlayMovesAwayAndBack()
	{
		// Drawer positions are read after one second, once each slide has finished.
		using var play = new Play("titleScene");
		Assert.Contains("button Play at (0.0, 0.0)", play.Run("wait 1", "show"));
		// Opening Info slides it to -250 and moves Play off to -600.
		string shown = play.Run("tap InfoBut", "wait 1", "show");
		Assert.Contains("button InfoBut at (-250.0, 150.0)", shown);
		Assert.Contains("button Play at (-600.0, 0.0)", shown);
		// Opening Settings while Info is out sends Info back to -500, so only one drawer is out at
		// a time.
		shown = play.Run("tap SettingsBut", "wait 1", "show");
		Assert.Contains("button InfoBut at (-500.0, 150.0)", shown);
		Assert.Contains("button SettingsBut at (-250.0, 50.0)", shown);
		// Closing the last open drawer returns Play to the origin.
		shown = play.Run("tap SettingsBut", "wait 1", "show");
		Assert.Contains("button SettingsBut at (-500.0, 50.0)", shown);
		Assert.Contains("button Play at (0.0, 0.0)", shown);
		Assert.Contains("scene LevelScene", play.Run("tap Play", "show"));
	}

	[Fact]
	public void TitleExitButtonAndBackKeyQuit()
	{
		using var play = new Play("titleScene");
		Assert.Contains("[quit]", play.Run("tap ExitBut"));
		// The host is reset, the scenes registered and the title scene reloaded, so the back key
		// is tried on a fresh start.
		Host.Reset();
		Scenes.Register();
		Host.Load("titleScene");
		Assert.Contains("[quit]", play.Run("key escape"));
	}
}
