// Stand-in for the Unity engine (UnityEngine): objects, components, transforms, time, input,
// scenes, saved data and resources, as far as the game's scripts use them. Written from the
// scripts' calls; not Unity's code. The frame loop that runs it is StandIn.Host (Host.cs).
// Physics is not simulated: wheels, grounding and the car's pose are set from outside.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using StandIn;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Host.Clone((GameObject)original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool self = true;
		internal bool prefab;
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; private set; }

		/// <summary>
		/// typeof(RectTransform) among the types gives the object a RectTransform, as for UI; the
		/// other types are added as components.
		/// </summary>
		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			transform = Array.IndexOf(types, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Host.roots.Add(this);
			foreach (Type type in types) {
				if (type != typeof(RectTransform))
					AddComponent(type);
			}
		}

		/// <summary>
		/// True for a prefab and the objects below it.
		/// </summary>
		internal bool inPrefab { get { return prefab || (transform.parent != null && transform.parent.gameObject.inPrefab); } }

		internal GameObject(string name, Transform transform)
		{
			this.name = name;
			this.transform = transform;
			transform.gameObject = this;
			components.Add(transform);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return self; } }

		public bool activeInHierarchy {
			get { return self && !prefab && (transform.parent == null ? Host.roots.Contains(this) : transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value) { self = value; }

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components) {
				if (c is T found)
					return found;
			}
			return null;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Host.Added(c);
			return c;
		}

		/// <summary>
		/// The first active object of the current scene with this name, or null.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.Objects()) {
				if (go.name == name && go.activeInHierarchy)
					return go;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool destroyed;

		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(string methodName)
		{
			var method = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			return StartCoroutine((IEnumerator)method.Invoke(this, null));
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Host.Start(this, routine);
		}

		/// <summary>
		/// Goes to the player log (Player.log in Application.persistentDataPath), not to the screen.
		/// </summary>
		public static void print(object message)
		{
			Host.Log(message);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>
		/// Re-parenting keeps the world position, as in Unity.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				else
					Host.roots.Remove(gameObject);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				else
					Host.roots.Add(gameObject);
				position = world;
			}
		}

		internal void Adopt(Transform child)
		{
			child.parentTransform = this;
			children.Add(child);
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		/// <summary>
		/// World position; the parents' scale is not applied.
		/// </summary>
		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : parentTransform.rotation.Inverse() * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : parentTransform.rotation.Inverse() * value; }
		}

		public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }

		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition {
			get { return new Vector2(localPosition.x, localPosition.y); }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}
	}

	public class Collider : Component { }

	/// <summary>
	/// rpm and isGrounded are what physics would report; the start program sets them.
	/// </summary>
	public class WheelCollider : Collider
	{
		public float rpm;
		public bool isGrounded = true;
		public float motorTorque;
		public float brakeTorque;

		public void GetWorldPose(out Vector3 pos, out Quaternion quat)
		{
			pos = transform.position;
			quat = transform.rotation;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
		/// <summary>
		/// The sum of the relative torques applied; nothing turns the body from it.
		/// </summary>
		public Vector3 torque;

		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

		public void AddRelativeTorque(Vector3 torque) { this.torque = this.torque + torque; }
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The first active camera tagged "MainCamera".
		/// </summary>
		public static Camera main {
			get {
				foreach (GameObject go in Host.Objects()) {
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() != null)
						return go.GetComponent<Camera>();
				}
				return null;
			}
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool mute;

		/// <summary>
		/// Music is not played here; `show` reports whether it is muted.
		/// </summary>
		public void Play() { }

		/// <summary>
		/// Prints the clip's name instead of playing it.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Console.WriteLine("[sound] " + clip.name);
		}
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public int width, height;

		public Texture2D(int width, int height) { this.width = width; this.height = height; }

		/// <summary>
		/// Nothing is rendered here, so there are no pixels to read.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { }

		public void Apply() { }
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class TextAsset : Object
	{
		public string text;
	}

	/// <summary>
	/// Only named by a field of the scripts.
	/// </summary>
	public class WWW { }

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		internal static double time;
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static int pointers;

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

		/// <summary>
		/// A held pedal is a held touch, which Unity reports as mouse button 0.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && pointers > 0; }
	}

	public class YieldInstruction { }

	public class Coroutine : YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		internal string scene;
		public bool allowSceneActivation = true;
		public bool isDone;
	}

	public static class Application
	{
		/// <summary>
		/// The folder named by the PERSISTENT_DATA_PATH environment variable, else ~/.hillclimb.
		/// </summary>
		public static string persistentDataPath {
			get {
				string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(path))
					path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".hillclimb");
				return path;
			}
		}

		/// <summary>
		/// The scene switches after the current frame.
		/// </summary>
		public static void LoadLevel(string name) { Host.pendingScene = name; }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			var operation = new AsyncOperation { scene = name };
			Host.loads.Add(operation);
			return operation;
		}

		public static void OpenURL(string url) { Console.WriteLine("[url] " + url); }

		/// <summary>
		/// Writes the saved data and ends the program's command loop.
		/// </summary>
		public static void Quit()
		{
			PlayerPrefs.Save();
			Console.WriteLine("[quit]");
			Host.quit = true;
		}
	}

	/// <summary>
	/// Kept in memory, written to PlayerPrefs.txt in Application.persistentDataPath on Save, read
	/// from there on first use. One line a key: type, key and value, tab separated.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static string file { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, object> prefs {
			get {
				if (values == null) {
					values = new Dictionary<string, object>();
					if (File.Exists(file)) {
						foreach (string line in File.ReadAllLines(file)) {
							string[] part = line.Split('\t', 3);
							if (part.Length == 3)
								values[part[1]] = part[0] == "int" ? int.Parse(part[2]) : part[2];
						}
					}
				}
				return values;
			}
		}

		internal static void Reload() { values = null; }

		public static void SetInt(string key, int value) { prefs[key] = value; }

		public static int GetInt(string key) { return prefs.TryGetValue(key, out object v) && v is int i ? i : 0; }

		public static void SetString(string key, string value) { prefs[key] = value; }

		public static string GetString(string key) { return prefs.TryGetValue(key, out object v) && v is string s ? s : ""; }

		public static void Save()
		{
			var lines = new List<string>();
			foreach (var pair in prefs)
				lines.Add((pair.Value is int ? "int" : "string") + "\t" + pair.Key + "\t" + pair.Value);
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(file, lines);
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Reads a text file of that name, any extension, from the Resources folder beside the
		/// program; null when there is none.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists(folder))
				return null;
			foreach (string file in Directory.GetFiles(folder, path + ".*"))
				return new TextAsset { name = path, text = File.ReadAllText(file) };
			return null;
		}
	}

	/// <summary>
	/// The platform's sign-in and leaderboard service is not here: showing it prints one line.
	/// </summary>
	public static class Social
	{
		public static void ShowLeaderboardUI() { Console.WriteLine("[leaderboard] shown"); }
	}

	[AttributeUsage(AttributeTargets.All)]
	public class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}
}
