// The host's command line: runs frames on typed input and prints what the game logs and shows.
// Coordinates are in the 960x540 screen, top-left origin.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Drives the engine from a line-based host: each command sets the shared FrameInput, runs frames
/// and returns the text gathered since the last call. Collect turns new engine log lines, a scene
/// change and a quit request into output, and tracks what it has printed with logShown and
/// sceneShown. Frame is the only path that advances the engine, and it does nothing once Quit is
/// set. Bad arguments are reported as error text instead of ending the session.
/// </summary>
public class Session
{
	/// <summary>
	/// The same object is passed to every frame; commands set its fields, run frames, then clear
	/// them, so held input lasts only for that command.
	/// </summary>
	readonly FrameInput input = new FrameInput();
	readonly StringBuilder output = new StringBuilder();
	/// <summary>
	/// Index into Engine.Log of the next line not yet printed.
	/// </summary>
	int logShown;
	string sceneShown;

	/// <summary>A fresh engine with the scene builders registered; the first scene is loading.</summary>
	public Session()
	{
		// The engine is static, so Reset puts prefs, log, time and the random seed back to the
		// same start for every session.
		Engine.Reset();
		Engine.SceneBuilder = Scenes.Builder;
		Engine.LoadScene("loading");
		// One frame runs the loading scene's Start methods before the first Output.
		Frame();
	}

	public bool Quit { get; private set; }

	/// <summary>What happened since the last call: new log lines and scene changes.</summary>
	public string Output()
	{
		Collect();
		string text = output.ToString();
		output.Clear();
		return text;
	}

	public string Execute(string line)
	{
		string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		// A blank line runs no frame and just returns pending output.
		if (w.Length == 0) return Output();
		try
		{
			Run(w);
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
		{
			output.AppendLine("error: " + e.Message);
		}
		return Output();
	}

	void Run(string[] w)
	{
		switch (w[0])
		{
			case "frames":
				Frames(w.Length > 1 ? Int(w[1]) : 1);
				break;
			case "click":
				// A click takes two frames: pressed in the first, released in the second.
				MoveTo(w[1], w[2]);
				input.mouseHeld = true;
				Frame();
				input.mouseHeld = false;
				Frame();
				break;
			case "drag":
				Drag(Number(w[1]), Number(w[2]), Number(w[3]), Number(w[4]), w.Length > 5 ? Int(w[5]) : 10);
				break;
			case "key":
				// The name is matched case-insensitively; "key space 30" holds Space for 30
				// frames.
				KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), w[1], true);
				input.keys.Add(key);
				Frames(w.Length > 2 ? Int(w[2]) : 1);
				input.keys.Remove(key);
				break;
			case "touch":
				// The typed y counts from the top, and touches count from the bottom: y 100
				// becomes 540 - 100 = 440.
				Touch(new Vector2(Number(w[1]), Screen.height - Number(w[2])), w.Length > 3 ? Int(w[3]) : 1);
				break;
			case "trigger":
				GameObject[] trigger = Pair(w);
				Engine.Trigger(trigger[0], trigger[1]);
				break;
			case "collide":
				GameObject[] collide = Pair(w);
				Engine.Collide(collide[0], collide[1]);
				break;
			case "velocity":
				// The body name is every word between the command and the last two numbers:
				// "velocity Main Camera 1 2" has 5 words, so 2 words are joined into "Main
				// Camera".
				string bodyName = string.Join(" ", w, 1, w.Length - 3);
				Rigidbody2D body = Find(bodyName).GetComponent<Rigidbody2D>();
				if (body == null) throw new ArgumentException("no Rigidbody2D on " + bodyName);
				body.velocity = new Vector2(Number(w[w.Length - 2]), Number(w[w.Length - 1]));
				break;
			case "load":
				Engine.LoadScene(w[1]);
				break;
			case "add":
				Add(string.Join(" ", w, 1, w.Length - 2), w[w.Length - 1]);
				break;
			case "screen":
				foreach (string drawn in Engine.Drawn) output.AppendLine(drawn);
				break;
			case "show":
				Show(Find(string.Join(" ", w, 1, w.Length - 1)));
				break;
			case "prefs":
				Prefs();
				break;
			case "quit":
				Quit = true;
				break;
			default:
				output.AppendLine("error: unknown command " + w[0]);
				break;
		}
	}

	void Frame()
	{
		if (Quit) return;
		Engine.RunFrame(input);
		Collect();
	}

	void Frames(int count)
	{
		// The loop stops early if the game requests quit.
		for (int i = 0; i < count && !Quit; i++) Frame();
	}

	void Drag(float x1, float y1, float x2, float y2, int steps)
	{
		input.mouse = new Vector2(x1, y1);
		input.mouseHeld = true;
		Frame();
		for (int i = 1; i <= steps; i++)
		{
			// For example, x from 0 to 100 in 10 steps gives 10, 20, ..., 100 and ends exactly on
			// the target, taking steps + 2 frames in all.
			input.mouse = new Vector2(x1 + (x2 - x1) * i / steps, y1 + (y2 - y1) * i / steps);
			Frame();
		}
		input.mouseHeld = false;
		Frame();
	}

	/// <summary>A finger held on one point: Began, then Stationary, and Ended a frame later.</summary>
	void Touch(Vector2 position, int frames)
	{
		// The touch runs frames + 1 frames, and the touch list is emptied again afterwards.
		for (int i = 0; i < frames; i++)
		{
			input.touches.Clear();
			input.touches.Add(new UnityEngine.Touch(position, i == 0 ? TouchPhase.Began : TouchPhase.Stationary));
			Frame();
		}
		input.touches.Clear();
		input.touches.Add(new UnityEngine.Touch(position, TouchPhase.Ended));
		Frame();
		input.touches.Clear();
	}

	void MoveTo(string x, string y) { input.mouse = new Vector2(Number(x), Number(y)); }

	void Collect()
	{
		while (logShown < Engine.Log.Count) output.AppendLine(Engine.Log[logShown++]);
		// Only the name is compared, so reloading the same scene prints no scene line.
		if (Application.loadedLevelName != sceneShown)
		{
			sceneShown = Application.loadedLevelName;
			output.AppendLine("scene: " + sceneShown);
		}
		// Checking Quit first reports the quit once only.
		if (Engine.QuitRequested && !Quit)
		{
			Quit = true;
			output.AppendLine("quit");
		}
	}

	/// <summary>As the editor's Add Component: the object is created if missing; Camera fields get
	/// the main camera.</summary>
	void Add(string objectName, string scriptName)
	{
		Type type = typeof(Mainmenu1).Assembly.GetType(scriptName);
		if (type == null || !typeof(MonoBehaviour).IsAssignableFrom(type))
			throw new ArgumentException("no script " + scriptName);
		GameObject go = Engine.FindObject(objectName) ?? new GameObject(objectName);
		MonoBehaviour script = Scenes.AddScript(go, type);
		foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			// This runs after AddScript, so camera fields already set are kept, and Camera.main is
			// null when no active MainCamera exists.
			if (field.FieldType == typeof(Camera) && field.GetValue(script) == null) field.SetValue(script, Camera.main);
		}
		output.AppendLine("added " + scriptName + " to " + objectName);
	}

	/// <summary>Two object names after the command; a name may have spaces ("Main Camera").</summary>
	static GameObject[] Pair(string[] w)
	{
		// Split points are tried from the left, and the first where both names resolve wins: for
		// "trigger Main Camera Car", split 2 fails and split 3 yields "Main Camera" and "Car".
		for (int split = 2; split < w.Length; split++)
		{
			GameObject first = Engine.FindObject(string.Join(" ", w, 1, split - 1));
			GameObject second = Engine.FindObject(string.Join(" ", w, split, w.Length - split));
			if (first != null && second != null) return new[] { first, second };
		}
		throw new ArgumentException("no such objects: " + string.Join(" ", w, 1, w.Length - 1));
	}

	static GameObject Find(string name)
	{
		GameObject go = Engine.FindObject(name);
		if (go == null) throw new ArgumentException("no object " + name);
		return go;
	}

	void Show(GameObject go)
	{
		output.AppendLine(go.name + ": active " + go.activeSelf + ", position " + go.transform.position
			+ ", rotation " + go.transform.rotation);
		foreach (Component c in Engine.ComponentsOf(go))
		{
			// Transform is skipped because its position and rotation are already on the header
			// line.
			if (c is Transform) continue;
			StringBuilder fields = new StringBuilder();
			foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				fields.Append(" " + field.Name + "=" + Text(field.GetValue(c)));
			}
			if (c is Renderer)
			{
				Vector2 offset = ((Renderer)c).material.mainTextureOffset;
				fields.Append(" mainTextureOffset=(" + Text(offset.x) + ", " + Text(offset.y) + ")");
			}
			output.AppendLine("  " + c.GetType().Name + ":" + fields);
		}
	}

	static string Text(object value)
	{
		if (value == null) return "null";
		if (value is UnityEngine.Object) return ((UnityEngine.Object)value).name;
		if (value is ICollection) return "[" + ((ICollection)value).Count + "]";
		// Invariant culture keeps '.' as the decimal point whatever the machine's locale.
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	void Prefs()
	{
		StringBuilder crypto = new StringBuilder();
		output.AppendLine("PlayerPrefs:");
		foreach (var pair in Engine.Prefs)
		{
			// Engine.Prefs is sorted ordinally; CryptoPlayerPrefs entries are held back and
			// printed after the plain ones, without the key-space prefix.
			if (pair.Key.StartsWith(CryptoPlayerPrefs.KeySpace))
				crypto.AppendLine("  " + pair.Key.Substring(CryptoPlayerPrefs.KeySpace.Length) + " = " + pair.Value);
			else
				output.AppendLine("  " + pair.Key + " = " + pair.Value);
		}
		output.AppendLine("CryptoPlayerPrefs:");
		output.Append(crypto);
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }
	static int Int(string text) { return int.Parse(text, CultureInfo.InvariantCulture); }
}
