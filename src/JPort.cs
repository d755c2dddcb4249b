using UnityEngine;

// When a check port is passed, it tells the finish script

public class JPort : MonoBehaviour
{
	public JFinish finish;
	public int nr;
	public bool passed;

	void OnTriggerEnter( Collider colInfo ) {
		// Only finish.who's rigidbody counts.
		if (colInfo.attachedRigidbody != finish.who) {
			return;
		}
		// passed keeps whatever PassPort returned for this port number.
		passed = finish.PassPort(nr);
	}
}
