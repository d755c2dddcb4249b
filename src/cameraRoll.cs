/*
 * Fires the player's shot on each left mouse press while JControlledCar.spaceclicked is set,
 * launching a "Bulletkk" prefab from BulletPosition toward AimTarget.
 */
using UnityEngine;

public class cameraRoll : MonoBehaviour
{
	private float xx;
	private GameObject shootArrow;
	public static GameObject bullet;
	public static GameObject smallbullet;
	private GameObject arrow;
	private GameObject smallarrow;
	private GameObject targetpt;
	private GameObject smalltargetpt;
	private GUITexture shootbtn;
	private Vector3 kkdirection;

	private void Start()
	{
		arrow = GameObject.Find("BulletPosition");
		targetpt = GameObject.Find("AimTarget");
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (JControlledCar.spaceclicked)
			{
				kkdirection = targetpt.transform.position - arrow.transform.position;
				// Normalizing keeps the launch force at 5000 however far the aim point is from the
				// muzzle.
				kkdirection.Normalize();
				bullet = Instantiate(Resources.Load("Bulletkk") as GameObject) as GameObject;
				bullet.transform.position = arrow.transform.position;
				bullet.rigidbody.isKinematic = false;
				bullet.rigidbody.AddForce(kkdirection * 5000f);
				// Moves the followed truck 2 units back along world z as a recoil kick, leaving x
				// and y unchanged.
				newsmoothfollow.truck.transform.position = new Vector3(newsmoothfollow.truck.transform.position.x, newsmoothfollow.truck.transform.position.y, newsmoothfollow.truck.transform.position.z - 2f);
			}
		}
	}
}
