// Stand-in for the Unity engine (UnityEngine): built-in components and assets. There is no renderer,
// no physics solver and no audio: these keep state only. Rigidbody2D's step moves bodies by their
// velocity; contacts and velocities are given by the host (play/), as the physics engine would.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Objects)
				{
					if (!go.isActive || go.tag != "MainCamera") continue;
					Camera camera = go.GetComponent<Camera>();
					if (camera != null && camera.enabled) return camera;
				}
				return null;
			}
		}

		/// <summary>Orthographic: the screen spans twice the size in height, z is the distance in front.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float halfHeight = orthographicSize;
			float halfWidth = halfHeight * Screen.width / Screen.height;
			Vector3 local = new Vector3((position.x / Screen.width * 2f - 1f) * halfWidth,
			                            (position.y / Screen.height * 2f - 1f) * halfHeight, position.z);
			return transform.position + transform.rotation * local;
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity = Vector2.zero;
		public float angularVelocity;
		public bool isKinematic;
		public float mass = 1f;

		Vector2 force = Vector2.zero;
		float torque;

		public void AddForce(Vector2 force) { this.force = this.force + force; }
		public void AddTorque(float torque) { this.torque += torque; }

		/// <summary>One physics step: forces change the velocities (no inertia tensor: torque / mass),
		/// then a non-kinematic body moves by them.</summary>
		internal void Step(float dt)
		{
			if (!isKinematic)
			{
				velocity = velocity + force * (dt / mass);
				angularVelocity += torque * dt / mass;
				transform.position = transform.position + (Vector3)(velocity * dt);
				transform.Rotate(0f, 0f, angularVelocity * dt);
			}
			force = Vector2.zero;
			torque = 0f;
		}
	}

	public class Collider2D : Component { }

	public class Collision2D { }

	public class AudioSource : Behaviour
	{
		public float pitch = 1f;
		public bool isPlaying;

		public void Play() { isPlaying = true; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		/// <summary>The inset, offset by the position in viewport units times the screen size.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			Rect r = pixelInset;
			r.x += transform.position.x * Screen.width;
			r.y += transform.position.y * Screen.height;
			return r.Contains(screenPosition);
		}
	}

	public class Renderer : Component
	{
		Material shared;

		public Material material { get { return shared ?? (shared = new Material(null)); } set { shared = value; } }
	}

	public class LineRenderer : Renderer
	{
		readonly List<Vector3> positions = new List<Vector3>();

		/// <summary>Nothing is drawn, so the width is not kept.</summary>
		public void SetWidth(float start, float end) { }

		public void SetVertexCount(int count)
		{
			while (positions.Count < count) positions.Add(Vector3.zero);
			if (positions.Count > count) positions.RemoveRange(count, positions.Count - count);
		}

		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset = Vector2.zero;

		public Material(Shader shader) { }

		public bool SetPass(int pass) { return true; }
	}

	public class Shader : Object { }

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Font : Object { }

	/// <summary>Immediate-mode drawing; nothing is rendered here.</summary>
	public static class GL
	{
		public const int LINES = 1;

		public static void PushMatrix() { }
		public static void PopMatrix() { }
		public static void MultMatrix(Matrix4x4 matrix) { }
		public static void Begin(int mode) { }
		public static void End() { }
		public static void Color(Color color) { }
		public static void Vertex3(float x, float y, float z) { }
	}
}
