// A plain stand-in for the Unity engine, not Unity: only the members that the game calls, and in
// Engine the host's part that runs the scripts' frames, which the start and the tests drive.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2(0, 0);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}

	public class Texture2D { public string name; }
	public class GUISkin { }
	public class GUIStyle { public static GUIStyle none = new GUIStyle(); }
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }

	public class Transform
	{
		public Vector3 position, eulerAngles;
		/// <summary>
		/// Adds raw degrees with no wrap, unlike Unity, which rotates through a quaternion and
		/// reports eulerAngles within 0 to 360.
		/// </summary>
		public void Rotate(float x, float y, float z) { eulerAngles.x += x; eulerAngles.y += y; eulerAngles.z += z; }
	}

	public class GameObject
	{
		public readonly List<Component> components = new List<Component>();
		public Transform transform = new Transform();
		public bool activeSelf = true;

		public GameObject() { Engine.scene.Add(this); }
		public void SetActive(bool value) { activeSelf = value; }
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour { }
	public class GUITexture : Behaviour { public Texture2D texture; }
	public class GUIText : Behaviour { public string text; }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		/// <summary>
		/// Returns the first camera in the scene, whatever its tag, unlike Unity, which returns the
		/// first enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main => Engine.scene.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
	}

	public static class Screen { public static int width, height; }
	public static class Time { public static float timeScale = 1, timeSinceLevelLoad; }
	public static class Mathf { public static int Min(int a, int b) => Math.Min(a, b); }

	public static class Application
	{
		public static int targetFrameRate, loadedLevel;
		public static void LoadLevel(int index) { loadedLevel = index; Engine.reload = true; }
	}

	/// <summary>The pointer: position in GUI pixels from the top left; a tap lasts one step.</summary>
	public static class Input
	{
		public static bool held, tapped;
		public static Vector2 position;
		/// <summary>
		/// The button argument is ignored, and any button reads as held.
		/// </summary>
		public static bool GetMouseButton(int button) => held;
		public static Vector2 mousePosition => new Vector2(position.x, Screen.height - position.y);
	}

	public static class GUI
	{
		public static bool Button(Rect position, string text) => Input.tapped && position.Contains(Input.position);
		/// <summary>
		/// The image and style are ignored, so a texture button behaves as a plain text button.
		/// </summary>
		public static bool Button(Rect position, Texture2D image, GUIStyle style) => Button(position, "");
	}

	/// <summary>Not Unity's: loads the scene from the start's builder and runs frame steps.</summary>
	public static class Engine
	{
		public static List<GameObject> scene = new List<GameObject>();
		internal static bool reload;
		static Action build;
		static HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();

		public static void Load(Action builder)
		{
			build = builder;
			reload = false;
			scene.Clear();
			awoken.Clear();
			started.Clear();
			builder();
			Time.timeSinceLevelLoad = 0;
		}

		public static void Step(float seconds)
		{
			Call("Awake", awoken.Add);
			Call("Start", started.Add);
			Call("Update", b => true);
			Call("OnGUI", b => true);
			Input.tapped = false;
			if (reload)
				Load(build);
			else
				Time.timeSinceLevelLoad += seconds * Time.timeScale;
		}

		static void Call(string method, Func<MonoBehaviour, bool> due)
		{
			foreach (var o in scene.ToArray())
				foreach (var b in o.components.OfType<MonoBehaviour>().ToArray())
					if (o.activeSelf && b.enabled && due(b))
						b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
		}
	}
}
