using UnityEngine;

public class tireRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns the tire about local X by a third of the car's speed each frame, so spin depends
		// on frame rate. A speed of 30 gives 10 degrees per frame.
		transform.Rotate(JControlledCar.mee.CurrentSpeed/3f,0,0);
	}
}
