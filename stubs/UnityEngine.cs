// A plain stand-in for the Unity engine, not Unity itself: only the members that the game's scripts call,
// doing the real work, and class Engine, which lets a host drive it. It renders nothing: the screen is a list
// of what was drawn in the frame, with its rect in screen pixels.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI
{
	// The scripts name this namespace but use nothing of it.
	class Placeholder { }
}

namespace UnityEngine
{
	/// <summary>The host's side: run frames, let an object enter a trigger, click, and read what happened.</summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<(string what, Rect rect)> screen = new List<(string, Rect)>();
		public static readonly List<string> log = new List<string>();
		public static readonly List<string> played = new List<string>();
		public static string scene;
		internal static float clock, unscaled;
		internal static (float x, float y)? click;
		internal static readonly List<(MonoBehaviour by, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();

		static List<MonoBehaviour> Scripts(IEnumerable<GameObject> of) =>
			of.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		// As Unity does, a message reaches a method of exactly its name, private or public.
		static void Send(MonoBehaviour to, string message, params object[] args) =>
			to.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(to, args);

		// As in Unity, a script gets Start before its first frame and before any trigger reaches it.
		static void StartNew()
		{
			foreach (var s in Scripts(objects).Where(s => !s.started)) { s.started = true; Send(s, "Start"); }
		}

		/// <summary>One frame of the given unscaled seconds: Start where not yet sent, Update, the Invokes due, OnGUI.</summary>
		public static void Frame(float seconds)
		{
			Time.frameSeconds = seconds;
			clock += seconds * Time.timeScale; // as in Unity, Invoke counts scaled time
			unscaled += seconds;
			StartNew();
			foreach (var s in Scripts(objects)) Send(s, "Update");
			var due = invokes.Where(i => i.at <= clock).ToList();
			invokes.RemoveAll(i => i.at <= clock);
			foreach (var i in due) Send(i.by, i.method);
			screen.Clear();
			foreach (var s in Scripts(objects)) Send(s, "OnGUI");
		}

		/// <summary>The collider of <paramref name="other"/> enters the trigger: both objects' scripts get OnTriggerEnter.</summary>
		public static void Enter(GameObject other, GameObject trigger)
		{
			StartNew();
			foreach (var s in Scripts(new[] { trigger })) Send(s, "OnTriggerEnter", other.GetComponent<Collider>() ?? other.AddComponent<Collider>());
			foreach (var s in Scripts(new[] { other })) Send(s, "OnTriggerEnter", trigger.GetComponent<Collider>() ?? trigger.AddComponent<Collider>());
		}

		/// <summary>Clicks a point of the screen, in pixels, in a frame of no time.</summary>
		public static void Click(float x, float y)
		{
			click = (x, y);
			Frame(0);
			click = null;
		}

		/// <summary>Unloads the level, as a scene load does: its objects and their pending Invokes are gone.</summary>
		public static void Unload()
		{
			objects.Clear();
			invokes.Clear();
			clock = 0;
		}
	}

	public class Object
	{
		public string name;
	}

	public class Texture : Object { }

	public class AudioClip : Object { }

	public class GUIStyle
	{
		public string name;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public void Translate(Vector3 translation) => position = position + translation;
	}

	public class Collider : Component { }

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) => Engine.played.Add(clip.name);
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.clock + time));
		public static void print(object message) => Debug.Log(message);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct Quaternion
	{
		public static Quaternion identity => default;
	}

	/// <summary>Keeps the scale alone: the scripts move and turn nothing with it.</summary>
	public struct Matrix4x4
	{
		public Vector3 scale;
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { scale = s };
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString() => $"({x},{y},{width},{height})";
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));

		static Rect Show(string what, Rect r)
		{
			var s = matrix.scale;
			var onScreen = new Rect(r.x * s.x, r.y * s.y, r.width * s.x, r.height * s.y);
			Engine.screen.Add((what, onScreen));
			return onScreen;
		}

		public static void DrawTexture(Rect position, Texture image) => Show(image.name, position);

		public static void Label(Rect position, string text, GUIStyle style) => Show(text, position);

		// A button with no text shows its style's look, so it stands on the screen under the style's name.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			var r = Show(text == "" ? style.name : text, position);
			return Engine.click is (float x, float y) c && c.x >= r.x && c.x < r.x + r.width && c.y >= r.y && c.y < r.y + r.height;
		}
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	public static class Time
	{
		internal static float frameSeconds;
		public static float timeScale = 1;
		public static float deltaTime => frameSeconds * timeScale;
		public static float unscaledTime => Engine.unscaled;
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Engine.scene = name;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
			Engine.log.Add(message.ToString());
		}
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
	}
}
