/*
 * Handles a zombie's close attack and its reaction to projectiles. Update checks the distance to
 * playercollider; within 2 units the zombie stops MineBotAI and, unless it is dying, plays an
 * attack and drains the car's health. OnTriggerEnter matches projectiles by clone name and adds a
 * weight to i: 1 for AS_Bullet and sphere1, up to 5 for sphere5. Once i reaches j, the death
 * coroutine starts a single time.
 */
using UnityEngine;
using System.Collections;
using Pathfinding;

public class zombiehit : MonoBehaviour {
	public Animation animat;
	private GameObject grab;
	private GameObject destination;
	private float distance;
	private bool bullethit;
	private GameObject pointscontainer;
	private GameObject grabpoint;
	private AIPath ai;
	private int i;	// hits taken
	public ParticleEmitter bloodeffect;
	public int j;	// hits needed
	private GameObject playercollider;
	private int hitanim;
	public AudioClip bloodsoud;
	private float zdistance;
	private string str;
	private int grabfound;
	// Use this for initialization
	void Start () {
		playercollider=GameObject.Find("playercollider");
		destination= GameObject.Find("playercollider");
		pointscontainer= GameObject.Find("grabpoints");
		bullethit=false;
		i=0;
		grabfound=0;
		// The integer Random.Range excludes its max, so hitanim is 1 or 2.
		hitanim=UnityEngine.Random.Range(1,3);
	}
	float time;
	void Update () {
		// Attacks while the player's collider is within 2 units.
		distance=Vector3.Distance(transform.position, playercollider.transform.position);
		if(distance<=2)
		{
			zombieattack();
		}
	}
	
	private void zombieattack()
	{
		GetComponent<MineBotAI>().enabled=false;
		
		if(!bullethit)
		{
			
			animat.Play("zombi_Attack"+hitanim);
			
			time = Time.fixedTime;
			// Health drops only on frames where fixedTime is an exact multiple of 0.5, such as 1.0
			// or 1.5.
			if(time%0.5f==0)
			{
				JControlledCar.health--;
			}
		}
	}
	
	/// <summary>
	/// WaitForSeconds counts scaled time, so the half-speed spell lasts 2 scaled seconds, about 4
	/// real ones.
	/// </summary>
	IEnumerator waitaftergrab()
	{
		Time.timeScale=0.5f;
		yield return new WaitForSeconds(2);
		Time.timeScale=1f;
	}
	
	/// <summary>
	/// Disables AIPath, zeroes the CharacterController radius and height, plays death1 or death2,
	/// waits 6 seconds, then destroys the object 1 second later.
	/// </summary>
	IEnumerator deadanimation()
	{
		print("dead");
		ai= this.GetComponent<AIPath>();
		ai.enabled=false;
		this.GetComponent<CharacterController>().radius=0;
		this.GetComponent<CharacterController>().height=0;
		animat.Play("death"+Random.Range(1,3));
		yield return new WaitForSeconds(6);
		Destroy(this.gameObject,1);
	}
	
	void OnTriggerEnter(Collider col)
	{
		
		if(col.gameObject.name=="sphere1(Clone)")
		{
			this.gameObject.AddComponent<AudioSource>();
			this.GetComponent<AudioSource>().clip=bloodsoud;
			this.GetComponent<AudioSource>().PlayOneShot(bloodsoud);
			
			print ("shots"+i);
			// Destroys whatever shoot.bulletshot refers to, which is reached through the type
			// rather than through col.
			Destroy(shoot.bulletshot);
			
			ParticleEmitter bloodeffectclone= Instantiate(bloodeffect, transform.position, Quaternion.identity) as ParticleEmitter;
			bloodeffectclone.emit=true;
			
			// Once i reaches j no further hits are counted.
			if(i<j)	// if not terminated 
			{
				i=i+1;
				animat.Play("zombi_hit reaction2");
			}
			
			
			// bullethit keeps the death coroutine from starting twice.
			// The kill pays 100 once, whether i lands on j or past it.
			if(j<=i && !bullethit)
			{
				bullethit=true;
				animat.Stop();
				StartCoroutine(deadanimation());
				JControlledCar.amount+=100;
				// Besides the in-memory counters, the kill total is stored through PlayerPrefs.
				PlayerPrefs.SetInt(gameEnum.Zombieskilled,PlayerPrefs.GetInt(gameEnum.Zombieskilled)+1);
				JControlledCar.zombieskilled++;JControlledCar.totalzombieskilled++;
			}
		}
		
		
		// Counts 1 like sphere1, but plays no sound and does not touch shoot.bulletshot; a kill
		// here pays nothing and changes no counters.
		if(col.gameObject.name=="AS_Bullet(Clone)")
		{
			print ("shots"+i);
			ParticleEmitter bloodeffectclone= Instantiate(bloodeffect, transform.position, Quaternion.identity) as ParticleEmitter;
			bloodeffectclone.emit=true;
			
			if(i<j)	// if not terminated 
			{
				i=i+1;
				animat.Play("zombi_hit reaction2");
			}
			
			// If j is 0 or less, i never rises and the first hit of any kind triggers death.
			if(j<=i && !bullethit)
			{
				bullethit=true;
				animat.Stop();
					StartCoroutine(deadanimation());
			}
		}
		
		
		
		
		// Example with j=3: one hit takes i from 0 to 2, and a second takes it to 4, which passes
		// j and kills.
		if(col.gameObject.name=="sphere2(Clone)")
		{
			print ("shots"+i);
			Destroy(shoot.bulletshot);
			ParticleEmitter bloodeffectclone= Instantiate(bloodeffect, transform.position, Quaternion.identity) as ParticleEmitter;
			bloodeffectclone.emit=true;
			
			// The add runs only while i<j, so i can overshoot j, which is why the test below uses
			// j<=i.
			if(i<j)	// if not terminated 
			{
				i=i+2;
				animat.Play("zombi_hit reaction2");
			}
			
			if(j<=i && !bullethit){
				bullethit=true;
				animat.Stop();
				StartCoroutine(deadanimation());
				JControlledCar.amount+=100;
				PlayerPrefs.SetInt(gameEnum.Zombieskilled,PlayerPrefs.GetInt(gameEnum.Zombieskilled)+1);
				JControlledCar.zombieskilled++;JControlledCar.totalzombieskilled++;
				}
		}
		
		// With j at 3 or less, a single hit kills.
		if(col.gameObject.name=="sphere3(Clone)")
		{
			print ("shots"+i);
			Destroy(shoot.bulletshot);
			ParticleEmitter bloodeffectclone= Instantiate(bloodeffect, transform.position, Quaternion.identity) as ParticleEmitter;
			bloodeffectclone.emit=true;
			
			if(i<j)	// if not terminated 
			{
				i=i+3;
				animat.Play("zombi_hit reaction2");
			}
			
			if(j<=i && !bullethit){
				bullethit=true;
				animat.Stop();
				StartCoroutine(deadanimation());
				JControlledCar.amount+=100;
				PlayerPrefs.SetInt(gameEnum.Zombieskilled,PlayerPrefs.GetInt(gameEnum.Zombieskilled)+1);
				JControlledCar.zombieskilled++;JControlledCar.totalzombieskilled++;
				}
		}
		
		if(col.gameObject.name=="sphere4(Clone)")
		{
			print ("shots"+i);
			Destroy(shoot.bulletshot);
			ParticleEmitter bloodeffectclone= Instantiate(bloodeffect, transform.position, Quaternion.identity) as ParticleEmitter;
			bloodeffectclone.emit=true;
			
			if(i<j)	// if not terminated 
			{
				i=i+4;
				animat.Play("zombi_hit reaction2");
			}
			
			if(j<=i && !bullethit){
				bullethit=true;
				animat.Stop();
				StartCoroutine(deadanimation());
				JControlledCar.amount+=100;
				PlayerPrefs.SetInt(gameEnum.Zombieskilled,PlayerPrefs.GetInt(gameEnum.Zombieskilled)+1);
				JControlledCar.zombieskilled++;JControlledCar.totalzombieskilled++;
				}
		}
		
		// With j at 5 or less, a single hit kills.
		if(col.gameObject.name=="sphere5(Clone)")
		{
			print ("shots"+i);
			Destroy(shoot.bulletshot);
			ParticleEmitter bloodeffectclone= Instantiate(bloodeffect, transform.position, Quaternion.identity) as ParticleEmitter;
			bloodeffectclone.emit=true;
			
			if(i<j)	// if not terminated 
			{
				i=i+5;
				animat.Play("zombi_hit reaction2");
			}
			
			if(j<=i && !bullethit){
				bullethit=true;
				animat.Stop();
				StartCoroutine(deadanimation());
				JControlledCar.amount+=100;
				PlayerPrefs.SetInt(gameEnum.Zombieskilled,PlayerPrefs.GetInt(gameEnum.Zombieskilled)+1);
				JControlledCar.zombieskilled++;JControlledCar.totalzombieskilled++;
				}
		}
		
	}
	
	
}
