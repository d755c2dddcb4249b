using UnityEngine;

/// <summary>
/// Lays out the joystick circle from the screen size; touch and click handling do nothing yet.
/// </summary>
public class bjoystick : MonoBehaviour
{
		public Texture2D circle;
		Vector2 center;
		Rect circleposition;


		void Start ()
		{
		//Static postioning for the joystick.position red ball
				circleposition = new Rect (Screen.width / 16, Screen.height / 2, Screen.width / 4.5f, Screen.width / 4.5f);
				//Start in the center of the circle.define 0 spot
				center = new Vector2 (circleposition.x + circleposition.width * 0.5f, Screen.height - circleposition.y - circleposition.height * 0.5f);
		}


		void Update ()
		{
				foreach (Touch touch in Input.touches) {
						if (touch.phase == TouchPhase.Began) {
						}
				}
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
				//detecting the mouse over the collider
				if (Input.GetMouseButtonDown (0) && Physics.Raycast (ray, out hit, 100f)) {
				}
		}
}
