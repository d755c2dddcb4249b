/*
 * Tracks hit points and, on the hit that brings them to zero or below, swaps this object for a
 * dead-body prefab posed like it. Each ApplyDamage stores the hit's velocity before calling Dead,
 * because CopyTransformsRecurse later applies it as an impulse to the child named
 * deadbodyRootName. Dead finds the action camera before the copy runs, since the copy reads and
 * retargets it. The body is destroyed after 5 seconds.
 */
using UnityEngine;

public class Status : MonoBehaviour {

public GameObject[] deadbody;
public AudioClip[] hitsound;
public string deadbodyRootName = "Root";
public int hp = 100;

private Vector3 velositydamage;
private AS_ActionCamera actioncam;

	public void ApplyDamage(int damage,Vector3 velosity) {
		// Returning at zero or below keeps Dead from running twice. With hp 30 and damage 50, hp
		// becomes -20 and a random body index from 0 to Length-1 is picked.
		if (hp <= 0)
			return;
		hp -= damage;
		velositydamage = velosity;
		if (hp <= 0)
			Dead(Random.Range(0,deadbody.Length));
	}

	public void ApplyDamage(int damage,Vector3 velosity,int deadIndex) {
		if (hp <= 0)
			return;
		hp -= damage;
		velositydamage = velosity;
		if (hp <= 0)
			Dead(deadIndex);
	}

	public void Dead(int index) {
		// With an empty array or an out-of-range index, nothing spawns and the object stays in
		// place with hp at or below zero, ignoring further damage.
		if (deadbody.Length > 0 && index >= 0 && index < deadbody.Length) {
			GameObject obj = (GameObject)Instantiate(deadbody[index],transform.position,transform.rotation);
			actioncam = (AS_ActionCamera)FindObjectOfType(typeof(AS_ActionCamera));
			actioncam.ObjectTarget = obj.gameObject;
			CopyTransformsRecurse(transform,obj);
			Destroy(obj,5);
			Destroy(gameObject);
		}
	}
	
	public void CopyTransformsRecurse(Transform src, GameObject dst)
	{
		dst.transform.position = src.position;
		dst.transform.rotation = src.rotation;
		if (dst.rigidbody && src.rigidbody ) dst.rigidbody.velocity = src.rigidbody.velocity;
		if (actioncam.ObjectTargetRoot==gameObject && dst.name==deadbodyRootName) actioncam.ObjectTarget = dst.gameObject;
		if (dst.name==deadbodyRootName && dst.rigidbody) dst.rigidbody.AddForce(velositydamage,ForceMode.Impulse);
		// Children are matched to source children by name; a body child with no same-named source
		// keeps its prefab pose, and its subtree is not visited.
		foreach (Transform child in dst.transform) {
			Transform curSrc = src.Find(child.name);
			if (curSrc) CopyTransformsRecurse(curSrc, child.gameObject);
		}
	}

}
