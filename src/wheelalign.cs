/*
 * Places a wheel mesh at its WheelCollider's ground contact, then spins and steers it to match. A
 * raycast as long as the suspension plus the radius finds the ground; with no hit, the wheel hangs
 * at full suspension travel.
 */
using UnityEngine;

public class wheelalign : MonoBehaviour {
	
	float rotationvalue;
	public WheelCollider corresponding ;
	
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		Vector3 wheelposition=corresponding.transform.TransformPoint(corresponding.center);
		if(Physics.Raycast(wheelposition,-corresponding.transform.up,out hit,corresponding.suspensionDistance+corresponding.radius)){
			transform.position=hit.point+corresponding.transform.up*corresponding.radius;
		}else{
			transform.position=wheelposition-corresponding.transform.up*corresponding.suspensionDistance;
		}
		// Multiplying rpm by 6 converts revolutions per minute into degrees per second, since 360
		// divided by 60 is 6.
		rotationvalue+=corresponding.rpm*6*Time.deltaTime;
		transform.rotation=corresponding.transform.rotation*Quaternion.Euler(rotationvalue,corresponding.steerAngle,0);
		
		
	
	}
	void OnCollisionEnter(Collision col){
		if(col.gameObject){
			col.transform.parent=transform;
		}
	}
	
	
}
