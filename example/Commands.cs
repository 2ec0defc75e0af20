/*
 * Turns each typed line into an action on the loaded scene and reports back on the console. Run
 * splits off the command word and dispatches on it. Control commands find their target through
 * Shown and hand the change to Host.Frame, wait runs frames, car writes wheel and pose values
 * through Car, and show prints the text Show builds. Run's result drives the read loop: it is
 * false after quit or once Host.quit is set. A failed lookup prints a line starting with "?" and
 * changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Text;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's side: one typed command a line, carried out on the current scene.
/// </summary>
public static class Commands
{
	/// <summary>
	/// Each word after a bar is a case in Run's switch; the text is also printed for any unknown
	/// command word.
	/// </summary>
	public const string Help = "commands: tap NAME | hold NAME | release NAME | toggle NAME | key escape | wait SECONDS"
		+ " | car x=.. y=.. rpm=.. air=0|1 pitch=DEG | touch NAME | show | quit";

	/// <summary>
	/// Carries out one command; false when the program should end.
	/// </summary>
	public static bool Run(string line)
	{
		// The limit of two keeps everything after the command word together, so "tap Play" gives
		// "tap" and "Play". A blank or all-space line yields no words and keeps the loop running.
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return true;
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0]) {
		case "tap":
			// Only a Button that Shown finds active is clicked; a false from Host.Click is
			// reported as locked.
			Button button = Shown<Button>(arg);
			if (button != null) {
				Host.Frame(() => {
					if (!Host.Click(button))
						Console.WriteLine("? " + arg + " is locked");
				});
			}
			break;
		case "hold":
		case "release":
			// hold and release share one path and differ only in this flag.
			bool held = words[0] == "hold";
			// The name must be a pedal registered by the game scene, and a shown button of the
			// same name must exist. The pointer state and the pedal event then get the same flag
			// inside one frame action.
			if (!Scenes.pedals.TryGetValue(arg, out Action<bool> pedal))
				Console.WriteLine("? " + arg + " is not a pedal");
			else if (Shown<Button>(arg) != null) {
				Host.Frame(() => {
					Host.Pointer(held);
					pedal(held);
				});
			}
			break;
		case "toggle":
			Toggle toggle = Shown<Toggle>(arg);
			if (toggle != null)
				Host.Frame(() => toggle.isOn = !toggle.isOn);
			break;
		case "key":
			if (arg == "escape")
				Host.Frame(() => Host.Key(KeyCode.Escape));
			else
				Console.WriteLine("? only the escape (back) key is known");
			break;
		case "wait":
			// Seconds become whole frames by dividing by Host.FrameTime and rounding; with a frame
			// time of 0.02, "wait 1.5" runs 75 frames. A zero or negative time runs none. The
			// invariant culture means the decimal point is a dot.
			int frames = (int)Math.Round(double.Parse(arg, CultureInfo.InvariantCulture) / Host.FrameTime);
			// The loop stops early once something in a frame has quit the game.
			for (int i = 0; i < frames && !Host.quit; i++)
				Host.Frame();
			break;
		case "car":
			Car(arg);
			break;
		case "touch":
			GameObject target = GameObject.Find(arg);
			// Find sees only active objects, so an inactive trigger counts as missing; a car must
			// also exist to be the other side of the contact.
			if (target == null || target.GetComponent<Collider>() == null || carController.instance == null)
				Console.WriteLine("? no active trigger named " + arg);
			else
				Host.Frame(() => Host.Trigger(carController.instance.gameObject, target.GetComponent<Collider>()));
			break;
		case "show":
			Console.Write(Show());
			break;
		case "quit":
			// Saving here keeps the stored data even though the loop ends right after.
			PlayerPrefs.Save();
			return false;
		default:
			Console.WriteLine("? " + Help);
			break;
		}
		// Any other command continues unless it caused Application.Quit, which sets Host.quit.
		return !Host.quit;
	}

	/// <summary>
	/// The named control while it is shown; otherwise says why not and gives null.
	/// </summary>
	static T Shown<T>(string name) where T : Selectable
	{
		foreach (GameObject go in Host.Objects()) {
			// An object with the right name but no T component, or one that is inactive, is
			// skipped, so a later active match still wins.
			T control = go.name == name ? go.GetComponent<T>() : null;
			if (control != null && go.activeInHierarchy)
				return control;
		}
		// The message names the type in lower case, e.g. "no toggle named X is shown".
		Console.WriteLine("? no " + typeof(T).Name.ToLower() + " named " + name + " is shown");
		return null;
	}

	/// <summary>
	/// Sets what physics would report for the current car.
	/// </summary>
	static void Car(string args)
	{
		carController car = carController.instance;
		if (car == null) {
			Console.WriteLine("? no car in this scene");
			return;
		}
		Vector3 position = car.transform.position;
		// Collected once so the rpm and air keys can set all four wheels alike.
		WheelCollider[] wheels = { car.frontL, car.frontR, car.backL, car.backR };
		foreach (string pair in args.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
			// Each word is a key=value pair; values parse with the invariant culture, so "2.5"
			// reads as two and a half.
			string[] kv = pair.Split('=');
			float value = float.Parse(kv[1], CultureInfo.InvariantCulture);
			switch (kv[0]) {
			// x and y change a copy of the position, written once after the loop, so "car x=10
			// y=2" moves the car in one step and keeps z.
			case "x": position.x = value; break;
			case "y": position.y = value; break;
			case "rpm":
				foreach (WheelCollider wheel in wheels)
					wheel.rpm = value;
				break;
			case "air":
				foreach (WheelCollider wheel in wheels)
					wheel.isGrounded = value == 0;
				break;
			// The whole rotation is replaced: the given angle about x with y held at 90.
			case "pitch": car.transform.rotation = Quaternion.Euler(value, 90, 0); break;
			// An unknown key is reported, but the remaining pairs still apply.
			default: Console.WriteLine("? car takes x, y, rpm, air and pitch"); break;
			}
		}
		car.transform.position = position;
	}

	static string Colour(Color c)
	{
		// The four named colours must match exactly; anything else prints channels with up to two
		// decimals, so (1, 0.5, 0) gives "rgb(1, 0.5, 0)".
		if (c.Equals(Color.green))
			return "green";
		if (c.Equals(Color.red))
			return "red";
		if (c.Equals(Color.white))
			return "white";
		if (c.Equals(Color.gray))
			return "gray";
		return string.Format(CultureInfo.InvariantCulture, "rgb({0:0.##}, {1:0.##}, {2:0.##})", c.r, c.g, c.b);
	}

	/// <summary>
	/// What the screen shows: open screens, texts, bars, toggles and buttons that are shown, and in
	/// the game scene the cars, the camera, the terrain and its textures, the obstacle groups and the music.
	/// </summary>
	public static string Show()
	{
		var text = new StringBuilder("scene " + Host.scene + "\n");
		foreach (GameObject go in Host.Objects()) {
			// Inactive objects are skipped, and one object can add several lines, e.g. a tab with
			// both a RawImage and a Button.
			if (!go.activeInHierarchy)
				continue;
			if (Scenes.screens.Contains(go.name))
				text.Append("screen " + go.name + "\n");
			if (go.GetComponent<Text>() != null)
				text.Append("text " + go.name + ": " + go.GetComponent<Text>().text + "\n");
			if (go.GetComponent<TextMesh>() != null)
				text.Append("board " + go.name + ": " + go.GetComponent<TextMesh>().text + "\n");
			// The bar's colour comes from the Image on its first child, the fill object built just
			// after the slider; a full bar prints 1.000.
			if (go.GetComponent<Slider>() != null)
				text.AppendFormat(CultureInfo.InvariantCulture, "bar {0}: {1:0.000} {2}\n", go.name, go.GetComponent<Slider>().value, Colour(go.transform.GetChild(0).GetComponent<Image>().color));
			if (go.GetComponent<Toggle>() != null)
				text.Append("toggle " + go.name + ": " + (go.GetComponent<Toggle>().isOn ? "on" : "off") + "\n");
			if (go.GetComponent<RawImage>() != null && go.GetComponent<RawImage>().texture is Texture2D shot)
				text.Append("image " + go.name + ": screenshot " + shot.width + "x" + shot.height + "\n");
			Button button = go.GetComponent<Button>();
			// Images on buttons or directly under a slider are left out here, since the button and
			// bar lines already cover them.
			if (go.GetComponent<Image>() != null && button == null && go.transform.parent.GetComponent<Slider>() == null)
				text.Append("image " + go.name + "\n");
			if (button != null) {
				text.Append("button " + go.name + (button.interactable ? "" : " (locked)"));
				if (go.GetComponent<RawImage>() != null)
					text.Append(" " + Colour(go.GetComponent<RawImage>().color));
				// Sliding buttons also report position and x scale, so a command sequence can
				// follow their animation.
				if (go.GetComponent<UIAnimation>() != null)
					text.Append(" at " + button.image.rectTransform.anchoredPosition + " scale " + go.transform.localScale.x.ToString("0.##", CultureInfo.InvariantCulture));
				text.Append("\n");
			}
		}
		// The game-scene section needs a car instance; both checks must pass.
		if (carController.instance != null && Host.scene == "gameScene") {
			foreach (GameObject go in Host.Objects()) {
				carController car = go.GetComponent<carController>();
				// Torque is read from the rear-left wheel only.
				if (car != null && go.activeInHierarchy)
					text.AppendFormat(CultureInfo.InvariantCulture, "car {0} at {1} rear torque {2} brake {3}\n", go.name, go.transform.position, car.backL.motorTorque, car.backL.brakeTorque);
			}
			text.Append("camera at " + GameObject.Find("CameraControll").transform.position + "\n");
			mainController main = mainController.instance;
			foreach (GameObject terrain in main.terrains) {
				if (terrain.activeInHierarchy)
					text.AppendFormat(CultureInfo.InvariantCulture, "terrain {0}: strips at x {1:0.##} and {2:0.##}, textures {3} and {4}\n", terrain.name, terrain.transform.GetChild(0).localPosition.x, terrain.transform.GetChild(1).localPosition.x, main.stoneMat.mainTexture.name, main.grassMat.mainTexture.name);
			}
			foreach (GameObject group in GameObject.Find("PrefabManager").GetComponent<prefabManager>().groups) {
				var xs = new List<float>();
				for (int i = 0; i < group.transform.childCount; i++) {
					if (group.transform.GetChild(i).gameObject.activeInHierarchy)
						xs.Add(group.transform.GetChild(i).position.x);
				}
				// Counts active children per group and, when any are active, their x range, e.g.
				// "3 of 8 shown, x 10 to 40".
				text.AppendFormat(CultureInfo.InvariantCulture, "group {0}: {1} of {2} shown", group.name, xs.Count, group.transform.childCount);
				text.Append(xs.Count > 0 ? string.Format(CultureInfo.InvariantCulture, ", x {0:0.##} to {1:0.##}\n", xs.Min(), xs.Max()) : "\n");
			}
		}
		AudioSource music = SoundManager.instance != null ? SoundManager.instance.GetComponent<AudioSource>() : null;
		// The music line is left out on the title scene.
		if (music != null && Host.scene != "titleScene")
			text.Append("music " + (music.mute ? "muted" : "on") + "\n");
		return text.ToString();
	}
}
