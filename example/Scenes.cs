/*
 * Builds each scene in code and registers one builder per scene name with Host. Every builder
 * starts with Begin, which empties the static pedals and screens that Commands reads. It then
 * creates objects through Obj or Ui, adds the game's scripts and fills their fields by hand.
 * Fields must be filled before the next frame runs the scripts. In the game scene the UI is
 * created before the controllers, GameUiControll is added last once every object it refers to
 * exists, and the pedal events are stored under their button names.
 */
using System;
using System.Collections.Generic;
using StandIn;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The host's part of the scenes: builds each one from the game's own scripts with their fields
/// wired as the editor would, and binds each button to the method its name implies. Art is blank.
/// Components are added in the scenes' script execution order.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Every scene's rate button opens this address.
	/// </summary>
	public const string RateUrl = "https://example.com/rate";
	/// <summary>
	/// The pedals of the game scene, pressed (true) and released (false) by name.
	/// </summary>
	public static readonly Dictionary<string, Action<bool>> pedals = new Dictionary<string, Action<bool>>();
	/// <summary>
	/// Objects that `show` lists as open screens while they are active.
	/// </summary>
	public static readonly HashSet<string> screens = new HashSet<string>();

	/// <summary>
	/// menuScene and LevelScene share one builder, so both load the same menu.
	/// </summary>
	public static void Register()
	{
		Host.Register("titleScene", Title);
		Host.Register("menuScene", Menu);
		Host.Register("LevelScene", Menu);
		Host.Register("gameScene", Game);
	}

	/// <summary>
	/// Plain objects get an ordinary Transform.
	/// </summary>
	static GameObject Obj(string name, GameObject parent, params Type[] types) { return Make(new GameObject(name), parent, types); }

	/// <summary>
	/// UI objects get a RectTransform so anchoredPosition works on them.
	/// </summary>
	static GameObject Ui(string name, GameObject parent, params Type[] types) { return Make(new GameObject(name, typeof(RectTransform)), parent, types); }

	/// <summary>
	/// Parents the object first, so that components added below a prefab stay out of the scene.
	/// </summary>
	static GameObject Make(GameObject go, GameObject parent, Type[] types)
	{
		// The new object begins among Host's roots; setting a parent moves it off that list and
		// into the parent's children.
		if (parent != null)
			go.transform.parent = parent.transform;
		foreach (Type type in types)
			go.AddComponent(type);
		return go;
	}

	static GameObject Screen(string name, GameObject parent, bool active)
	{
		// The name is recorded even while the screen starts inactive, so show lists it as soon as
		// it is switched on.
		screens.Add(name);
		GameObject go = Ui(name, parent);
		go.SetActive(active);
		return go;
	}

	static Text Label(string name, GameObject parent, string text = "")
	{
		Text label = Ui(name, parent, typeof(Text)).GetComponent<Text>();
		label.text = text;
		return label;
	}

	static Button Btn(string name, GameObject parent, UnityAction click = null, bool interactable = true)
	{
		// Every button carries an Image beside the Button; a button made with interactable false
		// is listed as locked by show.
		Button button = Ui(name, parent, typeof(Image), typeof(Button)).GetComponent<Button>();
		if (click != null)
			button.onClick.AddListener(click);
		button.interactable = interactable;
		return button;
	}

	/// <summary>
	/// A UIAnimation that moves the button from where it sits to `to` and back.
	/// </summary>
	static Button Slide(Button button, Vector2 from, Vector2 to, bool moveStart = false)
	{
		// The button starts at from, and only the axes that differ are animated; Play, from (-600,
		// 0) to (0, 0), moves only along x.
		button.image.rectTransform.anchoredPosition = from;
		UIAnimation animation = button.gameObject.AddComponent<UIAnimation>();
		animation.x = from.x != to.x;
		animation.y = from.y != to.y;
		animation.pos = to;
		animation.time = 0.5f;
		animation.MoveStart = moveStart;
		animation.animationIn = UIAnimation.animationType.easeOutBack;
		animation.animationReverse = UIAnimation.animationType.easeInBack;
		return button;
	}

	static void Begin()
	{
		// The lists are static and outlive a scene, so without this the game scene's pedals and
		// screens would still be listed after moving to the menu.
		pedals.Clear();
		screens.Clear();
	}

	static void Sound(GameObject cameraParent)
	{
		// The tag is what Camera.main searches for; in the game scene this camera is the first
		// child of CameraControll.
		Obj("Main Camera", cameraParent, typeof(Camera)).tag = "MainCamera";
		SoundManager sound = Obj("SoundManager", null, typeof(AudioSource), typeof(SoundManager)).GetComponent<SoundManager>();
		// Each clip is registered under its own name, which is the name the sound lookup uses.
		foreach (string clip in new[] { "click", "coin", "fuel", "batterylow", "curve", "happy" })
			sound.sound_List.Add(new SoundManager.SoundGroup { audioClip = new AudioClip { name = clip }, soundName = clip });
	}

	static void Title()
	{
		Begin();
		GameObject canvas = Ui("Canvas", null);
		// Only Play slides in by itself when the scene starts; the three drawer buttons move from
		// x -500 to -250.
		Button play = Slide(Btn("Play", canvas), new Vector2(-600, 0), new Vector2(0, 0), true);
		Button[] drawers = {
			Slide(Btn("InfoBut", canvas), new Vector2(-500, 150), new Vector2(-250, 150)),
			Slide(Btn("SettingsBut", canvas), new Vector2(-500, 50), new Vector2(-250, 50)),
			Slide(Btn("ConnectBut", canvas), new Vector2(-500, -50), new Vector2(-250, -50)),
		};
		Button exit = Btn("ExitBut", canvas);
		buttonScript script = canvas.AddComponent<buttonScript>();
		script.Playbut = play;
		script.drawerBut = drawers;
		script.exit = exit;
		// Created after buttonScript so the click can call the script's clickUrl.
		Btn("RateBut", canvas, () => script.clickUrl(RateUrl));
	}

	static void Menu()
	{
		Begin();
		Obj("GameManager", null, typeof(GameAttribute), typeof(gameDb));
		Sound(null);
		GameObject canvas = Ui("Canvas", null);
		menuUiControl menu = canvas.AddComponent<menuUiControl>();
		// The logo screen starts shown and the menu screen hidden.
		menu.logoScreen = Screen("LogoScreen", canvas, true);
		GameObject main = menu.menuScreen = Screen("MenuScreen", canvas, false);
		menu.curCoin = Label("Coins", main);
		string[] tabs = { "CarsTab", "UpgradesTab", "ThemesTab" };
		menu.mainBut = new RawImage[tabs.Length];
		for (int i = 0; i < tabs.Length; i++) {
			// A copy per pass, because the loop variable is shared by all passes and every lambda
			// would otherwise see its last value.
			int n = i;
			GameObject tab = Ui(tabs[i], main, typeof(RawImage), typeof(Button));
			tab.GetComponent<Button>().onClick.AddListener(() => menu.buttonActivate(n));
			menu.mainBut[i] = tab.GetComponent<RawImage>();
		}
		menu.soundToggle = Ui("SoundToggle", main, typeof(Toggle)).GetComponent<Toggle>();
		Btn("LeftBut", main, menu.leftBut);
		Btn("RightBut", main, menu.rightBut);
		menu.cars = new Button[5];
		for (int i = 0; i < 5; i++)
			menu.cars[i] = Btn("Car" + i, main, null, i == 0);
		menu.carBuyBut = new Button[4];
		menu.carLock = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			int n = i;
			// Button names count from 1 while curCar gets 0 to 3, so BuyCar1 calls curCar(0).
			menu.carBuyBut[i] = Btn("BuyCar" + (i + 1), main, () => menu.curCar(n));
			menu.carLock[i] = Ui("CarLock" + (i + 1), main, typeof(Image));
		}
		menu.engineBuyBut = new Button[3];
		menu.tireBuyBut = new Button[3];
		for (int i = 0; i < 3; i++) {
			int n = i;
			menu.engineBuyBut[i] = Btn("Engine" + (i + 1), main, () => menu.curEngine(n));
			menu.tireBuyBut[i] = Btn("Tire" + (i + 1), main, () => menu.curTire(n));
		}
		// Theme0 is always unlocked; Theme1 to Theme3 start locked and pass n + 1, so Theme1 calls
		// clickTheme(1).
		Btn("Theme0", main, () => menu.clickTheme(0));
		menu.themeBut = new Button[3];
		menu.themeBuyBut = new Button[3];
		menu.themeLock = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			int n = i;
			menu.themeBut[i] = Btn("Theme" + (i + 1), main, () => menu.clickTheme(n + 1), false);
			menu.themeBuyBut[i] = Btn("BuyTheme" + (i + 1), main, () => menu.curTheme(n));
			menu.themeLock[i] = Ui("ThemeLock" + (i + 1), main, typeof(Image));
		}
		Btn("RateBut", main, () => menu.openUrl(RateUrl));
		menu.loadText = Label("LoadText", main, "Loading...");
		menu.pgBar = Ui("ProgressBar", main, typeof(Image));
		menu.exitScreen = Screen("ExitScreen", canvas, false);
		Btn("ExitBut", menu.exitScreen, menu.ExitScreen);
	}

	static GameObject Car(int number)
	{
		// Host.Prefab receives the object before any component or child is added.
		GameObject car = Host.Prefab(new GameObject("Car" + number));
		car.AddComponent<Rigidbody>();
		carController control = car.AddComponent<carController>();
		car.AddComponent<coinCollider>();
		WheelCollider Wheel(string name, float x, float z)
		{
			GameObject wheel = Obj(name, car, typeof(WheelCollider));
			wheel.transform.localPosition = new Vector3(x, -0.5f, z);
			return wheel.GetComponent<WheelCollider>();
		}
		// Front wheels sit at x 1.2 and rear at -1.2, left at z 0.8 and right at -0.8, all half a
		// unit below the body.
		control.frontL = Wheel("FrontL", 1.2f, 0.8f);
		control.frontR = Wheel("FrontR", 1.2f, -0.8f);
		control.backL = Wheel("BackL", -1.2f, 0.8f);
		control.backR = Wheel("BackR", -1.2f, -0.8f);
		control.frontwheelL = Obj("WheelFL", car);
		control.frontwheelR = Obj("WheelFR", car);
		control.backwheelL = Obj("WheelBL", car);
		control.backwheelR = Obj("WheelBR", car);
		control.accParticlesHigh = Obj("ParticlesHigh", car);
		// Both particle objects start inactive.
		control.accParticlesHigh.SetActive(false);
		control.accParticlesLow = Obj("ParticlesLow", car);
		control.accParticlesLow.SetActive(false);
		// The neck collider sits 1.5 above the body's origin.
		Obj("Neck", car, typeof(Collider), typeof(neckCollider)).transform.localPosition = new Vector3(0, 1.5f, 0);
		return car;
	}

	static GameObject Trigger(string name, GameObject parent, string tag, params Type[] types)
	{
		GameObject go = Obj(name, parent, types);
		// A Collider is added after the given types, so touch can find it by name and tag.
		go.AddComponent<Collider>();
		go.tag = tag;
		return go;
	}

	static Texture[] Blank(string name)
	{
		// Four textures named after the prefix, e.g. stone0 to stone3.
		var textures = new Texture[4];
		for (int i = 0; i < 4; i++)
			textures[i] = new Texture { name = name + i };
		return textures;
	}

	static void Game()
	{
		Begin();
		// The UI comes first, so its UIAnimation scripts start before GameUiControll hides them.
		GameObject canvas = Ui("Canvas", null);
		GameObject top = Ui("TopPanel", canvas);
		Text distance = Label("Distance", top);
		Text coins = Label("Coins", top);
		Slider fuel = Ui("FuelBar", top, typeof(Slider)).GetComponent<Slider>();
		// The fuel bar starts full.
		fuel.value = 1;
		// The fill must remain the slider's first child, because show reads the bar's colour from
		// child 0.
		Image fuelFill = Ui("FuelFill", fuel.gameObject, typeof(Image)).GetComponent<Image>();
		Toggle soundTop = Ui("SoundTop", top, typeof(Toggle)).GetComponent<Toggle>();
		GameObject bottom = Ui("BottomPanel", canvas);
		GameObject pause = Screen("PauseScreen", canvas, false);
		Toggle sound = Ui("Sound", pause, typeof(Toggle)).GetComponent<Toggle>();
		GameObject over = Screen("GameOverScreen", canvas, true);
		GameObject shotPage = Screen("ShotPage", over, true);
		GameObject results = Screen("ResultsPage", over, true);
		RawImage shot = Ui("Screenshot", shotPage, typeof(RawImage)).GetComponent<RawImage>();
		Button shotBut = Slide(Btn("ScreenshotBut", shotPage), new Vector2(0, 0), new Vector2(0, 0));
		var overTexts = new List<Text>();
		// The text fields are passed in this order as gameOverText.
		foreach (string name in new[] { "RunCoins", "TotalCoins", "RunDistance", "BestDistance", "Reason", "AirTimeCoins", "FrontFlips", "BackFlips" })
			overTexts.Add(Label(name, results));
		GameObject load = Screen("LoadScreen", canvas, false);
		GameObject finish = Slide(Btn("LevelFinish", canvas), new Vector2(0, 0), new Vector2(0, 0)).gameObject;
		Button reward = Slide(Btn("Reward", canvas), new Vector2(0, 400), new Vector2(0, 100));
		Text rewardText = Label("RewardText", reward.gameObject);
		GameObject bestTarget = Slide(Btn("BestTarget", canvas), new Vector2(0, 0), new Vector2(0, 0)).gameObject;
		GameObject fuelLow = Screen("FuelLow", canvas, false);
		GameObject air = Screen("AirTime", canvas, true);
		Text airText = Label("AirTimeText", air);
		GameObject flip = Screen("Flip", canvas, true);
		Text flipText = Label("FlipText", flip);
		GameObject christmas = Screen("Christmas", canvas, false);
		Text christmasText = Label("ChristmasText", christmas);
		// A world object with a TextMesh, so show lists it as a board, not as text.
		GameObject board = Obj("BestDistBoard", null, typeof(TextMesh));
		GameObject cameraControl = Obj("CameraControll", null);
		cameraControl.transform.position = new Vector3(15, 4.6f, 0);

		// The game manager here also carries LeaderBoardControll, which the leaderboard button
		// needs.
		Obj("GameManager", null, typeof(GameAttribute), typeof(gameDb), typeof(LeaderBoardControll));
		Sound(cameraControl);

		mainController main = Obj("MainController", null, typeof(mainController)).GetComponent<mainController>();
		main.cars = new GameObject[5];
		for (int i = 0; i < 5; i++)
			main.cars[i] = Car(i);
		main.stoneMat = new Material { name = "stone" };
		main.stoneTex = Blank("stone");
		main.grassMat = new Material { name = "grass" };
		main.grassTex = Blank("grass");
		main.terrainPar = Obj("Terrains", null);
		main.terrains = new GameObject[4];
		main.strip = new GameObject[4];
		// Each terrain gets two children, A at local x 0 and B at 600; show reports these as
		// strips. The Strip objects are separate roots.
		for (int i = 0; i < 4; i++) {
			main.terrains[i] = Obj("Terrain" + i, main.terrainPar);
			Obj("Terrain" + i + "A", main.terrains[i]);
			Obj("Terrain" + i + "B", main.terrains[i]).transform.localPosition = new Vector3(600, 0, 0);
			main.strip[i] = Obj("Strip" + i, null);
		}
		main.cameraPar = cameraControl;
		main.loadScreen = load;

		prefabManager prefabs = Obj("PrefabManager", null, typeof(prefabManager)).GetComponent<prefabManager>();
		prefabs.groups = new GameObject[10];
		// Ten groups of eight triggers each: five coins and a bonus tagged coin, one fuel tagged
		// diesal and one ep.
		for (int g = 1; g <= 10; g++) {
			GameObject group = prefabs.groups[g - 1] = Obj("Group" + g, null);
			for (int k = 1; k <= 5; k++)
				Trigger("Coin" + g + "_" + k, group, "coin", typeof(coinScript));
			Trigger("bonus", group, "coin", typeof(coinScript));
			Trigger("Fuel" + g, group, "diesal", typeof(coinScript));
			Trigger("Ep" + g, group, "ep");
		}
		// Lone curve and happy triggers sit at x 120 and 240; ground keeps the default tag.
		Trigger("curve", null, "curve").transform.position = new Vector3(120, 0, 5);
		Trigger("happy", null, "happy").transform.position = new Vector3(240, 0, 5);
		Trigger("ground", null, "Untagged");

		// Added last, after every object its fields point to has been made.
		GameUiControll ui = canvas.AddComponent<GameUiControll>();
		ui.Distance = distance;
		ui.Coin = coins;
		ui.lifeSlider = fuel;
		ui.lifeSliderClor = fuelFill;
		ui.gameOverScreen = over;
		ui.gameOverSubScreen = new[] { shotPage, results };
		ui.screenShot = shot;
		ui.screenShotBut = shotBut;
		ui.gameOverText = overTexts.ToArray();
		ui.pauseScreen = pause;
		ui.bottomPanel = bottom;
		ui.topPanel = top;
		ui.soundToggle = sound;
		ui.soundToggleTop = soundTop;
		ui.loadScreen = load;
		ui.bestDistBoard = board;
		ui.txtmesh = board.GetComponent<TextMesh>();
		ui.bestTarget = bestTarget;
		ui.showLevelFinish = finish;
		ui.fuelLowAlert = fuelLow;
		ui.marryChrismas = christmas;
		ui.Chrismas = christmasText;
		// The second entry is the Main Camera created by Sound under CameraControll.
		ui.mainCamera = new[] { cameraControl, cameraControl.transform.GetChild(0).gameObject };
		ui.airTime = air;
		ui.airTimeText = airText;
		ui.flip = flip;
		ui.flipText = flipText;
		ui.reward = reward.gameObject;
		ui.rewardText = rewardText;

		// Each game button also plays the click sound.
		void GameBtn(string name, GameObject parent, UnityAction click)
		{
			// The click sound listener is added before the action, so the sound comes first on
			// each press.
			Button button = Btn(name, parent, ui.buttonClickSound);
			button.onClick.AddListener(click);
		}
		GameBtn("PauseBut", top, () => ui.isPause(true));
		GameBtn("SetupBut", top, main.Button);
		GameBtn("ResumeBut", pause, () => ui.isPause(false));
		GameBtn("PauseMenuBut", pause, ui.switchMainScreen);
		GameBtn("ContinueBut", results, () => ui.isPause(false));
		GameBtn("RetryBut", results, ui.retry);
		GameBtn("MenuBut", results, ui.switchMainScreen);
		GameBtn("ShareBut", results, ui.shareIntent);
		GameBtn("LeaderboardBut", results, ui.acessLeaderBoard);
		GameBtn("RateBut", results, () => ui.openUrl(RateUrl));

		buttonManager pedal = Obj("Controls", null, typeof(buttonManager)).GetComponent<buttonManager>();
		// Pedal buttons have no click listeners; hold and release reach buttonManager through the
		// pedals table.
		Btn("Accelerate", bottom);
		Btn("Brake", bottom);
		Btn("Reverse", bottom);
		// Keys match the button names, so hold finds both the pedal and its shown button with one
		// name.
		pedals["Accelerate"] = pedal.accEvt;
		pedals["Brake"] = pedal.brkEvt;
		pedals["Reverse"] = pedal.revEvt;
	}
}
