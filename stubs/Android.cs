// Stand-in for Unity's bridge to Android Java (AndroidJavaClass, AndroidJavaObject). There is no
// Android here: an object records the calls made on it, and startActivity prints the intent that
// would be sent. Written from the scripts' calls; not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal readonly string className;
		internal readonly List<string> calls = new List<string>();

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		public T Call<T>(string methodName, params object[] args)
		{
			calls.Add(methodName + "(" + string.Join(", ", args) + ")");
			return (T)(object)this;
		}

		public void Call(string methodName, params object[] args)
		{
			if (methodName == "startActivity" && args.Length == 1 && args[0] is AndroidJavaObject intent) {
				Console.WriteLine("[share] " + intent.className);
				foreach (string call in intent.calls)
					Console.WriteLine("[share]   " + call);
			}
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		/// <summary>
		/// The Android constants that the scripts read.
		/// </summary>
		static readonly Dictionary<string, string> constants = new Dictionary<string, string> {
			{ "android.content.Intent.ACTION_SEND", "android.intent.action.SEND" },
			{ "android.content.Intent.EXTRA_SUBJECT", "android.intent.extra.SUBJECT" },
			{ "android.content.Intent.EXTRA_TEXT", "android.intent.extra.TEXT" },
		};

		public AndroidJavaClass(string className) : base(className) { }

		public T GetStatic<T>(string fieldName)
		{
			if (fieldName == "currentActivity")
				return (T)(object)new AndroidJavaObject("android.app.Activity");
			return (T)(object)constants[className + "." + fieldName];
		}
	}
}
