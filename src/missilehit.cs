/*
 * Turns this object into a breakable barrier once enough zombies are killed and none remain in the
 * scene. Update then switches on an enlarged box collider, and each sphere projectile entering it
 * counts as a hit. On the fifth hit the children get rigidbodies and are blown apart, and the box
 * is disabled. Two seconds later the shared JControlledCar state is reset for the next round.
 */
using UnityEngine;
using System.Collections;

public class missilehit : MonoBehaviour 
{
	public float timedelay;
	public GameObject explosions;
	public int tagetzombies;
	bool iscollider;
	public AudioClip blast;
	int i;
	void Start()
	{	
		iscollider=false;
		explosions.SetActive(false);
		StartCoroutine(waitforcollider());
		i=0;
		
		
	}
	IEnumerator waitforcollider()
	{
		yield return new WaitForSeconds(timedelay);
			
	}
	IEnumerator waitfordestoryproceed()
	{
		JControlledCar.destoyproceed.gameObject.SetActive(true);
		yield return new WaitForSeconds(3);
		JControlledCar.destoyproceed.gameObject.SetActive(false);
	}
	void Update()
	{
		// The iscollider flag makes this run once per round; waitforgo clears it after the blast.
		if(tagetzombies<=JControlledCar.zombieskilled && iscollider==false && GameObject.FindWithTag("zombie")==null)
		{
			iscollider=true;
			if(GetComponent<BoxCollider>()==null)
			{
				gameObject.AddComponent<BoxCollider>();
			}
			GetComponent<BoxCollider>().enabled=true;
			GetComponent<BoxCollider>().size = new Vector3(20f, 4f, 1f);
			if(JControlledCar.currentlevel==1)
			{
				StartCoroutine(waitfordestoryproceed());
			}

			
		}	
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="sphere1(Clone)")
		{
			Blastcars();
		}
		if(col.gameObject.name=="sphere2(Clone)")
		{
			Blastcars();
		}
		if(col.gameObject.name=="sphere3(Clone)")
		{
			Blastcars();
		}
		if(col.gameObject.name=="sphere4(Clone)")
		{
			Blastcars();
		}
		if(col.gameObject.name=="sphere5(Clone)")
		{
			Blastcars();
		}
		// The else pairs only with the sphere6 test, so a "Sphere"-tagged object named sphere1 to
		// sphere5 counts as two hits.
		if(col.gameObject.name=="sphere6(Clone)")
		{
			Blastcars();
		}
		else
		{
			if(col.gameObject.tag=="Sphere")
			{
				Blastcars();
			}
		}
	}
	IEnumerator waitforgo()
	{
		yield return new WaitForSeconds(2.0f);
		JControlledCar.stopvehicle=false;
		// Zeroing the kill count keeps Update's condition false until the target is reached again.
		JControlledCar.zombieskilled=0;
		i=0;
		iscollider=false;
		if(JControlledCar.currentlevel==1)
		{
			StartCoroutine(waitforwelldon());
		}
	}
	IEnumerator waitforwelldon()
	{
		JControlledCar.welldone.gameObject.SetActive(true);
		yield return new WaitForSeconds(3);
		JControlledCar.welldone.gameObject.SetActive(false);
	}
	void Blastcars()
	{
		i=i+1;
		Destroy(shoot.bulletshot);
		// Five entering spheres trigger the blast.
		if(i==5)
		{	
			GetComponent<AudioSource>().enabled=true;
			audio.PlayOneShot(blast);
			foreach(Transform child in transform)
			{
				child.gameObject.AddComponent<Rigidbody>();
				child.gameObject.AddComponent<BoxCollider>();
				child.rigidbody.mass=0.2f;
				child.rigidbody.AddExplosionForce(100, transform.position,15.0f,1.0f);
				explosions.SetActive(true);
				i=0;
			}
			GetComponent<BoxCollider>().enabled=false;
			StartCoroutine(waitforgo());	
		}
		print ("hit");
	}

}
