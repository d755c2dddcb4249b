using UnityEngine;

/// <summary>
/// Counts the check ports of a track; they must be passed in order, port 0 first.
/// </summary>
public class JFinish : MonoBehaviour {
	public Rigidbody who;
	int nextPort;

	public bool PassPort(int nr) {
		if (nr != nextPort)
			return false;
		nextPort++;
		return true;
	}
}
