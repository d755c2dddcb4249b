using UnityEngine;

/// <summary>
/// Trigger that starts the enemy vehicle once the player's car enters it.
/// </summary>
public class moveCarNow : MonoBehaviour {
	public static bool startnow1;

	void Start () {
		startnow1 = false;
	}

	void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Player")
			startnow1 = true;
	}
}
