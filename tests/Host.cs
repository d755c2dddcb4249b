using System;
using System.IO;
using UnityEngine;

// Builds the objects that a scene would hold, as the engine's scene loader would.
static class Host {
	// An orthographic main camera at z -10 looking along +z: 48 pixels to a world unit.
	public static Camera Camera () {
		GameObject go = new GameObject("Main Camera") { tag = "MainCamera" };
		go.transform.position = new Vector3(0, 0, -10);
		return go.AddComponent<Camera>();
	}

	public static void ClickWorld (float x, float y) {
		Engine.Click(400 + x * 48, 240 + y * 48);
	}

	public static GameObject Box (string name, float x, float y) {
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		go.AddComponent<BoxCollider>();
		return go;
	}

	// A GUITexture at viewport (x, y), 80 by 40 pixels.
	public static GUITexture Gui (string name, float x = 0, float y = 0) {
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		GUITexture tex = go.AddComponent<GUITexture>();
		tex.pixelInset = new Rect(0, 0, 80, 40);
		return tex;
	}

	public static void Tap (GUITexture tex) {
		Rect r = tex.GetScreenRect();
		Engine.Click(r.x + 1, r.y + 1);
	}

	// Adds a script whose fields the scene sets before it wakes.
	public static T Script<T> (GameObject go, Action<T> fields) where T : MonoBehaviour {
		go.SetActive(false);
		T script = go.AddComponent<T>();
		fields(script);
		go.SetActive(true);
		return script;
	}

	public static string Output (Action run) {
		TextWriter was = Console.Out;
		StringWriter text = new StringWriter();
		Console.SetOut(text);
		try { run(); } finally { Console.SetOut(was); }
		return text.ToString();
	}
}
