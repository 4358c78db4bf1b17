// Stand-in for the Unity engine (UnityEngine): immediate-mode GUI. OnGUI runs once per queued input
// event and once for Repaint; a Button takes the MouseDown (hot control, the event becomes Used) and
// is true on the MouseUp only for that button. The Repaint pass records what is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum EventType
	{
		MouseDown = 0,
		MouseUp = 1,
		KeyDown = 4,
		Repaint = 7,
		Used = 12,
		mouseDown = MouseDown,
	}

	public class Event
	{
		public static Event current { get; internal set; }

		public EventType type;

		internal Event(EventType type) { this.type = type; }

		/// <summary>GUI space: top-left origin, inverse of GUI.matrix applied, relative to the open group.</summary>
		public Vector2 mousePosition
		{
			get
			{
				Vector2 p = GUI.matrix.inverse.MultiplyPoint(Input.guiMousePosition);
				return p - GUI.groupOffset;
			}
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin : Object { }

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin;

		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		internal static Vector2 groupOffset = Vector2.zero;

		static MonoBehaviour owner;
		static int controlIndex;
		static MonoBehaviour hotOwner;
		static int hotIndex = -1;

		/// <summary>What the last Repaint drew: texture name or text, and its rect in screen pixels.</summary>
		internal static readonly List<string> drawn = new List<string>();

		/// <summary>Called before each script's OnGUI.</summary>
		internal static void BeginScript(MonoBehaviour script)
		{
			matrix = Matrix4x4.identity;
			skin = null;
			groups.Clear();
			groupOffset = Vector2.zero;
			owner = script;
			controlIndex = 0;
		}

		internal static void ReleaseHotControl()
		{
			hotOwner = null;
			hotIndex = -1;
		}

		internal static void Reset()
		{
			ReleaseHotControl();
			drawn.Clear();
		}

		public static void BeginGroup(Rect position)
		{
			groups.Push(groupOffset);
			groupOffset = groupOffset + new Vector2(position.x, position.y);
		}

		public static void EndGroup()
		{
			groupOffset = groups.Count > 0 ? groups.Pop() : Vector2.zero;
		}

		public static void DrawTexture(Rect position, Texture image) { DrawTexture(position, image, ScaleMode.StretchToFill); }

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			Record("texture", NameOf(image), position);
		}

		public static void Label(Rect position, string text, GUIStyle style) { Record("label", "\"" + text + "\"", position); }

		public static bool Button(Rect position, string text) { return Button(position, text, null); }
		public static bool Button(Rect position, Texture image) { return Button(position, image, null); }
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return DoButton(position, NameOf(image));
		}
		public static bool Button(Rect position, string text, GUIStyle style) { return DoButton(position, "\"" + text + "\""); }

		/// <summary>True while the mouse is held inside.</summary>
		public static bool RepeatButton(Rect position, Texture image)
		{
			controlIndex++;
			Record("button", NameOf(image), position);
			return Input.GetMouseButton(0) && position.Contains(Event.current.mousePosition);
		}

		static bool DoButton(Rect position, string label)
		{
			int id = controlIndex++;
			Event e = Event.current;
			Record("button", label, position);
			if (e.type == EventType.MouseDown && position.Contains(e.mousePosition))
			{
				hotOwner = owner;
				hotIndex = id;
				e.type = EventType.Used;
			}
			else if (e.type == EventType.MouseUp && hotOwner == owner && hotIndex == id)
			{
				ReleaseHotControl();
				if (position.Contains(e.mousePosition))
				{
					e.type = EventType.Used;
					return true;
				}
			}
			return false;
		}

		static string NameOf(Texture image) { return image == null ? "(none)" : image.name; }

		static void Record(string kind, string what, Rect position)
		{
			if (Event.current == null || Event.current.type != EventType.Repaint) return;
			Vector3 a = matrix.MultiplyPoint(new Vector3(position.x + groupOffset.x, position.y + groupOffset.y, 0f));
			Vector3 b = matrix.MultiplyPoint(new Vector3(position.x + position.width + groupOffset.x,
			                                             position.y + position.height + groupOffset.y, 0f));
			drawn.Add(kind + " " + what + " " + new Rect(a.x, a.y, b.x - a.x, b.y - a.y));
		}
	}
}
