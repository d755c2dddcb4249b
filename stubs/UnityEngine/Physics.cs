// Stand-in for the Unity engine API: rigid bodies, colliders, ray casts and contacts. There is no
// gravity and no contact search: each physics step moves bodies by their velocity, and the host
// reports contacts through the Engine class beside this file.
namespace UnityEngine {
	public enum ForceMode { Force = 0, Impulse = 1 }

	public class Rigidbody : Component {
		public bool isKinematic;
		public Vector3 velocity;
		public float mass = 1;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) {
			velocity += force / mass * (mode == ForceMode.Force ? 0.02f : 1);
		}
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
		public void AddForceAtPosition(Vector3 force, Vector3 position) { AddForce(force); }
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier) {
			// As in Unity, the explosion is taken to be upwardsModifier below its position.
			AddForce((transform.position - explosionPosition + Vector3.up * upwardsModifier).normalized * explosionForce);
		}
	}

	public class Collider : Component {
		public bool enabled = true, isTrigger;
		public Rigidbody attachedRigidbody { get { return rigidbody; } }
		internal virtual Vector3 boxCenter { get { return Vector3.zero; } }
		internal virtual Vector3 boxSize { get { return Vector3.one; } }
	}

	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal override Vector3 boxCenter { get { return center; } }
		internal override Vector3 boxSize { get { return size; } }
	}

	public class CharacterController : Collider {
		public float radius = 0.5f, height = 2;
	}

	public class WheelCollider : Collider {
		public Vector3 center;
		public float suspensionDistance = 0.3f, radius = 0.5f, rpm, steerAngle;
	}

	public struct ContactPoint {
		public Vector3 point { get; internal set; }
		public Collider thisCollider { get; internal set; }
		public Collider otherCollider { get; internal set; }
	}

	public class Collision {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Vector3 relativeVelocity { get; internal set; }
		public ContactPoint[] contacts { get; internal set; }
	}

	public static class Physics {
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) {
			return Raycast(new Ray(origin, direction), out hitInfo, distance);
		}

		// Each enabled collider of an active object is a box (a BoxCollider's own, others a unit box)
		// in its object's space; the nearest one the ray enters within the distance is hit, and one
		// that the ray starts inside is not.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (GameObject go in Engine.objects.ToArray()) {
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray()) {
					Collider col = c as Collider;
					if (col == null || !col.enabled) continue;
					Transform t = go.transform;
					Vector3 o = t.InverseTransformPoint(ray.origin), d = t.InverseTransformPoint(ray.origin + ray.direction) - o;
					Vector3 min = col.boxCenter - col.boxSize / 2, max = col.boxCenter + col.boxSize / 2;
					float near = 0, far = distance;
					if (!Slab(o.x, d.x, min.x, max.x, ref near, ref far) || !Slab(o.y, d.y, min.y, max.y, ref near, ref far)
						|| !Slab(o.z, d.z, min.z, max.z, ref near, ref far) || near <= 0 || near >= hitInfo.distance) continue;
					hitInfo = new RaycastHit { distance = near, point = ray.origin + ray.direction * near, collider = col };
				}
			}
			if (hitInfo.collider != null) return true;
			hitInfo = new RaycastHit();
			return false;
		}

		static bool Slab(float o, float d, float min, float max, ref float near, ref float far) {
			if (d == 0) return o >= min && o <= max;
			float a = (min - o) / d, b = (max - o) / d;
			if (a > b) { float s = a; a = b; b = s; }
			if (a > near) near = a;
			if (b < far) far = b;
			return near <= far;
		}
	}
}
