/*
 * Turns a kinematic body into a physics body once a hit is hard enough. It pushes the body from
 * the raised contact point, then removes this component so it reacts only once.
 */
using UnityEngine;

public class JCollateralDamage : MonoBehaviour
{
	public float forceFactor = 20;
	public float yOffset = 0.5f;
	public float impactFactor = 5;

	void OnCollisionEnter( Collision col ) {
		// With impactFactor at its default of 5, a relative speed of 5 or less does nothing.
		if (col.relativeVelocity.magnitude > impactFactor) {
			Vector3 pos = transform.position;
			pos.y += yOffset;
			Vector3 hitpoint = col.contacts[0].point;
			hitpoint.y += yOffset;
			transform.position = pos;
			rigidbody.isKinematic = false;
			rigidbody.AddForceAtPosition(col.relativeVelocity*forceFactor, hitpoint);
			rigidbody.AddForce(Vector3.up*col.relativeVelocity.magnitude);
			Destroy(this);
		}
	}
}
