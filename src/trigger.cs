using UnityEngine;

public class trigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Logs the name of each object that starts touching this one. Unity calls this only when one
	/// side has a Rigidbody.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
	print(col.gameObject.name);
	}
}
