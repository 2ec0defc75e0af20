// Stand-in for the Unity engine's player loop: scenes registered by name, Awake, Start, Update,
// FixedUpdate, coroutines, trigger messages, button clicks and prefab copies. Written from what
// the game's scripts expect of Unity; not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace StandIn
{
	public static class Host
	{
		public const float FrameTime = 1f / 60;
		const float FixedTime = 0.02f;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public object wait;
			public long frame;
			public double until;
		}

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<GameObject> roots = new List<GameObject>();
		static readonly List<Behaviour> behaviours = new List<Behaviour>();
		static readonly HashSet<Behaviour> started = new HashSet<Behaviour>();
		static List<Routine> routines = new List<Routine>();
		static List<Component> awaking;
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static string pendingScene;
		static double fixedTime;
		static long frame;

		public static string scene { get; private set; }
		public static bool quit { get; internal set; }
		/// <summary>
		/// Exceptions thrown by the scripts; each is also printed to standard error, and the frame
		/// goes on, as in Unity.
		/// </summary>
		public static readonly List<Exception> errors = new List<Exception>();

		public static void Register(string name, Action build) { scenes[name] = build; }

		/// <summary>
		/// Forgets the scene and all engine state and reads the saved data again from disk.
		/// </summary>
		public static void Reset()
		{
			Clear();
			PlayerPrefs.Reload();
			Time.timeScale = 1;
			Time.time = 0;
			Input.down.Clear();
			Input.pointers = 0;
			fixedTime = 0;
			frame = 0;
			pendingScene = null;
			quit = false;
			scene = null;
			errors.Clear();
		}

		static void Clear()
		{
			foreach (GameObject go in Objects()) {
				foreach (Component c in go.components)
					c.destroyed = true;
			}
			roots.Clear();
			behaviours.Clear();
			started.Clear();
			routines.Clear();
			loads.Clear();
			LeanTween.tweens.Clear();
		}

		/// <summary>
		/// Destroys the current scene, builds the named one, runs Awake on its components, then
		/// their Start.
		/// </summary>
		public static void Load(string name)
		{
			Clear();
			scene = name;
			awaking = new List<Component>();
			scenes[name]();
			List<Component> built = awaking;
			awaking = null;
			foreach (Component c in built)
				Call(c, "Awake");
			RunStarts();
		}

		/// <summary>
		/// Every object of the current scene, active or not, parents before their children.
		/// </summary>
		public static IEnumerable<GameObject> Objects()
		{
			var stack = new Stack<Transform>();
			for (int i = roots.Count - 1; i >= 0; i--)
				stack.Push(roots[i].transform);
			while (stack.Count > 0) {
				Transform t = stack.Pop();
				yield return t.gameObject;
				for (int i = t.childCount - 1; i >= 0; i--)
					stack.Push(t.GetChild(i));
			}
		}

		/// <summary>
		/// Marks an object as a prefab: it stays out of the scene until copied by Instantiate.
		/// </summary>
		public static GameObject Prefab(GameObject go)
		{
			go.prefab = true;
			roots.Remove(go);
			return go;
		}

		internal static void Added(Component c)
		{
			if (c.gameObject.inPrefab)
				return;
			if (c is Behaviour b)
				behaviours.Add(b);
			if (awaking != null)
				awaking.Add(c);
			else
				Call(c, "Awake");
		}

		/// <summary>
		/// Copies an object tree; references inside the tree point at the copies.
		/// </summary>
		internal static GameObject Clone(GameObject original)
		{
			var map = new Dictionary<object, object>();
			GameObject copy = CloneTree(original, null, map);
			copy.name = original.name + "(Clone)";
			roots.Add(copy);
			var copies = new List<Component>();
			foreach (object o in map.Values) {
				if (o is Component c && !(c is Transform)) {
					copies.Add(c);
					for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType) {
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							f.SetValue(c, Remap(f.GetValue(c), map));
					}
				}
			}
			foreach (Component c in copies)
				Added(c);
			return copy;
		}

		static GameObject CloneTree(GameObject original, Transform parent, Dictionary<object, object> map)
		{
			Transform source = original.transform;
			Transform t = source is RectTransform ? new RectTransform() : new Transform();
			var go = new GameObject(original.name, t) { tag = original.tag, self = original.self };
			t.localPosition = source.localPosition;
			t.localRotation = source.localRotation;
			t.localScale = source.localScale;
			if (parent != null)
				parent.Adopt(t);
			map[original] = go;
			map[source] = t;
			MethodInfo memberwise = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (Component c in original.components) {
				if (c is Transform)
					continue;
				var copy = (Component)memberwise.Invoke(c, null);
				copy.gameObject = go;
				go.components.Add(copy);
				map[c] = copy;
			}
			for (int i = 0; i < source.childCount; i++)
				CloneTree(source.GetChild(i).gameObject, t, map);
			return go;
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value != null && map.TryGetValue(value, out object copy))
				return copy;
			if (value is UnityEngine.Object[] array) {
				var result = (Array)array.Clone();
				for (int i = 0; i < array.Length; i++)
					result.SetValue(Remap(array[i], map), i);
				return result;
			}
			return value;
		}

		static bool Live(Behaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		static void RunStarts()
		{
			for (int i = 0; i < behaviours.Count; i++) {
				Behaviour b = behaviours[i];
				if (!started.Contains(b) && Live(b)) {
					started.Add(b);
					Call(b, "Start");
				}
			}
		}

		static void Call(Component c, string message, params object[] args)
		{
			MethodInfo m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters().Length != args.Length)
				return;
			try {
				m.Invoke(c, args);
			} catch (TargetInvocationException e) {
				Error(e.InnerException);
			}
		}

		static void Error(Exception e)
		{
			errors.Add(e);
			Console.Error.WriteLine("[error] " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		internal static void Log(object message)
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.AppendAllText(Path.Combine(Application.persistentDataPath, "Player.log"), message + "\n");
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			if (Step(r))
				routines.Add(r);
			return new Coroutine();
		}

		/// <summary>
		/// Runs the routine to its next yield; false once it has finished.
		/// </summary>
		static bool Step(Routine r)
		{
			try {
				if (!r.body.MoveNext())
					return false;
			} catch (Exception e) {
				Error(e);
				return false;
			}
			r.wait = r.body.Current;
			r.frame = frame;
			if (r.wait is WaitForSeconds w)
				r.until = Time.time + w.seconds - 1e-6;
			return true;
		}

		static void Resume(bool endOfFrame)
		{
			List<Routine> now = routines;
			routines = new List<Routine>();
			foreach (Routine r in now) {
				bool ready;
				if (r.owner.destroyed)
					continue;
				if (r.wait is WaitForEndOfFrame)
					ready = endOfFrame;
				else if (endOfFrame || r.frame == frame)
					ready = false;
				else if (r.wait is WaitForSeconds)
					ready = Time.time >= r.until;
				else if (r.wait is AsyncOperation op)
					ready = op.isDone;
				else
					ready = true;
				if (!ready || Step(r))
					routines.Add(r);
			}
		}

		/// <summary>
		/// One frame of 1/60 s: Start for new components, the input, FixedUpdate for each 0.02 s of
		/// scaled time, Update, coroutines, tweens, end of frame, then any scene switch.
		/// </summary>
		public static void Frame(Action input = null)
		{
			frame++;
			RunStarts();
			if (input != null) {
				try {
					input();
				} catch (Exception e) {
					Error(e);
				}
			}
			fixedTime += FrameTime * Time.timeScale;
			while (fixedTime >= FixedTime - 1e-6) {
				fixedTime -= FixedTime;
				Time.deltaTime = FixedTime;
				Send("FixedUpdate");
			}
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Send("Update");
			Resume(false);
			LeanTween.update(Time.deltaTime);
			Resume(true);
			Input.down.Clear();
			foreach (AsyncOperation op in loads) {
				if (op.allowSceneActivation && !op.isDone) {
					op.isDone = true;
					pendingScene = op.scene;
				}
			}
			if (pendingScene != null) {
				string next = pendingScene;
				pendingScene = null;
				Load(next);
			}
		}

		static void Send(string message)
		{
			for (int i = 0; i < behaviours.Count; i++) {
				if (Live(behaviours[i]) && started.Contains(behaviours[i]))
					Call(behaviours[i], message);
			}
		}

		/// <summary>
		/// OnTriggerEnter(col) on every script of the object and of the objects below it.
		/// </summary>
		public static void Trigger(GameObject go, Collider col)
		{
			foreach (Component c in go.components.ToArray()) {
				if (c is MonoBehaviour && !c.destroyed)
					Call(c, "OnTriggerEnter", col);
			}
			for (int i = 0; i < go.transform.childCount; i++)
				Trigger(go.transform.GetChild(i).gameObject, col);
		}

		/// <summary>
		/// A click reaches the button only while it is shown and interactable.
		/// </summary>
		public static bool Click(Button button)
		{
			if (!button.gameObject.activeInHierarchy || !button.interactable)
				return false;
			button.onClick.Invoke();
			return true;
		}

		public static void Key(KeyCode key) { Input.down.Add(key); }

		public static void Pointer(bool held) { Input.pointers = Math.Max(0, Input.pointers + (held ? 1 : -1)); }
	}
}
