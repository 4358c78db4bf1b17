// Stand-in for the Unity engine: the run-time. It keeps the one scene, sends the scripts' messages by
// reflection (private ones too, found on base classes) and runs frames in Unity's order. The host
// (play/) registers the scene builder and feeds each frame's input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		const float FrameTime = 1f / 60f;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal static readonly List<string> log = new List<string>();
		internal static string pendingLoad;

		/// <summary>Builds the named scene's objects, or is null for a scene it does not know.</summary>
		public static Func<string, Action> SceneBuilder;

		public static bool QuitRequested { get; internal set; }
		public static IList<string> Log { get { return log; } }
		public static IList<string> Drawn { get { return GUI.drawn; } }
		public static IList<GameObject> Objects { get { return objects; } }
		public static IDictionary<string, object> Prefs { get { return PlayerPrefs.values; } }

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resumeAt;
		}

		class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float next;
			public float rate;
		}

		/// <summary>A fresh engine: no scene, empty prefs, time 0.</summary>
		public static void Reset()
		{
			Clear();
			PlayerPrefs.values.Clear();
			log.Clear();
			Input.Reset();
			GUI.Reset();
			Event.current = null;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Random.source = new System.Random(0);
			QuitRequested = false;
			Application.loadedLevelName = null;
			SceneBuilder = null;
		}

		static void Clear()
		{
			objects.Clear();
			behaviours.Clear();
			routines.Clear();
			invocations.Clear();
			pendingLoad = null;
		}

		/// <summary>Drops every object and builds the named scene; an unknown name is reported.</summary>
		public static void LoadScene(string name)
		{
			pendingLoad = null;
			Action build = SceneBuilder == null ? null : SceneBuilder(name);
			if (build == null)
			{
				log.Add("Scene '" + name + "' couldn't be loaded: no scene of that name.");
				return;
			}
			Clear();
			GUI.ReleaseHotControl();
			Application.loadedLevelName = name;
			build();
		}

		/// <summary>An object of the scene by name, inactive ones too.</summary>
		public static GameObject FindObject(string name)
		{
			foreach (GameObject go in objects) if (go.name == name) return go;
			return null;
		}

		public static IList<Component> ComponentsOf(GameObject go) { return go.components.AsReadOnly(); }

		/// <summary>One frame: input, Start, FixedUpdate and physics, Update, invokes and coroutines,
		/// OnPostRender, OnGUI for each input event and for Repaint, time, then a pending scene load.</summary>
		public static void RunFrame(FrameInput input)
		{
			List<EventType> events = Input.BeginFrame(input);
			Time.deltaTime = FrameTime * Time.timeScale;

			RunStarts();
			if (Time.timeScale > 0f)
			{
				foreach (MonoBehaviour b in Running()) Send(b, "FixedUpdate");
				foreach (GameObject go in objects.ToArray())
				{
					Rigidbody2D body = go.isActive ? go.GetComponent<Rigidbody2D>() : null;
					if (body != null) body.Step(Time.deltaTime);
				}
			}
			foreach (MonoBehaviour b in Running()) Send(b, "Update");
			RunInvocations();
			RunRoutines();
			foreach (MonoBehaviour b in Running())
			{
				Camera camera = b.GetComponent<Camera>();
				if (camera != null && camera.enabled) Send(b, "OnPostRender");
			}

			events.Add(EventType.Repaint);
			foreach (EventType type in events)
			{
				if (type == EventType.Repaint) GUI.drawn.Clear();
				Event.current = new Event(type);
				foreach (MonoBehaviour b in Running())
				{
					if (Method(b.GetType(), "OnGUI", 0) == null) continue;
					GUI.BeginScript(b);
					Send(b, "OnGUI");
				}
				if (type == EventType.MouseUp) GUI.ReleaseHotControl();
			}

			Time.time += Time.deltaTime;
			if (pendingLoad != null) LoadScene(pendingLoad);
		}

		/// <summary>OTHER enters OBJECT's trigger: OnTriggerEnter2D on OBJECT's scripts.</summary>
		public static void Trigger(GameObject target, GameObject other)
		{
			Contact(target, other, "OnTriggerEnter2D", other.GetComponent<Collider2D>() ?? other.AddComponent<Collider2D>());
		}

		/// <summary>OBJECT collides with OTHER: OnCollisionEnter2D on OBJECT's scripts.</summary>
		public static void Collide(GameObject target, GameObject other)
		{
			Contact(target, other, "OnCollisionEnter2D", new Collision2D());
		}

		/// <summary>No contact when either object is inactive, as physics gives none.</summary>
		static void Contact(GameObject target, GameObject other, string message, object argument)
		{
			if (!target.isActive || !other.isActive) return;
			foreach (Component c in target.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null) Send(b, message, argument);
			}
		}

		internal static void AddObject(GameObject go) { objects.Add(go); }

		internal static void Register(Component component)
		{
			MonoBehaviour b = component as MonoBehaviour;
			if (b == null) return;
			behaviours.Add(b);
			if (b.gameObject.isActive) Awake(b);
		}

		/// <summary>Awake for the object's scripts when it is first active.</summary>
		internal static void Awaken(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.awakened) Awake(b);
			}
		}

		static void Awake(MonoBehaviour b)
		{
			b.awakened = true;
			Send(b, "Awake");
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (b.enabled && b.gameObject.isActive && behaviours.Contains(b)) yield return b;
			}
		}

		static void RunStarts()
		{
			bool again = true;
			while (again)
			{
				again = false;
				foreach (MonoBehaviour b in Running())
				{
					if (b.started) continue;
					b.started = true;
					again = true;
					IEnumerator routine = Send(b, "Start") as IEnumerator;
					if (routine != null) StartCoroutine(b, routine);
				}
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			if (Advance(routine)) routines.Add(routine);
		}

		/// <summary>Runs the routine to its next yield; false when it has finished.</summary>
		static bool Advance(Routine routine)
		{
			try
			{
				if (!routine.body.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Report(routine.owner, "coroutine", e);
				return false;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = wait == null ? Time.time + Time.deltaTime / 2f : Time.time + wait.seconds;
			return true;
		}

		static void RunRoutines()
		{
			foreach (Routine routine in routines.ToArray())
			{
				if (!behaviours.Contains(routine.owner) || !routine.owner.gameObject.isActive || Time.time < routine.resumeAt) continue;
				if (!Advance(routine)) routines.Remove(routine);
			}
		}

		internal static void InvokeRepeating(MonoBehaviour owner, string method, float time, float rate)
		{
			invocations.Add(new Invocation { owner = owner, method = method, next = Time.time + time, rate = rate });
		}

		internal static void CancelInvoke(MonoBehaviour owner)
		{
			invocations.RemoveAll(i => i.owner == owner);
		}

		static void RunInvocations()
		{
			foreach (Invocation i in invocations.ToArray())
			{
				if (!invocations.Contains(i) || Time.time < i.next) continue;
				i.next += i.rate;
				Send(i.owner, i.method);
			}
		}

		/// <summary>A copy of the object (or of the component's object) placed in the scene.</summary>
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.isActive = false;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Object result = copy;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component clone = c.CloneFor(copy);
				MonoBehaviour b = clone as MonoBehaviour;
				if (b != null) b.awakened = b.started = false;
				copy.components.Add(clone);
				if (b != null) behaviours.Add(b);
				if (c == original) result = clone;
			}
			copy.SetActive(source.isActive);
			return result;
		}

		static MethodInfo Method(Type type, string name, int parameters)
		{
			string key = type.FullName + "." + name + "/" + parameters;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length == parameters) { found = m; break; }
				}
			}
			methods[key] = found;
			return found;
		}

		/// <summary>Sends a message; an exception is logged, as Unity's console does, and play goes on.</summary>
		static object Send(MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo method = Method(b.GetType(), message, args.Length);
			if (method == null) return null;
			try
			{
				return method.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				Report(b, message, e.InnerException);
				return null;
			}
		}

		static void Report(MonoBehaviour b, string message, Exception e)
		{
			log.Add(e.GetType().Name + " in " + b.GetType().Name + "." + message + ": " + e.Message);
		}
	}
}
