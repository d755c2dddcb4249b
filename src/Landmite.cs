/*
 * A mine that reacts to objects tagged Player. It hides its renderers, plays the shared explosion
 * at its position, throws the car upward and stops the vehicle, then loads the Levelfail scene
 * three seconds later.
 */
using UnityEngine;
using System.Collections;

public class Landmite : MonoBehaviour {
	private GameObject blastEffect;

	// Use this for initialization
	void Start () 
	{
		// GameObject.Find only returns active objects, so Explosion_01 must be active when Start
		// runs.
		blastEffect=GameObject.Find("Explosion_01");
	}
	
	void OnCollisionEnter( Collision col)
	{
		print ("col game"+col.gameObject.name);
		if(col.gameObject.tag=="Player")
		{
			// The returned array includes this object's own transform, so its renderer is hidden
			// too.
			Transform[] childrenTransforms = this.gameObject.GetComponentsInChildren<Transform>();
			
			foreach( Transform childTR in childrenTransforms)
			{
			    childTR.transform.renderer.enabled =false;
				print (childTR.name+"...");
			}
			blastEffect.SetActive(true);
			blastEffect.particleSystem.Play();
			blastEffect.transform.position=this.transform.position;
			JControlledCar.mee.rigidbody.AddForce(0,1000,0);
            StartCoroutine(delay());
            JControlledCar.stopvehicle=true;
        }
	}

    IEnumerator delay()
        {
                yield return new WaitForSeconds(3);
               Application.LoadLevel("Levelfail");
                
        }
}
