using UnityEngine;

public class gunmove : MonoBehaviour {

	public Transform player; // the gun's transform, rotated by mouse and touch input
	private float pitch;
	private float yaw;
	public float rotationspeed = 20;
	public int invertpitch = 1; // set to -1 to invert the touch aiming.
	void Start () { //This is what always happens when the game is first started. Anything in this code is only executed once.
	// Requires an object named "Gun" in the scene.
	player = GameObject.Find("Gun").transform;//Gun is the name of the GameObject for the gun.
	}

	// Update is called once per frame
	void Update () { // This is what defines how the gun rotates. Everything in this script is executed every frame.
		
		yaw += CrossPlatformInput.GetAxis("Mouse X"); //Horizontal mouse movement turns the gun left and right
		pitch -= CrossPlatformInput.GetAxis("Mouse Y");//Vertical mouse movement tips the gun up and down
		pitch = Mathf.Clamp(pitch, -15, 5);// This is used to limit how far the gun tips up and down.
		player.transform.localEulerAngles = new Vector3(pitch, yaw, 0); // this applies the mouse rotation to the gun.
		if (Input.touches.Length <= 0) {		
        //No touches this frame.
		} else { // this is what is triggered if there is input on the input field controlling the gun's rotation.
			for (int i=0; i < Input.touchCount; i++) {
				// Only touches inside this object's aiming pad turn the gun.
				if (guiTexture.HitTest (Input.GetTouch(i).position)) {
					if (Input.GetTouch(i).phase == TouchPhase.Moved) {
						// Example: a 10-pixel drag at speed 20 over a 0.016-second frame turns the
						// gun 3.2 degrees. Scaling by frame time keeps the turn rate steady at any
						// frame rate.
						pitch -= Input.GetTouch(i).deltaPosition.y * rotationspeed * invertpitch * Time.deltaTime;
						yaw += Input.GetTouch(i).deltaPosition.x * rotationspeed * invertpitch * Time.deltaTime;
						pitch = Mathf.Clamp (pitch, -40, 5);
						player.transform.localEulerAngles = new Vector3(pitch, yaw, 0);
					}
			
				}
			}				
		}	
	}
}
