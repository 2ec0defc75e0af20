/*
 * Plays the game scene end to end. Most tests build a Play on "gameScene" from saved values
 * written with Int, then drive it with text commands to Run: car, hold, release, wait, touch, tap,
 * key, toggle and show. They check the scripts' singletons, gameDb's saved values, Host state, and
 * the text Run returns. That text carries printed lines such as "[sound] coin" and the "show"
 * listing of scenes, screens, buttons and texts, so many checks are substring matches. One test
 * skips Play so that it can set an environment variable and the culture before calling Host.Reset
 * and Host.Load itself.
 */
using System.IO;
using StandIn;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The game scene jobs.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Builds a Play on the game scene from saved values such as Int("Car", 3); the first test
	/// relies on these values being in place when the scene starts.
	/// </summary>
	static Play Game(params string[] prefs) { return new Play("gameScene", prefs); }

	/// <summary>
	/// A null result stands for an object that is destroyed or not found, as with Fuel1 after it is
	/// picked up.
	/// </summary>
	static GameObject Find(string name) { return GameObject.Find(name); }

	/// <summary>
	/// Crashes and waits for the results page.
	/// </summary>
	static string Crash(Play play) { return play.Run("touch ground", "wait 5.1", "show"); }

	/// <summary>
	/// Saving Theme 2, Car 3, Engine 2 and Tire 1 beforehand decides several things: the car
	/// prefab, the two terrain textures, which one of the four terrains and strips is active, and
	/// the car's fuel use and speed limits.
	/// </summary>
	[Fact]
	public void StartSpawnsTheSavedCarAndAppliesThemeEngineTyreAndFirstLayouts()
	{
		using var play = Game(Int("Theme", 2), Int("Car", 3), Int("Engine", 2), Int("Tire", 1));
		Transform car = carController.instance.transform;
		Assert.Equal("Car3(Clone)", car.name);
		Assert.Equal("(0.0, 2.0, 5.0)", car.position.ToString());
		// A unit quaternion's y of 0.7071 is sin(45°), which is half of a 90° turn about y, as
		// Quaternion.Euler(0, 90, 0) builds it.
		Assert.Equal(0.7071f, car.rotation.y, 3);
		Assert.Equal(0.06f, GameAttribute.instance.lifeVal);
		Assert.Equal(15f, GameAttribute.instance.minSpeed);
		Assert.Equal(30f, GameAttribute.instance.maxSpeed);
		Assert.Equal("stone2", mainController.instance.stoneMat.mainTexture.name);
		Assert.Equal("grass2", mainController.instance.grassMat.mainTexture.name);
		for (int i = 0; i < 4; i++) {
			Assert.Equal(i == 2, mainController.instance.terrains[i].activeSelf);
			Assert.Equal(i == 2, mainController.instance.strip[i].activeSelf);
		}
		// The run starts at 0 metres against a first target of 300.
		Assert.Contains("text Distance: 0M / 300M", play.Run("show"));
		// level3Data id 0: item 1 at (40, 2, 0), item 8 at (75, 3, 0) plus 100 in x.
		Assert.Equal("(40.0, 6.0, 5.5)", Find("Coin1_1").transform.position.ToString());
		// Placed items shift by 4 in y and 5.5 in z from the level data: the coin at (40, 2, 0)
		// shows at (40, 6, 5.5), and Ep1's (75, 3, 0) plus 100 in x shows at (175, 7, 5.5).
		Assert.Equal("(175.0, 7.0, 5.5)", Find("Ep1").transform.position.ToString());
		Assert.Equal("(580.0, 6.0, 5.5)", Find("Coin10_1").transform.position.ToString());
	}

	/// <summary>
	/// A level file saved under the persistent data path is used in place of the bundled one, and
	/// its numbers are read the same under any culture.
	/// </summary>
	[Fact]
	public void SavedLevelFileInPersistentDataPathComesFirst()
	{
		// A fresh folder each run, named with the GUID's 32 hex digits, so no earlier file can be
		// picked up.
		string folder = Path.Combine(Path.GetTempPath(), "hillclimb-level-" + System.Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		string level = File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "Resources", "level1Data.xml"));
		// The copy is named level1Data with no extension and differs from the bundled XML only in
		// x1 being 40.5, so an x of 40.5 on Coin1_1 can only come from this file.
		File.WriteAllText(Path.Combine(folder, "level1Data"), level.Replace("<x1>40</x1>", "<x1>40.5</x1>"));
		// Set before Host.Reset and the load, so both see the new folder.
		System.Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", folder);
		// A device whose culture writes decimals with a comma.
		System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
		// In de-DE the dot is a group separator, so a float parse that used the current culture
		// would read 40.5 as 405.
		System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
		try {
			// Without Play these steps run by hand: Reset forgets the last scene and rereads saved
			// data, then Load builds gameScene and runs Awake, then Start.
			Host.Reset();
			Scenes.Register();
			Host.Load("gameScene");
			Assert.Equal(40.5f, Find("Coin1_1").transform.position.x);
			// Host.errors collects any exception a script threw during the load.
			Assert.Empty(Host.errors);
		} finally {
			// Runs even when an assert fails, so later tests get the old culture back and no stray
			// folder is left.
			System.Globalization.CultureInfo.CurrentCulture = culture;
			Directory.Delete(folder, true);
		}
	}

	[Fact]
	public void PedalsDriveBrakeIntoReverseCoastAndPitchInTheAir()
	{
		using var play = Game();
		carController car = carController.instance;
		// Holding Accelerate at rpm 100 gives 1000 motor torque and turns on the high exhaust
		// particles.
		play.Run("car rpm=100", "hold Accelerate", "wait 0.1");
		Assert.Equal(1000f, car.backL.motorTorque);
		Assert.True(car.accParticlesHigh.activeSelf);
		play.Run("release Accelerate", "wait 0.1");
		// Releasing the pedal cuts the motor and leaves a light brake of 300 so the car coasts.
		Assert.Equal(0f, car.backL.motorTorque);
		Assert.Equal(300f, car.backL.brakeTorque);

		play.Run("hold Brake", "wait 0.3");
		// For the first 0.3 s, Brake holds 10000 on rear and front wheels alike.
		Assert.Equal(10000f, car.backL.brakeTorque);
		Assert.Equal(10000f, car.frontR.brakeTorque);
		Assert.Equal(0f, car.backL.motorTorque);
		play.Run("wait 0.2");
		// After 0.5 s of Brake in all, the rear motor runs at -1000, so the car reverses.
		Assert.Equal(-1000f, car.backL.motorTorque);
		play.Run("release Brake", "car air=1", "hold Accelerate", "wait 0.1");
		// With air=1, Accelerate gives the body a negative x torque and the wheels no motor
		// torque.
		Assert.True(car.GetComponent<Rigidbody>().torque.x < 0);
		Assert.Equal(0f, car.backL.motorTorque);
	}

	/// <summary>
	/// At x 120 the distance reads 120 and the background speed is 0.5. The terrain strips stay 600
	/// apart, and the camera sits 15 ahead in x, 2.6 above the car's y of 3, and behind the car in
	/// z.
	/// </summary>
	[Fact]
	public void DistanceBackgroundAndCameraFollowTheCar()
	{
		using var play = Game();
		string shown = play.Run("car x=120 y=3 rpm=250", "hold Accelerate", "wait 1", "show");
		Assert.Equal(120f, GameAttribute.instance.distance);
		Assert.Equal(0.5f, GameAttribute.instance.bgSpeed);
		Assert.Contains("text Distance: 120M / 300M", shown);
		Transform strips = mainController.instance.terrains[0].transform;
		Assert.InRange(strips.GetChild(0).localPosition.x, -31f, -29f);
		Assert.Equal(600f, strips.GetChild(1).localPosition.x - strips.GetChild(0).localPosition.x, 3);
		Vector3 camera = Find("CameraControll").transform.position;
		Assert.Equal(135f, camera.x);
		Assert.Equal(5.6f, camera.y, 3);
		Assert.True(camera.z < 0);
	}

	[Fact]
	public void FuelBarDrainsAndTurnsYellowThenRedWithAlertAndFiveBeeps()
	{
		using var play = Game();
		UnityEngine.UI.Slider bar = GameUiControll.instance.lifeSlider;
		play.Run("wait 1");
		// 61 frames of 1/60 s at 0.068 per second leave 1 - 0.0691 = 0.9309 on the bar.
		Assert.Equal(1 - 0.068f * 61 / 60, bar.value, 3);
		Assert.Equal(Color.green, GameUiControll.instance.lifeSliderClor.color);
		play.Run("wait 5");
		// By about 6 s the fill is (174/255, 1, 0), a yellow-green between the green before it and
		// the red after it.
		Assert.Equal(new Color(174f / 255f, 1, 0), GameUiControll.instance.lifeSliderClor.color);
		string beeps = play.Run("wait 4.5", "show");
		Assert.Equal(Color.red, GameUiControll.instance.lifeSliderClor.color);
		// By 10.5 s the fill is red and the FuelLow screen is up.
		Assert.Contains("screen FuelLow", beeps);
		beeps += play.Run("wait 5");
		// Splitting around the beep text gives n + 1 pieces for n beeps; five are heard in all by
		// 15.5 s.
		Assert.Equal(5, beeps.Split("[sound] batterylow").Length - 1);
	}

	/// <summary>
	/// Passing 300 raises the saved target to 600 and pays a reward into both the run and the saved
	/// total. It then shows LevelFinish with the reward text.
	/// </summary>
	[Fact]
	public void ReachingTheTargetRaisesItBy300AndPaysAReward()
	{
		using var play = Game();
		string shown = play.Run("car x=300", "wait 0.1", "show");
		Assert.Equal(600, gameDb.getDisTarget1());
		// Only a range is checked because the reward amount is not fixed.
		Assert.InRange(GameAttribute.instance.coin, 30, 49);
		Assert.Equal(GameAttribute.instance.coin, gameDb.getTotalCoin());
		Assert.Contains("text Distance: 300M / 600M", shown);
		Assert.Contains("button LevelFinish", shown);
		Assert.Contains("text RewardText: Reward +" + GameAttribute.instance.coin + " Coins", shown);
	}

	[Fact]
	public void BestBoardShows50MetresBeforeTheBest()
	{
		// With a best of 500 saved in Dist1, the board shows from x 450, 50 short of it, but not
		// at 449, and the board stands at x 550.
		using var play = Game(Int("Dist1", 500));
		Assert.DoesNotContain("BestDistBoard", play.Run("car x=449", "wait 0.1", "show"));
		Assert.Contains("board BestDistBoard: 500M", play.Run("car x=450", "wait 0.1", "show"));
		Assert.Equal(550f, Find("BestDistBoard").transform.position.x);
	}

	[Fact]
	public void AirTimeAndOneFlipPayOnLanding()
	{
		using var play = Game();
		// A pitch of 170 while in the air counts as one front flip, announced with 50 coins before
		// landing.
		Assert.Contains("text FlipText: Front Flips +50 Coins", play.Run("car air=1 pitch=170", "wait 1", "show"));
		play.Run("car air=0 pitch=0", "wait 0.3");
		// 49 paying frames at 0.5 after the first 11, plus one flip.
		Assert.Equal(24 + 50, GameAttribute.instance.coin);
		// The 24.5 earned from air time is kept as 24, and the saved total matches the run's 74.
		Assert.Equal(74, gameDb.getTotalCoin());
		play.Run("car air=1 pitch=-170", "wait 0.1", "car air=0 pitch=0", "wait 0.1");
		// A 0.1 s hop earns no air-time coins, so the back flip at pitch -170 adds only its 50.
		Assert.Equal(124, GameAttribute.instance.coin);
	}

	[Fact]
	public void PickupsPayRefuelDisappearAndEpMovesTheGroupOn()
	{
		// With 5 coins saved, Coin1_1 pays 1 and bonus pays 50, so the run has 51 and the total is
		// 5 + 51 = 56.
		using var play = Game(Int("TotalCoin", 5));
		Assert.Contains("[sound] coin", play.Run("touch Coin1_1"));
		Assert.False(Find("Group1").transform.GetChild(0).gameObject.activeSelf);
		play.Run("touch bonus");
		Assert.Equal(51, GameAttribute.instance.coin);
		Assert.Equal(56, gameDb.getTotalCoin());
		// The taken coin's object is deactivated, not removed, so touching it again finds no
		// active trigger.
		Assert.Contains("? no active trigger named Coin1_1", play.Run("touch Coin1_1"));

		Assert.Contains("[sound] fuel", play.Run("wait 2", "touch Fuel1"));
		// After 2 s of drain, Fuel1 fills the bar back to 1 and sets fuelOff to -0.016; the can
		// itself is destroyed.
		Assert.Equal(1f, GameUiControll.instance.lifeSlider.value, 2);
		Assert.Equal(-0.016f, GameUiControll.instance.fuelOff);
		Assert.Null(Find("Fuel1"));

		play.Run("touch Ep1");
		// Ep1 moves the group 600 ahead, taking Coin1_1 from 40 to 640, and Fuel1 exists again.
		Assert.Equal(640f, Find("Coin1_1").transform.position.x);
		Assert.NotNull(Find("Fuel1"));
	}

	[Fact]
	public void NeckOnTheGroundHidesControlsAndEndsTheRunTwoSecondsLater()
	{
		using var play = Game();
		// The crash hides the bottom controls at once, but the run only ends between 1.9 s and 2.1
		// s later; the reason appears 3 s after that.
		play.Run("touch ground", "wait 1.9");
		Assert.Null(Find("BottomPanel"));
		Assert.False(GameAttribute.instance.isGameOver);
		play.Run("wait 0.2");
		Assert.True(GameAttribute.instance.isGameOver);
		Assert.Contains("text Reason: VECHILE BROKEN", play.Run("wait 3", "show"));
	}

	[Fact]
	public void EmptyTankEndsTheRunThreeSecondsLaterUnlessRefuelled()
	{
		using var play = Game();
		// At 0.068 per second a full bar lasts 1 / 0.068 ≈ 14.7 s, so by 14.8 s it is empty and
		// the controls and fuel bar are gone.
		play.Run("wait 14.8");
		Assert.Equal(0f, GameUiControll.instance.lifeSlider.value);
		Assert.Null(Find("BottomPanel"));
		Assert.Null(Find("FuelBar"));
		// Refuelling 1 s after the tank empties keeps the run alive past the 3 s limit and brings
		// the controls back.
		play.Run("wait 1", "touch Fuel1", "wait 2.5");
		Assert.False(GameAttribute.instance.isGameOver);
		Assert.NotNull(Find("BottomPanel"));

		// Left to drain again, the tank empties and the run ends with OUT OF FUEL.
		play.Run("wait 22");
		Assert.True(GameAttribute.instance.isGameOver);
		Assert.Contains("text Reason: OUT OF FUEL", play.Run("show"));
	}

	[Fact]
	public void GameOverShowsTheRunSavesTheBestTakesAScreenshotThenResultsAndFreezes()
	{
		using var play = Game(Int("Dist1", 100), Int("TotalCoin", 10), Int("AdCnt", 3));
		// With 100 as the saved best, a crash at x 150 after one coin first shows an 800x480
		// screenshot without the pause button, and saves 150 as the new best.
		string shown = play.Run("car x=150", "touch Coin1_1", "touch ground", "wait 2.1", "show");
		Assert.Contains("screen ShotPage", shown);
		Assert.Contains("image Screenshot: screenshot 800x480", shown);
		Assert.DoesNotContain("PauseBut", shown);
		Assert.Equal(150, gameDb.getBestDist1());

		int ads = MobileAds.instance.interstitials;
		// 3 s later the results page replaces the screenshot page.
		shown = play.Run("wait 3", "show");
		Assert.DoesNotContain("screen ShotPage", shown);
		Assert.Contains("screen ResultsPage", shown);
		// The trailing newline stops 1 from matching the start of a longer number such as 10.
		Assert.Contains("text RunCoins: 1\n", shown);
		Assert.Contains("text TotalCoins: 11\n", shown);
		Assert.Contains("text RunDistance: 150\n", shown);
		Assert.Contains("text BestDistance: 150\n", shown);
		Assert.Contains("text AirTimeCoins: +0\n", shown);
		Assert.Contains("text FrontFlips: 0\n", shown);
		// One interstitial is asked for, the saved AdCnt of 3 goes back to 0, and the game stays
		// frozen at a time scale of 0.
		Assert.Contains("[ad] interstitial shown", shown);
		Assert.Equal(ads + 1, MobileAds.instance.interstitials);
		Assert.Equal(0, gameDb.getAdCnt());
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void PauseResumeAndTheBackKeyPausesThenGoesToTheMenu()
	{
		using var play = Game();
		// Pause stops time and clears isGameStart; Resume sets both back.
		string shown = play.Run("tap PauseBut", "show");
		Assert.Contains("screen PauseScreen", shown);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(GameAttribute.instance.isGameStart);
		shown = play.Run("tap ResumeBut", "show");
		Assert.DoesNotContain("screen PauseScreen", shown);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(GameAttribute.instance.isGameStart);

		// The first escape pauses the game; pressed again while paused, it loads menuScene.
		Assert.Contains("screen PauseScreen", play.Run("key escape", "show"));
		shown = play.Run("key escape", "show");
		Assert.Contains("scene menuScene", shown);
		Assert.Contains("screen MenuScreen", shown);
	}

	[Fact]
	public void AfterGameOverContinueRetryAndMenu()
	{
		using var play = Game();
		// Each option is tried after its own crash. Continue resumes the same run, Retry reloads
		// gameScene and Menu loads menuScene; the first two leave time running.
		Crash(play);
		play.Run("tap ContinueBut");
		Assert.False(GameAttribute.instance.isGameOver);
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains("button PauseBut", play.Run("show"));

		Crash(play);
		Assert.Contains("scene gameScene", play.Run("tap RetryBut", "show"));
		Assert.Equal(1f, Time.timeScale);
		Assert.False(GameAttribute.instance.isGameOver);

		Crash(play);
		string shown = play.Run("tap MenuBut", "show");
		Assert.Contains("scene menuScene", shown);
		Assert.Contains("screen MenuScreen", shown);
	}

	[Fact]
	public void SoundTogglesStayInStepAreSavedAndMuteMusicAndClips()
	{
		using var play = Game();
		AudioSource music = SoundManager.instance.GetComponent<AudioSource>();
		// Turning off the top toggle saves "false", mutes the music and silences pickups.
		play.Run("toggle SoundTop");
		Assert.False(GameUiControll.instance.soundToggle.isOn);
		Assert.Equal("false", gameDb.getSound());
		Assert.True(music.mute);
		Assert.DoesNotContain("[sound]", play.Run("touch Coin1_1"));

		// The pause screen's toggle turns sound back on and moves the top toggle with it, but the
		// music stays muted until Resume.
		play.Run("tap PauseBut", "toggle Sound");
		Assert.True(GameUiControll.instance.soundToggleTop.isOn);
		Assert.Equal("true", gameDb.getSound());
		Assert.True(music.mute);
		play.Run("tap ResumeBut");
		Assert.False(music.mute);

		// After game over the music is muted and clips stay silent, although sound is on.
		play.Run("touch ground", "wait 2.1");
		Assert.True(music.mute);
		Assert.DoesNotContain("[sound]", play.Run("touch Coin1_2"));
	}

	[Fact]
	public void ShareSendsTheBestDistanceOfTheTheme()
	{
		// With Theme 1 the shared text uses Dist2 (777), not Dist1 (5).
		using var play = Game(Int("Theme", 1), Int("Dist1", 5), Int("Dist2", 777));
		Crash(play);
		string sent = play.Run("tap ShareBut");
		Assert.Contains("[share]   setAction(android.intent.action.SEND)", sent);
		Assert.Contains("[share]   setType(text/plain)", sent);
		Assert.Contains("Reached 777M so far", sent);
	}

	[Fact]
	public void LeaderboardButtonShowsTheLeaderboard()
	{
		using var play = Game();
		Crash(play);
		Assert.Contains("[leaderboard] shown", play.Run("tap LeaderboardBut"));
	}

	[Fact]
	public void LinkButtonOpensItsUrl()
	{
		using var play = Game();
		Crash(play);
		Assert.Contains("[url] " + Scenes.RateUrl, play.Run("tap RateBut"));
	}

	[Fact]
	public void SetupButtonReappliesCarThemeEngineAndTyre()
	{
		using var play = Game();
		// The car, engine and tyre are written straight to saved data, and SetupBut applies them:
		// Car4, plus a fuel use of 0.05 and speeds of 25 to 50 for Engine 3 and Tire 3.
		gameDb.setCurCar(4);
		gameDb.setEngine(3);
		gameDb.setTire(3);
		play.Run("tap SetupBut", "wait 0.02");
		Assert.Equal("Car4(Clone)", carController.instance.name);
		Assert.Equal(0.05f, GameAttribute.instance.lifeVal);
		Assert.Equal(25f, GameAttribute.instance.minSpeed);
		Assert.Equal(50f, GameAttribute.instance.maxSpeed);
	}
}
