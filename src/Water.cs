/*
 * Fails the level when the player enters this trigger: it hides every renderer in the water's
 * hierarchy, pushes the car upward, stops the vehicle and loads "Levelfail" one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Water : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider col)
	{
		print("col game" + col.gameObject.name);
		if (col.gameObject.tag == "Player")
		{
			foreach (Transform child in gameObject.GetComponentsInChildren<Transform>())
			{
				child.renderer.enabled = false;
				print(child.name + "...");
			}
			JControlledCar.mee.rigidbody.AddForce(0f, 1000f, 0f);
			StartCoroutine(delay());
			JControlledCar.stopvehicle = true;
		}
	}

	private IEnumerator delay()
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("Levelfail");
	}
}
