// Stands in for the Unity engine: the frame loop, scene loading, time, input, platform, saved settings and the log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side: builds scenes, steps frames, and prints what a player would see.</summary>
	public static class Engine
	{
		/// <summary>One frame, in seconds: 50 frames a second.</summary>
		public const float step = 0.02f;
		/// <summary>Fills the scene for a level; the host sets it.</summary>
		public static Action<int> Builder;
		public static TextWriter Out = Console.Out;
		/// <summary>What the last OnGUI drew, one line an item.</summary>
		public static readonly List<string> drawn = new List<string>();
		/// <summary>The buttons the last OnGUI drew, where they were.</summary>
		public static readonly List<(string text, Rect rect)> buttons = new List<(string, Rect)>();
		/// <summary>Set once Application.Quit was called.</summary>
		public static bool quit;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static double clock;
		internal static int frame;
		internal static int? pending;
		static bool building;
		static GameObject under, pressed;
		static string lastLog;
		static int lastLogFrame;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void Say(string line)
		{
			if (!building) Out.WriteLine(line);
		}

		/// <summary>A log line repeated frame after frame is printed once.</summary>
		internal static void Log(string line)
		{
			if (line != lastLog || lastLogFrame < frame - 1) Say("log: " + line);
			lastLog = line;
			lastLogFrame = frame;
		}

		/// <summary>A fresh start: no scene, settings, input or time left from before.</summary>
		public static void Reset()
		{
			Clear();
			PlayerPrefs.values.Clear();
			Input.Clear();
			Input.mousePosition = Vector3.zero;
			Input.axes.Clear();
			Time.timeScale = 1;
			clock = frame = 0;
			pending = null;
			quit = false;
			lastLog = null;
			Application.platform = RuntimePlatform.WindowsPlayer;
			AudioListener.volume = 1;
		}

		static void Clear()
		{
			foreach (var o in objects) o.destroyed = true;
			objects.Clear();
			coroutines.Clear();
			doomed.Clear();
			drawn.Clear();
			buttons.Clear();
			under = pressed = null;
		}

		/// <summary>Empties the scene and has the host's builder fill it with the level.</summary>
		public static void Load(int level)
		{
			Clear();
			building = true;
			try { Builder(level); }
			finally { building = false; }
			Say("level: " + level);
		}

		/// <summary>One frame in the engine's order, then the input of the frame is spent.</summary>
		public static void Step()
		{
			frame++;
			Time.deltaTime = step * Time.timeScale;
			clock += Time.deltaTime;
			Mouse();
			var scripts = Live<MonoBehaviour>();
			foreach (var m in scripts.Where(m => !m.started))
			{
				m.started = true;
				Invoke(m, "Start", null);
			}
			foreach (var m in scripts) if (m.gameObject.live) Invoke(m, "Update", null);
			foreach (var c in coroutines.ToList())
			{
				if (c.frame >= frame || clock < c.wake) continue;
				coroutines.Remove(c);
				if (c.owner.gameObject.live) Guard(c.Resume);
			}
			foreach (var a in Live<Animation>()) a.Tick(Time.deltaTime);
			Physics.Step(Time.deltaTime);
			foreach (var m in Live<MonoBehaviour>()) Invoke(m, "LateUpdate", null);
			drawn.Clear();
			buttons.Clear();
			GUI.Begin();
			foreach (var m in Live<MonoBehaviour>()) Invoke(m, "OnGUI", null);
			foreach (var o in doomed.Where(o => !o.destroyed))
			{
				if (o.live) Say("hide: " + o.name);
				o.destroyed = true;
			}
			doomed.Clear();
			objects.RemoveAll(o => o.destroyed);
			if (pending is int level)
			{
				pending = null;
				Load(level);
			}
			Input.Clear();
		}

		internal static List<T> Live<T>() => objects.Where(o => o.live).SelectMany(o => o.components.OfType<T>()).ToList();

		/// <summary>OnMouseEnter and OnMouseExit to what comes under the pointer, OnMouseUp to what the button was pressed on.</summary>
		static void Mouse()
		{
			var now = Live<GUITexture>().LastOrDefault(g => g.HitTest(Input.mousePosition))?.gameObject;
			var camera = Camera.main;
			if (now == null && camera)
			{
				var ray = camera.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(ray.origin, ray.direction, out var hit)) now = hit.collider.gameObject;
			}
			if (now != under)
			{
				if (under) Call(under, "OnMouseExit", null);
				if (now) Call(now, "OnMouseEnter", null);
				under = now;
			}
			if (Input.fire1Down) pressed = now;
			if (Input.fire1Up && pressed)
			{
				Call(pressed, "OnMouseUp", null);
				pressed = null;
			}
		}

		/// <summary>Calls the method, whatever its access, on every script of the object; an IEnumerator starts as a coroutine.</summary>
		internal static bool Call(GameObject o, string method, object value)
		{
			bool found = false;
			foreach (var m in o.components.OfType<MonoBehaviour>().ToList()) found |= Invoke(m, method, value);
			return found;
		}

		static bool Invoke(MonoBehaviour m, string method, object value)
		{
			var key = (m.GetType(), method);
			if (!methods.TryGetValue(key, out var info))
				methods[key] = info = key.Item1.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null) return false;
			Guard(() =>
			{
				var result = info.Invoke(m, info.GetParameters().Length == 0 ? null : new[] { value });
				if (result is IEnumerator routine) m.StartCoroutine(routine);
			});
			return true;
		}

		/// <summary>As in the engine, a script's exception is logged and the frame goes on.</summary>
		static void Guard(Action action)
		{
			try { action(); }
			catch (Exception e) { Say("error: " + e.GetBaseException().Message); }
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public enum RuntimePlatform { WindowsPlayer, IPhonePlayer, Android }

	public static class Application
	{
		/// <summary>Set by the host.</summary>
		public static RuntimePlatform platform;
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int level) => Engine.pending = level;
		public static void Quit()
		{
			Engine.Say("quit");
			Engine.quit = true;
		}
		public static void OpenURL(string url) => Engine.Say("url: " + url);
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>The host sets the input for the next frame; buttons, keys and touches last that frame only.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static bool fire1Down, fire1Up;
		public static KeyCode? keyUp;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static int touchCount => touches.Length;
		public static bool GetButtonDown(string button) => button == "Fire1" && fire1Down;
		public static bool GetButtonUp(string button) => button == "Fire1" && fire1Up;
		public static bool GetKeyUp(KeyCode key) => keyUp == key;
		public static float GetAxis(string axis) => axes.TryGetValue(axis, out var v) ? v : 0;

		internal static void Clear()
		{
			fire1Down = fire1Up = false;
			keyUp = null;
			touches = new Touch[0];
		}
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Log("" + message);
	}

	/// <summary>Saved settings, kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static int GetInt(string key) => values.TryGetValue(key, out var v) ? v : 0;
		public static void SetInt(string key, int value) => values[key] = value;
	}
}
