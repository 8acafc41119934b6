// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): only what the scripts and the example call;
// nothing is rendered.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static T[] FindObjectsOfType<T>() where T : Object =>
			GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();
		public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

		// Private methods too, as the engine calls Start, Update and OnTriggerEnter.
		internal static void Call(object target, string method, object[] args) =>
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new();
		internal readonly List<Component> components = new();
		public string name, tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public GameObject(string name) { this.name = name; scene.Add(this); }
		public void SetActive(bool value) => activeSelf = value;
		public static GameObject Find(string name) => scene.FirstOrDefault(g => g.activeSelf && g.name == name);
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Unity gives every GameObject a Transform and won't add a second, but this stub adds any
		/// component asked for, Transform included.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		/// <summary>
		/// A component without the method is skipped silently, and inactive objects still receive
		/// the message; Unity logs an error for a message with no receiver by default.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var component in components.ToList())
				Call(component, methodName, value == null ? null : new[] { value });
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class Transform : Component { }
	public class Collider : Component { }

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => System.Console.WriteLine(message);
		public void Invoke(string methodName, float time) => Time.invokes.Add((Time.now + time, this, methodName));
	}

	/// <summary>
	/// The first camera found counts as main here, with no tag check; Unity takes an enabled camera
	/// tagged MainCamera.
	/// </summary>
	public class Camera : Behaviour { public static Camera main => FindObjectOfType<Camera>(); }

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public void Play() => isPlaying = true;
	}

	public static class Time
	{
		public static float timeScale = 1;
		internal static double now;
		internal static readonly List<(double due, MonoBehaviour target, string method)> invokes = new();

		// Real seconds pass at the current timeScale, and the Invokes that fall due run.
		public static void Pass(float seconds)
		{
			double left = seconds;
			while (invokes.Count > 0 && timeScale > 0)
			{
				var next = invokes.OrderBy(i => i.due).First();
				double wait = (next.due - now) / timeScale;
				if (wait > left + 1e-6) break;
				left -= wait;
				now = next.due;
				invokes.Remove(next);
				Object.Call(next.target, next.method, null);
			}
			now += left * timeScale;
		}
	}

	/// <summary>
	/// Values live only in memory for the run, unlike Unity, which saves them.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new();
		static readonly Dictionary<string, float> floats = new();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
		public static float GetFloat(string key) => floats.GetValueOrDefault(key);
		public static void SetFloat(string key, float value) => floats[key] = value;
	}

	public static class Application
	{
		// The example's scene is level 1; it clears isLoadingLevel once it has built the scene again.
		public static readonly string[] levels = { "MainMenu", "Level1" };
		public static int loadedLevel = 1;
		public static string loadedLevelName => levels[loadedLevel];
		public static bool isLoadingLevel;
		public static void LoadLevel(string name) => LoadLevel(System.Array.IndexOf(levels, name));

		// timeScale and PlayerPrefs survive.
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			isLoadingLevel = true;
			GameObject.scene.Clear();
			Time.invokes.Clear();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text; }
	public class Image : Behaviour { }
}
