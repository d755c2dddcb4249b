/*
 * Flies the camera through the waypoints in order while keeping it pointed at the player, and
 * turns off newsmoothfollow every frame so the two scripts do not fight over the camera.
 */
using UnityEngine;

public class camerarotate : MonoBehaviour
{
	public GameObject player;
	public Transform[] waypoints;
	public float waypointRadius = 1f;
	public bool loop;
	private Vector3 currentHeading;
	private Vector3 targetHeading;
	private int targetwaypoint;
	private Transform _transform;
	public float speed = 2f;

	private void Start()
	{
		_transform = transform;
		targetwaypoint = 0;
	}

	private void Update()
	{
		GetComponent<newsmoothfollow>().enabled = false;
		transform.LookAt(player.transform);
		// Moves on to the next waypoint once the camera is within waypointRadius of this one.
		if (Vector3.Distance(_transform.position, waypoints[targetwaypoint].position) <= waypointRadius)
			targetwaypoint++;
		if (targetwaypoint >= waypoints.Length)
		{
			targetwaypoint = 0;
			// Past the last waypoint the index wraps to 0, and without loop the script disables
			// itself.
			if (!loop)
			{
				enabled = false;
			}
		}
		_transform.position = Vector3.Lerp(_transform.position, waypoints[targetwaypoint].position, Time.deltaTime * speed);
	}

	public void OnDrawGizmos()
	{
		if (waypoints == null)
		{
			return;
		}
		// Draws each waypoint as a translucent sphere the size of waypointRadius, with red lines
		// linking consecutive points in the editor.
		for (int i = 0; i < waypoints.Length; i++)
		{
			Gizmos.color = new Color(0.9f, 0f, 0f, 0.3f);
			Gizmos.DrawSphere(waypoints[i].position, waypointRadius);
			Gizmos.color = Color.red;
			if (i > 0)
			{
				Gizmos.DrawLine(waypoints[i - 1].position, waypoints[i].position);
			}
		}
	}
}
