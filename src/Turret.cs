/*
 * Turns the object named "Gun" while a touch drags across this object's GUI texture. Pitch and yaw
 * build up from each touch's movement, scaled by rotationspeed, invertpitch and frame time. Pitch
 * stays between -40 and 5 degrees, and yaw has no limit.
 */
using UnityEngine;

public class Turret : MonoBehaviour {
	
	
	Transform player;
	float pitch;
	float yaw;
	public float rotationspeed = 20f;
	public int invertpitch = 1;
	// Use this for initialization
	void Start () {
		player  = GameObject.Find("Gun").transform;
	}
	
	// Update is called once per frame
	void Update ()
	{
   if (Input.touches.Length <= 0) 
		{
		}
		else 
		{
			for (int i = 0; i< Input.touchCount; i++) 
			{
					if (guiTexture.HitTest(Input.GetTouch(i).position)) 
					{
						if (Input.GetTouch(i).phase == TouchPhase.Moved) 
						{
							// A vertical delta of 10 at speed 20 over 0.02 seconds subtracts 4
							// degrees of pitch. invertpitch scales both axes.
							pitch -= Input.GetTouch(i).deltaPosition.y * rotationspeed * invertpitch * Time.deltaTime;
							yaw += Input.GetTouch(i).deltaPosition.x * rotationspeed * invertpitch * Time.deltaTime;
							pitch = Mathf.Clamp(pitch, -40f, 5f);
							player.transform.localEulerAngles = new Vector3(pitch, yaw, 0);
						}
					}
			}
		}

	}
	

}
