// Stand-in for the Unity engine (UnityEngine): scene loading, player preferences in memory for the
// run, the console and random numbers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Takes effect at the end of the frame; code after the call still runs.</summary>
		public static void LoadLevel(string name) { Engine.pendingLoad = name; }

		public static void Quit() { Engine.QuitRequested = true; }

		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

		public static bool HasKey(string key) { return values.ContainsKey(key); }

		public static int GetInt(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt(string key, int value) { values[key] = value; }

		public static string GetString(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static void SetString(string key, string value) { values[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.log.Add(message == null ? "Null" : message.ToString()); }
	}

	public static class Random
	{
		internal static System.Random source = new System.Random(0);

		public static float value { get { return (float)source.NextDouble(); } }
	}
}
