/*
 * Spins a tower model and gives it health that objects tagged "Bulletkk" wear down. When health
 * reaches zero it shows the blast effect where the hit landed, swaps the skin for the blast model,
 * and two seconds later clears the car's stop flag.
 */
using UnityEngine;
using System.Collections;

public class EnemyTowerController : MonoBehaviour {

	public Transform blastEffect;
	public GameObject Tower;
	public GameObject TowerSkin;
	public GameObject TowerBlast;
	/// <summary>
	/// Each qualifying hit subtracts 30, so the first hit takes health from 30 to 0 and destroys
	/// the tower.
	/// </summary>
	private int healthnum=30;
	float enshootFrequency = 1.0f;
	float enlastShoot;

	
	
	
	// Use this for initialization
	void Start () 
	{
		blastEffect.gameObject.SetActive(false);
		
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 0.2 degrees about the Y axis per frame.
		Tower.transform.Rotate (0.0f, 0.2f, 0.0f);
	
	}
	

	
	IEnumerator wait()
	{
		yield return new WaitForSeconds(2);
        JControlledCar.stopvehicle=false;
		
	}
	
	
	
	void OnCollisionEnter( Collision col)
	{
		
			print(this.gameObject.name+"jordan"+col.gameObject.tag);
		if(col.gameObject.tag=="Bulletkk" )
		{
			healthnum-=30;
		
			if(healthnum<=0)
			{
			
				print ("self destroyy");
				blastEffect.transform.position=col.gameObject.transform.position;
				blastEffect.gameObject.SetActive(true);
				blastEffect.particleSystem.Play();
				TowerSkin.SetActive(false);
				TowerBlast.SetActive(true);
				StartCoroutine(wait());
				
				DestroyObject(col.gameObject);
			}
		}
	}
}
