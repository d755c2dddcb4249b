/*
 * Plays the "reload1" clip on the assigned Animation every frame.
 */
using UnityEngine;

public class gunanimation : MonoBehaviour
{
	public Animation animat;
	
	private void Start()
	{
	}
	
	private void Update()
	{
		animat.Play("reload1");
	}
}
