/*
 * Plays the named animation at 0.6 speed while MineBotAI is disabled and the CharacterController
 * is shrunk to zero height and radius. After delaytime seconds the coroutine re-enables both and
 * restores height 3.13 and radius 0.5.
 */
using UnityEngine;
using System.Collections;
using Pathfinding;

public class zombieunderground : MonoBehaviour {

public Animation anim;
public float delaytime;
public string animationname;

	void Start () {
		anim.Play(animationname);
	anim[animationname].speed =0.6f;
	GetComponent<MineBotAI>().enabled = false;
	GetComponent<CharacterController>().height=0;
	GetComponent<CharacterController>().radius=0;
	StartCoroutine(wait());
	}
	
	IEnumerator wait()
	{
		yield return new WaitForSeconds(delaytime);
		GetComponent<MineBotAI>().enabled = true;
		GetComponent<CharacterController>().enabled =true;
		GetComponent<CharacterController>().height=3.13f;
		GetComponent<CharacterController>().radius=0.5f;
	}
}
