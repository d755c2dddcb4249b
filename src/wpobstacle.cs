using UnityEngine;
using System.Linq;
using System.Collections;

/// <summary>
/// Follows the waypoints and fires at enemyAimTarget every two seconds or so. One "bullet" hit
/// takes healthnum from 30 to 0, so it blows apart on the first hit.
/// </summary>
public class wpobstacle : MonoBehaviour {
// Publicly exposed attributes
	public UnityEngine.Transform blastEffect;
	public UnityEngine.Transform[] waypoints;	// The set of waypoints
	public float waypointRadius = 1f;	// How close to get to the waypoint before moving to next
	public float speed = 2f;	// Speed to move at
	public bool loop;	// should the patrol loop:
	/// <summary>
	/// Static, so all instances share it and whichever runs Update last sets it. It is true only
	/// while waypoint 1 is the target.
	/// </summary>
	public static bool tyrestop;
	private int healthnum=30;
	// Hidden attributes
	private Vector3 currentHeading;
	private Vector3 targetHeading;
	private int targetwaypoint; // The number of the waypoint we're heading to
	private Transform _transform; // The transform of the attached game object
	private bool isstart;
	private GameObject enemyarrow;
	private GameObject enemybullet;
	private GameObject enemytargetpt;
	private bool shootnow;
	private float RandVals;
	
	// Use this for initialization
	void Start () {
		// WaitForSeconds(0) still resumes on a later frame, so the first Update always sees
		// isstart false.
		StartCoroutine(wait());
		this._transform = this.transform; // Cache the transform of the game object
		enemytargetpt =GameObject.Find("enemyAimTarget");
		enemyarrow = GameObject.Find("enemyBulletPosition");
		targetwaypoint = 0; // Initialise at 0
		tyrestop = false;
		isstart=false;	// not start
	}
	
	void Update () {
				
		// Only the rotation and the waypoint advance are gated here. The MoveTowards below runs
		// every frame anyway.
		if(isstart&&moveCarNow.startnow1&&this.gameObject.transform.name=="obstacle")	// start the movement
		{
			// Takes the waypoint's rotation as is, so the object snaps to it instead of turning.
			this.transform.rotation= waypoints[targetwaypoint].rotation;
			if(Vector3.Distance(this._transform.position, waypoints[targetwaypoint].position) <= waypointRadius)	// check if reach waypoint
			{
				 targetwaypoint++;
				 // After the last waypoint the index goes back to 0. Without loop the script turns
				 // off, so the object stays at the last waypoint.
				 if (targetwaypoint >= waypoints.Length)	// check if reached last waypoint
				 {
				    targetwaypoint = 0;
				    // if not loop then disable script...
				   if(!loop) {this.enabled = false;}
				}
			}
		}
		//gradually move the object from current position to next position
		 this._transform.position = Vector3.MoveTowards(this._transform.position, waypoints[targetwaypoint].position, Time.deltaTime * speed);  
		// Vector3 == is an approximate comparison in Unity, so this is true once MoveTowards
		// reaches the point.
		if (this._transform.position == waypoints[waypoints.Length - 1].position) {
		 
			print ("destination");
		}
		
		if(targetwaypoint==1)
		{
			tyrestop=true;
		}else
		{
			tyrestop=false;
		}
		
		// shootnow is true while a shot is pending and shoot() clears it, so only one shot waits
		// at a time. The gap is two seconds plus a frame.
		if(!shootnow)
		{
			shootnow=true;
			StartCoroutine(waitshoot(2f));
		}	
		
	}

	IEnumerator waitshoot(float sec)
	{
		yield return new WaitForSeconds(sec);
		if(shootnow)
		{
			shoot();
		}
	}
	
	void shoot()	// shoot
	{
		print ("shoot now");
		shootnow=false;
		// Normalized so the 5000 force is the same at any distance.
		Vector3 dir= enemytargetpt.transform.position-enemyarrow.transform.position;
		dir.Normalize();
		// Needs a prefab named "enemyBullet" under a Resources folder. It is loaded again on every
		// shot.
		enemybullet= Instantiate(Resources.Load("enemyBullet")as GameObject)as GameObject;	// load bullet prefab
		enemybullet.transform.position=enemyarrow.transform.position;
		enemybullet.rigidbody.isKinematic = false;
		enemybullet.rigidbody.AddForce(dir*5000);	// shoot
	}
	
	void OnDrawGizmos()
	{
		if(waypoints == null){return;}	// if no waypoints then don't draw
		
		for(int i =0;i < waypoints.Length;i++)	// cycle through the waypoints
		{
			Gizmos.color = new Color(0.9f,0.0f,0.0f,0.3f);
			Gizmos.DrawSphere(waypoints[i].position,waypointRadius);	// draw sphere at each waypoint
			Gizmos.color = Color.red;
			Vector3 crnt = waypoints[i].position;	// get temp link to current waypoint
			if(i > 0 )	// only draw if we have 2 waypoints
			{
				Vector3 prev = waypoints[i-1].position;	// get previous waypoint
				Gizmos.DrawLine(prev,crnt);	// draw the line
			}
		}
	}
	
	void OnCollisionEnter( Collision col)
	{

		if(col.gameObject.tag=="bullet")
		{
			healthnum-=30;
		
			if(healthnum<=0)
			{
			
				print ("self destroyy");
				blastEffect.gameObject.SetActive(true);
				blastEffect.particleSystem.Play();
				// The blast sits 13 units along +z from the object.
				blastEffect.transform.position=new Vector3(this.transform.position.x,
															this.transform.position.y, 
															this.transform.position.z+13);
				// A copy of the list, as each child is unparented during the walk.
				foreach(Transform child in transform.Cast<Transform>().ToArray())
				{
					// Random.Range(int,int) gives an integer from -500 to 499. The same value is
					// used for x and z, so each piece flies along a diagonal with 1000 upward.
					RandVals= Random.Range(-500,500);
					child.parent=null;
					child.gameObject.AddComponent<Rigidbody>();
					child.rigidbody.AddForce(RandVals,1000,RandVals);
					DestroyObject(child.gameObject,1);
				}
				// The children are already unparented, so each one is destroyed on its own
				// one-second timer.
				DestroyObject(this.gameObject,1);
			}
		}
	}
	
	IEnumerator wait()
	{
		yield return new WaitForSeconds(0);
		isstart=true;
	}
	
}
