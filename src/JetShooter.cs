/*
 * While this object's EnemyHutControler reports enemyshoot, slides the object toward the player
 * car's x and z at one unit per second, keeping its own height.
 */
using UnityEngine;
using Pathfinding;

public class JetShooter : MonoBehaviour {
	private GameObject targetpt;
	float currentz;
	private Vector3 targPos;
	// Use this for initialization
	void Start () {
		// The target is read once here, so JControlledCar.mee must already be set.
		targetpt=JControlledCar.mee.gameObject;
		targPos = new Vector3(0, 0, 0);
	}
	
	// Update is called once per frame
	void Update () {
		if(gameObject.GetComponent<EnemyHutControler>().enemyshoot)
		{
			transform.position=Vector3.MoveTowards(transform.position, new Vector3(targetpt.transform.position.x,transform.position.y,targetpt.transform.position.z),Time.deltaTime);
		}
	}
}
