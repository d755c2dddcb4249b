// Stand-in for the Unity engine itself, not part of Unity's API: the host's part, for the example
// and the tests. It resets the scene, runs frames in Unity's order, sets the input and the screen,
// registers resources and reports contacts between objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {
	public static class Engine {
		class Routine { public MonoBehaviour owner; public IEnumerator body; public double due; public int frame; }
		class Call { public MonoBehaviour owner; public string method; public double due; public float rate; }

		internal static List<GameObject> objects = new List<GameObject>();
		internal static bool inGUI;
		static List<Routine> routines = new List<Routine>();
		static List<Call> calls = new List<Call>();
		static List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static int frame;

		// Everything back to a new start: scene, time, input, screen, prefs, resources and loaded level.
		public static void Reset() {
			NewScene();
			Time.now = 0;
			Time.timeScale = 1;
			frame = 0;
			Input.keys.Clear();
			Input.axes.Clear();
			Input.mousePosition = Vector3.zero;
			PlayerPrefs.values.Clear();
			Resources.assets.Clear();
			Application.loadedLevelName = null;
			Screen.SetResolution(800, 480, false, 60);
		}

		// The next scene: every object goes, with its coroutines, invokes and pending destroys;
		// time, prefs, resources, the loaded level's name and the scripts' statics stay.
		public static void NewScene() {
			foreach (GameObject go in objects.ToArray()) Kill(go, false);
			objects.Clear();
			routines.Clear();
			calls.Clear();
			doomed.Clear();
			Input.touchList = new Touch[0];
			for (int i = 0; i < 3; i++) Input.held[i] = Input.down[i] = Input.up[i] = false;
		}

		public static void Run(int frames = 1) {
			for (int i = 0; i < frames; i++) Frame();
		}

		static void Frame() {
			frame++;
			Time.step = 0.02 * Time.timeScale;
			Time.now += Time.step;
			foreach (MonoBehaviour b in Behaviours())
				if (b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy) {
					b.started = true;
					Send(b, "Start");
				}
			foreach (GameObject go in objects.ToArray()) {
				Rigidbody body = go.rigidbody;
				if (go.activeInHierarchy && body != null && !body.isKinematic) go.transform.position += body.velocity * Time.deltaTime;
			}
			Broadcast("FixedUpdate");
			Broadcast("Update");
			foreach (Routine r in routines.ToArray()) {
				if (r.owner == null || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (frame > r.frame && Time.now >= r.due - 1e-9 && !Advance(r)) routines.Remove(r);
			}
			foreach (Call c in calls.ToArray()) {
				if (c.owner == null) calls.Remove(c);
				else if (Time.now >= c.due - 1e-9) {
					if (c.rate < 0) calls.Remove(c);
					else c.due += Math.Max(c.rate, Time.step);
					Send(c.owner, c.method);
				}
			}
			Broadcast("LateUpdate");
			inGUI = true;
			try { Broadcast("OnGUI"); } finally { inGUI = false; }
			foreach (KeyValuePair<Object, double> d in doomed.ToArray())
				if (Time.now >= d.Value - 1e-9) {
					doomed.Remove(d);
					Kill(d.Key, true);
				}
			for (int i = 0; i < 3; i++) Input.down[i] = Input.up[i] = false;
		}

		static List<MonoBehaviour> Behaviours() {
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		static void Broadcast(string message) {
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Send(b, message);
		}

		// Finds the message by name on the script's own class or its bases, private or public.
		internal static void Send(Component target, string message, params object[] args) {
			string key = target.GetType().FullName + "." + message + "/" + args.Length;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) {
				for (Type t = target.GetType(); m == null && t != typeof(Component); t = t.BaseType)
					foreach (MethodInfo candidate in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
						if (candidate.Name == message && candidate.GetParameters().Length == args.Length) m = candidate;
				methods[key] = m;
			}
			if (m == null) return;
			try {
				m.Invoke(target, args);
			} catch (TargetInvocationException e) {
				// A script's exception goes straight back to whoever called Run or Contact and
				// cuts the frame short, while Unity logs it and goes on with the other scripts.
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static void Join(GameObject go) {
			go.inScene = true;
			objects.Add(go);
		}

		// Awake for each script not yet awake in an active object and its active children.
		internal static void Awaken(GameObject go) {
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.awoken) {
					b.awoken = true;
					Send(b, "Awake");
				}
			}
			foreach (Transform child in go.transform) Awaken(child.gameObject);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) {
			Routine r = new Routine { owner = owner, body = body };
			if (Advance(r)) routines.Add(r);
		}

		// Runs the coroutine to its next yield: null waits a frame, WaitForSeconds scaled game time.
		static bool Advance(Routine r) {
			if (!r.body.MoveNext()) return false;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.due = Time.now + (wait == null ? 0 : wait.seconds);
			r.frame = frame;
			return true;
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time, float rate) {
			calls.Add(new Call { owner = owner, method = method, due = Time.now + time, rate = rate });
		}

		internal static bool IsInvoking(MonoBehaviour owner, string method) {
			return calls.Exists(c => c.owner == owner && c.method == method);
		}

		internal static void Destroy(Object obj, float t) {
			if (obj != null) doomed.Add(new KeyValuePair<Object, double>(obj, Time.now + t));
		}

		/// <summary>
		/// Killing sends only OnDisable and never OnDestroy, which Unity sends to each script of a
		/// destroyed object.
		/// </summary>
		static void Kill(Object obj, bool messages) {
			if (obj.destroyed || obj is Transform) return;
			GameObject go = obj as GameObject;
			Component[] parts = go == null ? new Component[] { (Component)obj } : go.components.ToArray();
			if (go != null)
				foreach (Transform child in go.transform.children.ToArray()) Kill(child.gameObject, messages);
			foreach (Component c in parts) {
				Behaviour b = c as Behaviour;
				if (messages && b is MonoBehaviour && b.enabled && c.gameObject.activeInHierarchy) Send(b, "OnDisable");
				c.destroyed = true;
				if (go == null) c.gameObject.components.Remove(c);
			}
			if (go == null) return;
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			go.destroyed = true;
			objects.Remove(go);
		}

		internal static Object Instantiate(Object original, Vector3? position, Quaternion rotation) {
			if ((object)original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			Component part = original as Component;
			GameObject source = part != null ? part.gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			if (position != null) {
				copy.transform.position = position.Value;
				copy.transform.rotation = rotation;
			}
			foreach (Object o in map.Values)
				if (o is Component && !(o is Transform)) Remap((Component)o, map);
			Awaken(copy);
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map) {
			GameObject go = new GameObject(source.name) { tag = source.tag, active = source.active };
			Transform t = go.transform, s = source.transform;
			if (parent != null) t.parent = parent;
			t.localPosition = parent == null ? s.position : s.localPosition;
			t.localRotation = parent == null ? s.rotation : s.localRotation;
			t.localScale = s.localScale;
			map[source] = go;
			map[s] = t;
			foreach (Component c in source.components) {
				if (c is Transform) continue;
				Component k = (Component)c.Copy();
				k.gameObject = go;
				MonoBehaviour b = k as MonoBehaviour;
				if (b != null) b.awoken = b.started = false;
				go.components.Add(k);
				map[c] = k;
			}
			foreach (Transform child in s) CopyTree(child.gameObject, t, map);
			return go;
		}

		// References inside the copy point at the copy.
		static void Remap(Component k, Dictionary<Object, Object> map) {
			for (Type t = k.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
					Object o = f.GetValue(k) as Object, mapped;
					Array list = f.GetValue(k) as Array;
					if (o != null && map.TryGetValue(o, out mapped)) f.SetValue(k, mapped);
					if (list == null || !typeof(Object).IsAssignableFrom(f.FieldType.GetElementType())) continue;
					list = (Array)list.Clone();
					for (int i = 0; i < list.Length; i++)
						if (list.GetValue(i) != null && map.TryGetValue((Object)list.GetValue(i), out mapped)) list.SetValue(mapped, i);
					f.SetValue(k, list);
				}
		}

		public static void Mouse(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }
		public static void Press(int button = 0) { Input.held[button] = Input.down[button] = true; }
		public static void Release(int button = 0) {
			Input.held[button] = false;
			Input.up[button] = true;
		}

		// One frame with the left button going down at (x, y); it is let go before the next frame.
		public static void Click(float x, float y) {
			Mouse(x, y);
			Press();
			Run();
			Release();
		}

		public static void Touches(params Touch[] touches) { Input.touchList = touches; }

		public static void Key(KeyCode key, bool held) {
			if (held) Input.keys.Add(key);
			else Input.keys.Remove(key);
		}

		public static void Axis(string name, float value) { Input.axes[name] = value; }

		// An asset lives outside the scene: it gets no messages and no Find sees it, but it can be copied.
		public static GameObject Asset(GameObject go) {
			foreach (Transform child in go.transform) Asset(child.gameObject);
			go.inScene = false;
			objects.Remove(go);
			return go;
		}

		public static T Resource<T>(string name, T asset) where T : Object {
			if (asset is GameObject) Asset(asset as GameObject);
			Resources.assets[name] = asset;
			return asset;
		}

		// A contact between two objects: OnCollisionEnter to the scripts of both, each seeing the
		// other, or OnTriggerEnter where either collider is a trigger.
		public static void Contact(GameObject a, GameObject b, params Vector3[] points) {
			Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
			// Messages go out whether or not either object has a rigidbody, unlike Unity, which
			// needs one on at least one of the pair, non-kinematic for collisions.
			if ((ca != null && ca.isTrigger) || (cb != null && cb.isTrigger)) {
				SendAll(a, "OnTriggerEnter", cb);
				SendAll(b, "OnTriggerEnter", ca);
				return;
			}
			Vector3 va = a.rigidbody != null ? a.rigidbody.velocity : Vector3.zero, vb = b.rigidbody != null ? b.rigidbody.velocity : Vector3.zero;
			if (points.Length == 0) points = new Vector3[] { (a.transform.position + b.transform.position) / 2 };
			SendAll(a, "OnCollisionEnter", Hit(b, vb - va, points, ca, cb));
			SendAll(b, "OnCollisionEnter", Hit(a, va - vb, points, cb, ca));
		}

		static Collision Hit(GameObject other, Vector3 velocity, Vector3[] points, Collider mine, Collider theirs) {
			ContactPoint[] contacts = Array.ConvertAll(points, p => new ContactPoint { point = p, thisCollider = mine, otherCollider = theirs });
			return new Collision { gameObject = other, relativeVelocity = velocity, contacts = contacts };
		}

		static void SendAll(GameObject go, string message, object arg) {
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Send(c, message, arg);
		}
	}
}
