// Stand-in for the Unity engine (UnityEngine): input of the frame (keys, mouse, touches), the screen
// and game time. The host sets the input before each frame (Engine.RunFrame).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0,
		C = 99,
		D = 100,
		Escape = 27,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		RightShift = 303,
		LeftShift = 304,
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Touch(Vector2 position, TouchPhase phase) { this.position = position; this.phase = phase; }

		/// <summary>Screen pixels, bottom-left origin.</summary>
		public Vector2 position { get; private set; }
		public TouchPhase phase { get; private set; }
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static bool mouseHeld, mouseDown, mouseUp;
		internal static Vector2 guiMousePosition = Vector2.zero;
		static Touch[] currentTouches = new Touch[0];

		/// <summary>Sets the input of a new frame and returns the GUI events it queues.</summary>
		internal static List<EventType> BeginFrame(FrameInput input)
		{
			List<EventType> events = new List<EventType>();
			down.Clear();
			foreach (KeyCode key in input.keys) if (!held.Contains(key)) down.Add(key);
			held.Clear();
			held.UnionWith(input.keys);
			mouseDown = input.mouseHeld && !mouseHeld;
			mouseUp = !input.mouseHeld && mouseHeld;
			mouseHeld = input.mouseHeld;
			guiMousePosition = input.mouse;
			currentTouches = input.touches.ToArray();
			if (mouseDown) events.Add(EventType.MouseDown);
			if (mouseUp) events.Add(EventType.MouseUp);
			foreach (KeyCode key in down) events.Add(EventType.KeyDown);
			return events;
		}

		internal static void Reset()
		{
			held.Clear();
			down.Clear();
			mouseHeld = mouseDown = mouseUp = false;
			guiMousePosition = Vector2.zero;
			currentTouches = new Touch[0];
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key); }

		public static bool GetKey(string name)
		{
			KeyCode key;
			return Enum.TryParse(name, true, out key) && held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

		/// <summary>Screen pixels, bottom-left origin.</summary>
		public static Vector3 mousePosition
		{
			get { return new Vector3(guiMousePosition.x, Screen.height - guiMousePosition.y, 0f); }
		}

		public static Touch[] touches { get { return (Touch[])currentTouches.Clone(); } }
		public static int touchCount { get { return currentTouches.Length; } }
		public static Touch GetTouch(int index) { return currentTouches[index]; }
	}

	/// <summary>What the host holds during one frame: the mouse in screen pixels (top-left origin),
	/// the left button, the keys and the touches.</summary>
	public class FrameInput
	{
		public Vector2 mouse = Vector2.zero;
		public bool mouseHeld;
		public readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public readonly List<Touch> touches = new List<Touch>();
	}

	public static class Screen
	{
		public static int width { get { return 960; } }
		public static int height { get { return 540; } }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}
}
