/*
 * An enemy camp that stays idle until a collider tagged "Bulletkk" hits it, then fires enemy
 * bullets at the player's car every 2.5 seconds. Each hit costs 33 health, shrinks the health bar
 * and plays a blast at the hit point. Once health drops to 5 or below, restartPlayer is scheduled
 * two seconds later; it frees the car, destroys the camp and advances Target.CurrentTarget. Start
 * must have run first, since it looks up the shared effects, the bullet and JControlledCar.mee.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyHutControler : MonoBehaviour
{
	/// <summary>
	/// Holds whichever camp's Start ran last, so with several camps only one is reachable here.
	/// </summary>
	public static EnemyHutControler mee;
	private float enlastShoot;
	public bool enemyshoot;
	public bool enemyshoot2;
	public bool enemyType1;
	public bool enemyType2;
	private GameObject kkbullet;
	private GameObject targetpt;
	public GameObject arrow;
	private GameObject bullet;
	private GameObject fireEffect;
	[HideInInspector]
	public GameObject blastEffect;
	[HideInInspector]
	public Transform blastEffectSmall;
	public GameObject HealthBar;
	/// <summary>
	/// Goes 100, 67, 34, 1 over three hits, so the third hit crosses the threshold of 5 and the bar
	/// scale goes 0.67, 0.34, then 0.
	/// </summary>
	private int healthnum = 100;
	private GameObject blastEffect2;
	/// <summary>
	/// Seconds between shots; the muzzle flash is switched off one second before the next shot is
	/// due.
	/// </summary>
	private float enshootFrequency = 2.5f;

	private void Start()
	{
		mee = this;
		fireEffect = GameObject.Find("GunFire");
		fireEffect.particleEmitter.emit = false;
		blastEffect = GameObject.Find("Explosion_01");
		bullet = GameObject.FindWithTag("Sphere");
		print("loadedd");
		targetpt = JControlledCar.mee.gameObject;
		HealthBar.SetActive(false);
		blastEffectSmall = GameObject.Find("Explosion_01Small").transform;
	}

	private void Update()
	{
		if (enemyType1 == true)
		{
			if (enemyshoot == true)
			{
				// With a shot at 10.0, the flash emits until 11.5, is turned off from then on, and
				// the next shot fires at 12.5.
				if (Time.time - enlastShoot >= enshootFrequency)
				{
					enlastShoot = Time.time;
					enemybulletshoot();
					fireEffect.particleEmitter.emit = true;
					fireEffect.transform.position = arrow.transform.position;
					print("showFireEffect");
				}
				else if (Time.time - enlastShoot >= enshootFrequency - 1)
				{
					fireEffect.particleEmitter.emit = false;
				}
			}
		}
		else if (enemyType2 == true)
		{
			if (enemyshoot == true)
			{
				if (Time.time - enlastShoot >= enshootFrequency)
				{
					enlastShoot = Time.time;
					enemybulletshoot();
					fireEffect.particleEmitter.emit = true;
					fireEffect.transform.position = arrow.transform.position;
					print("showFireEffect");
				}
				else if (Time.time - enlastShoot >= enshootFrequency - 1)
				{
					fireEffect.particleEmitter.emit = false;
				}
			}
		}
	}

	private IEnumerator wait()
	{
		yield return new WaitForSeconds(2f);
		JControlledCar.stopvehicle = false;
	}

	private void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "Bulletkk")
		{
			// The first hit starts the camp firing, and resetting the timer delays its first shot
			// by a full 2.5 seconds.
			if (!gameObject.GetComponent<EnemyHutControler>().enemyshoot)
			{
				enlastShoot = Time.time;
				gameObject.GetComponent<EnemyHutControler>().enemyshoot = true;
				gameObject.GetComponent<EnemyHutControler>().HealthBar.SetActive(true);
			}
			AudioSource.PlayClipAtPoint(Resources.Load("Blast") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			Destroy(col.gameObject);
			healthnum -= 33;
			HealthBar.transform.localScale = new Vector3(healthnum / 100f, 1f, 1f);
			print("healthNum" + healthnum);
			// Destroy takes effect only after the current frame, so the bullet's position can
			// still be read here.
			blastEffect.transform.position = col.gameObject.transform.position;
			blastEffect.SetActive(true);
			blastEffect.particleSystem.Play();
			// A fourth hit within the two seconds before removal finds restartPlayer already
			// scheduled, so the camp is counted once.
			if (healthnum <= 5 && !IsInvoking("restartPlayer"))
			{
				print("Enemy Camp destroyy");
				// A separate copy is spawned 6 units up and 2 along x from the hit point for the
				// final explosion.
				blastEffect2 = Instantiate(blastEffect, col.gameObject.transform.position + new Vector3(2f, 6f, 0f), Quaternion.identity) as GameObject;
				Invoke("restartPlayer", 2f);
				fireEffect.particleEmitter.emit = false;
				fireEffect.SetActive(false);
				HealthBar.transform.localScale = new Vector3(0f, 1f, 1f);
				fireEffect.particleEmitter.emit = false;
			}
		}
	}

	/// <summary>
	/// Runs through Invoke two seconds after the killing hit; Target.Update compares the
	/// incremented CurrentTarget with TargetsCount to load "levelcomplete".
	/// </summary>
	private void restartPlayer()
	{
		JControlledCar.stopvehicle = false;
		print("startVehicle");
		DestroyObject(gameObject, 0f);
		Target.CurrentTarget++;
	}

	private void enemybulletshoot()
	{
		print("shootttttttttttttttt");
		kkbullet = Instantiate(Resources.Load("enemyBullet") as GameObject) as GameObject;
		kkbullet.transform.position = arrow.transform.position;
		kkbullet.rigidbody.isKinematic = false;
		// The direction is normalized, so every shot gets a force of 4000 toward where the car is
		// at firing time, whatever the distance.
		kkbullet.rigidbody.AddForce((targetpt.transform.position - arrow.transform.position).normalized * 4000f);
	}
}
