// Stand-in for the Unity engine: only the members that the game's scripts, the example host and the tests
// call. The host builds each scene in code (Engine.Build) and runs its frames (Engine.Frame).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { Escape = 27 }

	public static class Engine
	{
		public static readonly string[] scenes = new[] { "load", "MainMenu", "levelselect" }.Concat(Enumerable.Range(1, 10).Select(i => "level" + i)).ToArray();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static Action<string> Build;
		public static bool quit;
		internal static int pending = -1;
		internal static float frame;
		internal static KeyCode? down, pressed;
		static readonly List<IEnumerator> coroutines = new List<IEnumerator>();
		internal static readonly Dictionary<GameObject, float> destroys = new Dictionary<GameObject, float>();

		public static void Press(KeyCode key) { pressed = key; }

		public static void Frame(float length)
		{
			if (pending >= 0)
			{
				objects.Clear();
				coroutines.Clear();
				destroys.Clear();
				Application.loadedLevel = pending;
				pending = -1;
				Build(scenes[Application.loadedLevel]);
			}
			frame = length;
			down = pressed;
			pressed = null;
			var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var b in behaviours.Where(b => !b.awoken).ToList()) { b.awoken = true; Call(b, "Awake"); }
			foreach (var b in behaviours.Where(b => !b.started).ToList()) { b.started = true; Call(b, "Start"); }
			foreach (var b in behaviours.Where(b => b.gameObject.activeSelf)) Call(b, "Update");
			foreach (var c in coroutines.ToList())
			{
				var wait = c.Current as WaitForSeconds;
				if (wait != null && (wait.left -= Time.deltaTime) > 0) continue;
				coroutines.Remove(c);
				Resume(c);
			}
			foreach (var d in destroys.Keys.ToList())
				if ((destroys[d] -= Time.deltaTime) <= 0) { destroys.Remove(d); objects.RemoveAll(o => o == d || o.parent == d); }
		}

		internal static bool Call(object target, string method, object value = null)
		{
			var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
			return m != null;
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext()) coroutines.Add(routine);
		}
	}

	public class Object
	{
		/// <summary>
		/// This casts to GameObject, so unlike Unity's Object.Destroy it cannot destroy a
		/// component.
		/// </summary>
		public static void Destroy(Object obj, float t) { Engine.destroys[(GameObject)obj] = t; }
	}

	public class GameObject : Object
	{
		public string name;
		public GameObject parent;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public void SendMessage(string methodName, object value = null)
		{
			// Every component type with a matching method is called, not only MonoBehaviours as in
			// Unity, and a missing receiver prints a line rather than logging an error.
			if (components.Count(c => Engine.Call(c, methodName, value)) == 0) Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
		public void StartCoroutine(IEnumerator routine) { Engine.Resume(routine); }
		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Animation : Component
	{
		public string playing;
		public void Play(string animation) { playing = animation; }
	}

	public class WaitForSeconds
	{
		internal float left;
		public WaitForSeconds(float seconds) { left = seconds; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get { return Engine.frame * timeScale; } }
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.down == key; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) { int value; return values.TryGetValue(key, out value) ? value : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(string name)
		{
			int index = Array.IndexOf(Engine.scenes, name);
			if (index < 0) Console.WriteLine("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else LoadLevel(index);
		}

		public static void LoadLevel(int index) { Engine.pending = index; }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		/// <summary>
		/// Prints and sets Engine.quit instead of closing the player as Unity does.
		/// </summary>
		public static void Quit() { Console.WriteLine("Application.Quit: the game quits"); Engine.quit = true; }
	}

	public class AndroidJavaObject
	{
		readonly object instance;

		public AndroidJavaObject(string className, params object[] args)
		{
			// Unlike Unity, which reaches a Java class, this creates a .NET type of that name by
			// reflection.
			instance = Activator.CreateInstance(Type.GetType(className), args);
		}

		public void Call(string methodName, params object[] args) { Call<object>(methodName, args); }
		public T Call<T>(string methodName, params object[] args) { return (T)instance.GetType().GetMethod(methodName).Invoke(instance, args); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
