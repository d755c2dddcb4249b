using UnityEngine;

/// <summary>
/// Follow camera: eases toward a point behind and above the player's truck and looks at it.
/// </summary>
public class newsmoothfollow : MonoBehaviour {
	public static GameObject truck;
	public float distance = 10f;
	public float height = 5f;
	public float damping = 2f;

	void Start () {
		truck = GameObject.FindWithTag("Player");
	}

	void LateUpdate () {
		Vector3 wanted = truck.transform.position - truck.transform.forward * distance + Vector3.up * height;
		transform.position = Vector3.Lerp(transform.position, wanted, damping * Time.deltaTime);
		transform.LookAt(truck.transform);
	}
}
