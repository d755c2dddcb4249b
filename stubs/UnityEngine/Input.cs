// Stand-in for the Unity engine API: time, input, screen, application, saved preferences, resources
// and debug output. The host sets their state through the Engine class beside this file.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Time {
		// Kept in double and handed out as float, as Unity does.
		internal static double now, step = 0.02;
		public static float time { get { return (float)now; } }
		public static float fixedTime { get { return (float)now; } }
		/// <summary>
		/// Always the fixed step here, so Update and FixedUpdate see the same 0.02 s, while Unity's
		/// frame delta varies.
		/// </summary>
		public static float deltaTime { get { return (float)step; } }
		public static float timeScale = 1;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None = 0, Space = 32 }

	public struct Touch {
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input {
		internal static bool[] held = new bool[3], down = new bool[3], up = new bool[3];
		internal static Touch[] touchList = new Touch[0];
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButton(int button) { return held[button]; }
		public static bool GetMouseButtonDown(int button) { return down[button]; }
		public static bool GetMouseButtonUp(int button) { return up[button]; }
		public static Touch[] touches { get { return (Touch[])touchList.Clone(); } }
		public static int touchCount { get { return touchList.Length; } }
		public static Touch GetTouch(int index) { return touchList[index]; }
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
	}

	public static class Screen {
		public static int width = 800, height = 480;
		public static bool fullScreen;
		public static Resolution currentResolution = new Resolution { width = 1920, height = 1080, refreshRate = 60 };
		public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate) {
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class Application {
		// Scenes are not written: LoadLevel records the level asked for, and the host builds it.
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(string name) {
			Debug.Log("LoadLevel " + name);
			loadedLevelName = name;
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Held in memory only, so values last for this run, unlike Unity, which keeps them between
		/// runs.
		/// </summary>
		internal static Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	public static class Resources {
		internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();
		public static Object Load(string path) { Object o; return assets.TryGetValue(path, out o) ? o : null; }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) {}
	}

	// Draws nothing: there is no editor view.
	public static class Gizmos {
		public static Color color;
		public static void DrawSphere(Vector3 center, float radius) {}
		public static void DrawLine(Vector3 from, Vector3 to) {}
	}
}
