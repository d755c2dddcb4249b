/*
 * Casts a 5-unit ray forward every frame and, when an object named "Sphere(Clone)" enters "FLOOR",
 * spawns a copy of BulletHitGround as dust that is removed after two seconds.
 */
using UnityEngine;

public class groundparticle : MonoBehaviour
{
	private GameObject partilce;
	private Ray ray;
	private RaycastHit hit;
	private GameObject dust;

	private void Start()
	{
		partilce = GameObject.Find("BulletHitGround");
	}

	private void Update()
	{
		Vector3 direction = transform.TransformDirection(Vector3.forward);
		Debug.DrawRay(transform.position, direction * 2f, Color.red);
		ray = new Ray(transform.position, direction);
		if (Physics.Raycast(ray, out hit, 5f))
		{
			print("hit" + hit.transform.name);
		}
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "FLOOR" && transform.name == "Sphere(Clone)")
		{
			// The dust height comes from the most recent hit stored by Update's raycast, while x
			// and z come from this object.
			dust = (GameObject)Instantiate(partilce, new Vector3(transform.position.x, hit.point.y, transform.position.z), partilce.transform.rotation);
			Destroy(dust, 2f);
		}
	}
}
