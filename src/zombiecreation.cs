/*
 * Spawns a copy of the zombies prefab at this position every timedelay seconds, starting
 * immediately. The spawner destroys itself after timerdodestroy seconds, which also stops the
 * repeating spawns.
 */
using UnityEngine;
using System.Collections;

public class zombiecreation : MonoBehaviour {

public GameObject zombies;
public float timedelay; 
	GameObject zomb;
	public float timerdodestroy;
	void Start () {
	 InvokeRepeating("createzombies",0,timedelay);
	StartCoroutine(wait());
	}
	
void createzombies()
{
zomb=(GameObject)Instantiate(zombies,transform.position,Quaternion.identity);
}

private IEnumerator wait()
{
yield return new WaitForSeconds(timerdodestroy);
Destroy(this.gameObject);
} 
}
