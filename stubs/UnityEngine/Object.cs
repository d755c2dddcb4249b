// Stand-in for the Unity engine API: objects, game objects, components and script behaviours.
// Messages (Awake, Start, Update, ...) are sent by name to private or public methods, as Unity does;
// the Engine class beside this file runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Keeps each game object's components in a list whose first entry is always its Transform, and
	/// treats destroyed objects as null the way Unity does; the Engine class reads these internal
	/// lists and flags to run frames.
	/// </summary>
	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }
		public override string ToString() { return name; }

		// A destroyed object compares equal to null and converts to false, as in Unity.
		static bool Dead(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Dead(o); }
		public override bool Equals(object o) { return base.Equals(o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		internal Object Copy() { return (Object)MemberwiseClone(); }

		public static void Destroy(Object obj, float t = 0) { Engine.Destroy(obj, t); }
		public static void DestroyObject(Object obj, float t = 0) { Engine.Destroy(obj, t); }

		public static Object Instantiate(Object original) { return Engine.Instantiate(original, null, Quaternion.identity); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate(original, position, rotation); }

		public static Object FindObjectOfType(Type type) {
			foreach (GameObject go in Engine.objects.ToArray()) {
				Component found = go.activeInHierarchy ? go.GetComponent(type) : null;
				if (found != null) return found;
			}
			return null;
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool active = true, inScene;
		public string tag = "Untagged";

		public GameObject(string name) {
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Engine.Join(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get {
				if (!active || destroyed) return false;
				Transform p = transform.parent;
				return p == null ? inScene : p.gameObject.activeInHierarchy;
			}
		}

		/// <summary>
		/// Switching an object off sends no OnDisable, and switching it on sends no OnEnable, in
		/// this stub, unlike Unity; switching on only wakes scripts that were never awake.
		/// </summary>
		public void SetActive(bool value) {
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) Engine.Awaken(this);
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) {
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		public T AddComponent<T>() where T : Component {
			T c = (T)Activator.CreateInstance(typeof(T), true);
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy) Engine.Awaken(this);
			return c;
		}

		/// <summary>
		/// Takes at most one component of type T from each object, where Unity returns every
		/// matching component on each.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component {
			List<T> found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}
		static void Collect<T>(Transform t, List<T> found) where T : Component {
			if (!t.gameObject.activeInHierarchy) return;
			T c = t.gameObject.GetComponent<T>();
			if (c != null) found.Add(c);
			foreach (Transform child in t) Collect(child, found);
		}

		public static GameObject Find(string name) {
			return Engine.objects.Find(go => go.name == name && go.activeInHierarchy);
		}
		public static GameObject FindWithTag(string tag) {
			return Engine.objects.Find(go => go.tag == tag && go.activeInHierarchy);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class Behaviour : Component {
		bool isEnabled = true;
		public bool enabled {
			get { return isEnabled; }
			set {
				// Setting enabled back to true sends no OnEnable here, unlike Unity.
				if (isEnabled && !value && this is MonoBehaviour && gameObject.activeInHierarchy) Engine.Send(this, "OnDisable");
				isEnabled = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
		public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time, -1); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.Invoke(this, methodName, time, repeatRate); }
		public bool IsInvoking(string methodName) { return Engine.IsInvoking(this, methodName); }
		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute {}
}
