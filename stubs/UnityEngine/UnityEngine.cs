// Stand-in for the Unity engine, which is not here and is not rebuilt: only the types and members that the
// scripts in src/ use, and Engine, the host's loop that play/ and the tests drive (build list, scene loading,
// Start and Update, Invoke on scaled time, key presses, button clicks, collisions and triggers).
// Nothing is drawn, no physics runs and no sound plays; sounds, URLs and quitting are printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>The loaded scene's objects of that type on shown objects, in an array of that element type.</summary>
		public static Object[] FindObjectsOfType (Type type)
		{
			Component[] found = Engine.Shown().SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
			Object[] result = (Object[])Array.CreateInstance(type, found.Length);
			Array.Copy(found, result, found.Length);
			return result;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		/// <summary>A new object in the scene being loaded or shown.</summary>
		public GameObject (string name) : this(name, true) { }

		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			if (inScene)
				Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }

		public void SetActive (bool value)
		{
			active = value;
		}

		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the named method after that many seconds of scaled time.</summary>
		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Call { target = this, method = methodName, due = Engine.clock + time });
		}

		public static void print (object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localEulerAngles;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString ()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt (string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		/// <summary>Loads after the current frame: the caller's remaining lines still run first.</summary>
		public static void LoadLevel (int index)
		{
			Engine.pending = index;
		}

		public static void LoadLevel (string name)
		{
			Engine.pending = Engine.buildList.IndexOf(name);
		}

		public static void Quit ()
		{
			Console.WriteLine("Application.Quit: the game quits");
			Engine.quit = true;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine("Application.OpenURL: " + url);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.key == key;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip)
		{
			Console.WriteLine(gameObject.name + " plays " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public class Collider : Component
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	/// <summary>
	/// The host's part of the engine: the build list, loading, the frame loop and the delivery of input.
	/// </summary>
	public static class Engine
	{
		internal class Call
		{
			public MonoBehaviour target;
			public string method;
			public double due;
		}

		internal static List<string> buildList = new List<string>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Call> invokes = new List<Call>();
		internal static Action<string> build;
		internal static int pending = -1;
		internal static KeyCode key;
		internal static double clock;

		public static bool quit { get; internal set; }
		public static IEnumerable<GameObject> Objects { get { return objects; } }

		/// <summary>
		/// Starts afresh, as a new run of the game: no prefs, time at scale 1, then loads build index 0.
		/// build creates the objects of the scene with that name.
		/// </summary>
		public static void Boot (IEnumerable<string> scenes, Action<string> builder)
		{
			buildList = scenes.ToList();
			build = builder;
			PlayerPrefs.values.Clear();
			Time.timeScale = 1;
			AudioListener.pause = false;
			quit = false;
			key = KeyCode.None;
			clock = 0;
			Application.LoadLevel(0);
			EndFrame();
		}

		public static GameObject Find (string name)
		{
			return objects.FirstOrDefault(o => o.name == name);
		}

		/// <summary>A key press, seen by Input.GetKeyDown during the next frame only.</summary>
		public static void Press (KeyCode pressed)
		{
			key = pressed;
		}

		/// <summary>One frame of that many seconds: Start where due, Update, then the Invokes that fall due.</summary>
		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			StartScripts();
			foreach (MonoBehaviour script in Scripts())
				Send(script, "Update", null);
			key = KeyCode.None;
			foreach (Call call in invokes.Where(c => c.due <= clock).OrderBy(c => c.due).ToList()) {
				invokes.Remove(call);
				Send(call.target, call.method, null);
			}
			EndFrame();
		}

		/// <summary>A button: the public method of a loaded script, with arg where it takes an int.</summary>
		public static bool Click (string method, int? arg)
		{
			foreach (MonoBehaviour script in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList()) {
				MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (found == null || (found.GetParameters().Length == 1) != arg.HasValue)
					continue;
				found.Invoke(script, arg.HasValue ? new object[] { arg.Value } : null);
				EndFrame();
				return true;
			}
			return false;
		}

		/// <summary>OnCollisionEnter on the named object's scripts, from an object with that tag.</summary>
		public static bool Hit (string name, string tag)
		{
			return Touch(name, "OnCollisionEnter", new Collision { gameObject = Other(tag) });
		}

		/// <summary>OnTriggerEnter on the named object's scripts, from an object with that tag.</summary>
		public static bool Enter (string name, string tag)
		{
			return Touch(name, "OnTriggerEnter", Other(tag).AddComponent(typeof(Collider)));
		}

		internal static IEnumerable<GameObject> Shown ()
		{
			return objects.Where(o => o.activeSelf);
		}

		static List<MonoBehaviour> Scripts ()
		{
			return Shown().SelectMany(o => o.components).OfType<MonoBehaviour>().Where(s => s.enabled).ToList();
		}

		static void StartScripts ()
		{
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started)) {
				script.started = true;
				Send(script, "Start", null);
			}
		}

		static GameObject Other (string tag)
		{
			return new GameObject(tag, false) { tag = tag };
		}

		static bool Touch (string name, string message, object other)
		{
			GameObject target = Find(name);
			if (target == null)
				return false;
			foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
				Send(script, message, other);
			EndFrame();
			return true;
		}

		static void Send (MonoBehaviour script, string method, object arg)
		{
			MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found != null)
				found.Invoke(script, arg == null ? null : new[] { arg });
		}

		/// <summary>A load asked for in this frame drops the old scene and its Invokes, builds the new one and starts it.</summary>
		static void EndFrame ()
		{
			if (pending < 0)
				return;
			Application.loadedLevel = pending;
			Application.loadedLevelName = buildList[pending];
			pending = -1;
			objects = new List<GameObject>();
			invokes.Clear();
			build(Application.loadedLevelName);
			StartScripts();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
	}
}

namespace UnityEngine.SceneManagement
{
	// Only the namespace is used (levelselection's using); nothing here is called.
	public static class SceneManager
	{
	}
}
