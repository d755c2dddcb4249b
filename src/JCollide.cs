/*
 * For each contact point that touches handleMe, spawns prefab at that point.
 */
using UnityEngine;

// Add particle effect on collisions
	
public class JCollide : MonoBehaviour {
	public GameObject prefab;
	public Collider handleMe;
	
	void OnCollisionEnter( Collision c ) {
		int n = c.contacts.Length;
		foreach (ContactPoint p in c.contacts) {
			float velsum = c.relativeVelocity.magnitude;
			if (p.thisCollider == handleMe || p.otherCollider == handleMe) {
				GameObject go = (GameObject)Instantiate(prefab, p.point, Quaternion.identity);
				ParticleEmitter pe = go.particleEmitter;
				// Example: with speed 3 and 2 contacts, 3*3*10/2 = 45, used for both min and max
				// emission.
				pe.minEmission = velsum*velsum*10/n;
				pe.maxEmission = velsum*velsum*10/n;
				pe.emit = true;
				pe.emitterVelocityScale = 0.01f * velsum / n;
			}
		}
	}
}
