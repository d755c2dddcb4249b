/*
 * Moves this object between five marker objects, Cube1 to Cube5, found by name in Start.
 * clickCount (1 to 5) selects the marker, and the next/prev GUI buttons step it. Each frame the
 * position eases toward the chosen marker while the rotation is copied at once.
 */
using UnityEngine;

public class tankselection : MonoBehaviour {

public GUIStyle prev;
public GUIStyle next;
int clickCount=1;
GameObject cube1;
GameObject cube2;
GameObject cube3;
GameObject cube4;
GameObject cube5;

int increment=30;
	// Use this for initialization
	void Start () {
	cube1=GameObject.Find("Cube1");
	cube2=GameObject.Find("Cube2");
	cube3=GameObject.Find("Cube3");
	cube4=GameObject.Find("Cube4");
	cube5=GameObject.Find("Cube5");
	}
	
	// Update is called once per frame
	void Update () {
	print(clickCount+"caseeeee");
	 switch(clickCount){
		case 1:
		// The lerp fraction is Time.deltaTime. At 60 fps each frame closes about 1/60 of the
		// remaining gap, so the motion slows as the object nears the marker.
		transform.position=Vector3.Lerp(transform.position,cube1.transform.position,Time.deltaTime*1f);
					transform.localEulerAngles = cube1.transform.localEulerAngles;

		break;
		case 2:
		transform.position=Vector3.Lerp(transform.position,cube2.transform.position,Time.deltaTime*1f);
					transform.localEulerAngles = cube2.transform.localEulerAngles;

		break;
		case 3:
		transform.position=Vector3.Lerp(transform.position,cube3.transform.position,Time.deltaTime*1f);
					transform.localEulerAngles = cube3.transform.localEulerAngles;

		
		break;
		
		case 4:
						transform.localEulerAngles = cube4.transform.localEulerAngles;
		transform.position=Vector3.Lerp(transform.position,cube4.transform.position,Time.deltaTime*1f);

		
		break;
		case 5:
						transform.localEulerAngles = cube5.transform.localEulerAngles;

		transform.position=Vector3.Lerp(transform.position,cube5.transform.position,Time.deltaTime*1f);

		break;
		}
	}
	
	void OnGUI()
	{ print(clickCount+"========="); 
		// Next appears while clickCount ≤ 4, capping it at 5. Prev appears while clickCount > 1,
		// keeping it at 1 or more.
		if(clickCount<=4 && GUI.Button(new Rect(Screen.width/1.15f,Screen.height/1.85f,Screen.width/15,Screen.width/15),string.Empty,next))
		{
			
			clickCount++;
			
		}
		
		if(clickCount>1 && GUI.Button(new Rect(Screen.width/9.2f,Screen.height/1.85f,Screen.width/15,Screen.width/15),"	",prev))
		{
			if(increment<=-360)
			{
			increment=0;
			}
			clickCount--;
			
		}
	}
}
