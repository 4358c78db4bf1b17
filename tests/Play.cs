// Test helper: a fresh engine and session per test, driven by the same typed commands as play/.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play
{
	public readonly Session Session = new Session();
	public string Last = "";

	public Play Do(params string[] commands)
	{
		foreach (string command in commands) Last += Session.Execute(command);
		return this;
	}

	public static GameObject Object(string name) { return Engine.FindObject(name); }
	public static T Get<T>(string name) where T : Component { return Engine.FindObject(name).GetComponent<T>(); }
	public static string Scene { get { return Application.loadedLevelName; } }
	public static bool Drawn(string what) { return string.Join("\n", Engine.Drawn).Contains(what); }

	/// <summary>How many stars the last frame drew.</summary>
	public static int Stars() { return System.Linq.Enumerable.Count(Engine.Drawn, d => d.StartsWith("texture star ")); }

	/// <summary>No script threw while the test ran.</summary>
	public static void NoErrors()
	{
		foreach (string line in Engine.Log) Assert.DoesNotContain("Exception", line);
	}
}

public static class Levels
{
	/// <summary>Opens a level as the menu does: Level and the chosen vehicle are stored first.</summary>
	public static Play Open(string scene, int level, string vehicle, string tutorialKey)
	{
		Play play = new Play().Do("load mainmenu", "frames 1");
		PlayerPrefs.SetInt("Level", level);
		CryptoPlayerPrefs.SetString("valittuAuto", vehicle);
		if (tutorialKey != null) PlayerPrefs.SetInt(tutorialKey, 1);
		return play.Do("load " + scene, "frames 1");
	}

	public static float Spin(string wheel) { return Play.Get<Rigidbody2D>(wheel).angularVelocity; }
}
