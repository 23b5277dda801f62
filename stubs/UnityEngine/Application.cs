// Stand-in for the Unity engine: the application, screen, time, input, saved prefs and random
// numbers, as the game's scripts use them. The host sets what a device would.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		OSXWebPlayer = 3,
		WindowsWebPlayer = 5,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
		MetroPlayerX86 = 18,
		WSAPlayerX86 = 18,
		MetroPlayerX64 = 19,
		WSAPlayerX64 = 19,
		WP8Player = 21,
		BB10Player = 22,
		BlackBerryPlayer = 22,
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		/// <summary>
		/// Set once a script has quit, so that the host stops.
		/// </summary>
		public static bool hasQuit;

		public static bool isEditor { get { return false; } }
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// The level loads at the end of the frame.
		/// </summary>
		public static void LoadLevel (string name)
		{
			if (!Engine.levels.ContainsKey(name))
				throw new ArgumentException("no scene is built as " + name);
			Engine.pendingLevel = name;
		}

		public static void Quit ()
		{
			Console.WriteLine("quit");
			hasQuit = true;
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class Time
	{
		public static float timeScale = 1f;

		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt (string key, int defaultValue)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll ()
		{
			values.Clear();
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int seed { set { generator = new System.Random(value); } }

		/// <summary>
		/// max is left out.
		/// </summary>
		public static int Range (int min, int max)
		{
			return generator.Next(min, max);
		}

		public static float Range (float min, float max)
		{
			return min + (float)(generator.Next(0, 1000001) / 1000000.0) * (max - min);
		}
	}

	public enum KeyCode
	{
		Space = 32,
		R = 114,
		Escape = 27,
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled,
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>
	/// The host sets what is held for the next frame; Down and Up come from the change since the
	/// last one.
	/// </summary>
	public static class Input
	{
		public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
		public static bool mouseHeld;
		public static Vector3 mousePosition;
		public static readonly List<Touch> touches = new List<Touch>();
		static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static HashSet<KeyCode> keysBefore = new HashSet<KeyCode>();
		static bool mouse, mouseBefore;

		public static int touchCount { get { return touches.Count; } }

		internal static void BeginFrame ()
		{
			keysBefore = keys;
			keys = new HashSet<KeyCode>(keysHeld);
			mouseBefore = mouse;
			mouse = mouseHeld;
		}

		internal static void Clear ()
		{
			keysHeld.Clear();
			keys.Clear();
			keysBefore.Clear();
			mouseHeld = mouse = mouseBefore = false;
			mousePosition = Vector3.zero;
			touches.Clear();
		}

		public static Touch GetTouch (int index)
		{
			return touches[index];
		}

		public static bool GetKey (KeyCode key)
		{
			return keys.Contains(key);
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return keys.Contains(key) && !keysBefore.Contains(key);
		}

		/// <summary>
		/// Jump is the Space key.
		/// </summary>
		public static bool GetButtonDown (string buttonName)
		{
			return buttonName == "Jump" && GetKeyDown(KeyCode.Space);
		}

		public static bool GetMouseButton (int button)
		{
			return button == 0 && mouse;
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && mouse && !mouseBefore;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && !mouse && mouseBefore;
		}
	}
}
