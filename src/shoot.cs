using UnityEngine;

/// <summary>
/// The zombie levels' gun: a click fires the chosen vehicle's "sphereN" from BulletPosition toward
/// AimTarget.
/// </summary>
public class shoot : MonoBehaviour {
	public static GameObject bulletshot;
	GameObject arrow;
	GameObject targetpt;

	void Start () {
		arrow = GameObject.Find("BulletPosition");
		targetpt = GameObject.Find("AimTarget");
	}

	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			string vehicle = string.IsNullOrEmpty(selectedBikeData.selectedbike) ? "1" : selectedBikeData.selectedbike.Replace("vehicle", "");
			Vector3 direction = (targetpt.transform.position - arrow.transform.position).normalized;
			bulletshot = Instantiate(Resources.Load("sphere" + vehicle) as GameObject) as GameObject;
			bulletshot.transform.position = arrow.transform.position;
			bulletshot.rigidbody.isKinematic = false;
			bulletshot.rigidbody.AddForce(direction * 5000f);
		}
	}
}
