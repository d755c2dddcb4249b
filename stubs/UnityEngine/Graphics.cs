// Stand-in for the Unity engine API: camera, GUI, rendering, animation, audio and particles. Nothing
// is drawn or heard; each part keeps the state that the scripts set and read.
using System.Collections.Generic;

namespace UnityEngine {
	public class Camera : Behaviour {
		public float orthographicSize = 5;

		public static Camera main {
			get {
				foreach (GameObject go in Engine.objects.ToArray()) {
					Camera c = go.tag == "MainCamera" && go.activeInHierarchy ? go.GetComponent<Camera>() : null;
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		// Orthographic: from the camera's position offset by the pixel's distance from the screen
		// centre, along its forward.
		public Ray ScreenPointToRay(Vector3 position) {
			// Every camera is treated as orthographic here, unlike Unity, where a default camera
			// is perspective and its rays fan out from its position.
			float unitsPerPixel = 2 * orthographicSize / Screen.height;
			Vector3 offset = transform.right * (position.x - Screen.width / 2f) + transform.up * (position.y - Screen.height / 2f);
			return new Ray(transform.position + offset * unitsPerPixel, transform.forward);
		}
	}

	public class Texture : Object {}

	public class Texture2D : Texture {}

	public class GUITexture : Behaviour {
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;

		public Rect GetScreenRect() {
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
	}

	public class GUIStyle {
		public static GUIStyle none = new GUIStyle();
	}

	public static class GUI {
		// True in OnGUI on the frame the left button goes down inside the rect; GUI y counts from the top.
		public static bool Button(Rect position, string text, GUIStyle style) {
			Vector3 m = Input.mousePosition;
			// True on the press frame here; Unity's button reports a click when the mouse is
			// released over it.
			return Engine.inGUI && Input.GetMouseButtonDown(0) && position.Contains(new Vector2(m.x, Screen.height - m.y));
		}
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, "", style); }
	}

	public class TextMesh : Component {
		public string text;
	}

	public class Material : Object {
		public Vector2 mainTextureOffset;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component {
		public bool enabled = true;
		Material[] shared;
		public Material[] materials {
			get { return shared ?? (shared = new Material[] { new Material() }); }
			set { shared = value; }
		}
		public Material material { get { return materials[0]; } set { materials[0] = value; } }
	}

	public class AnimationState {
		public float speed = 1;
	}

	public class Animation : Behaviour {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;
		public bool Play(string animation) { playing = animation; return true; }
		public void Stop() { playing = null; }
		public bool IsPlaying(string name) { return playing == name; }
		public AnimationState this[string name] {
			get {
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}
	}

	public class AudioClip : Object {
		public bool isReadyToPlay = true;
		public float length = 1;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		double soundingUntil = -1;
		public bool isPlaying { get { return Time.now < soundingUntil; } }
		public void Play() { PlayOneShot(clip); }
		public void PlayOneShot(AudioClip clip) {
			if (clip != null) soundingUntil = Time.now + clip.length;
		}
		/// <summary>
		/// Only logs here; Unity plays the clip from a temporary object.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Debug.Log("sound " + clip + " at " + position); }
	}

	public class ParticleEmitter : Component {
		public bool emit;
		public float minEmission, maxEmission, emitterVelocityScale;
	}

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}
}
