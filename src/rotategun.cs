using UnityEngine;

/// <summary>
/// Turns six guns together about their local Y axis. Only xrot is applied, so the clamped yrot
/// never reaches the guns.
/// </summary>
public class rotategun : MonoBehaviour {

	GameObject player;
	Vector2 pos1,pos2;
	float xrot,yrot;
	public GameObject gun1;
	public GameObject gun2;
	public GameObject gun3;
	public GameObject gun4;
	public GameObject gun5;
	public GameObject gun6;
	// Use this for initialization
	void Start () {
		
	}
		
	// Update is called once per frame
	void Update () {	
		if(Input.GetMouseButton(0))
		{
		// A mouse axis is already this frame's movement, so a 1-unit move adds 0.1 degrees
		// however long the game has run.
		xrot += Input.GetAxis ("Mouse X") * 0.1f ;
        yrot += Input.GetAxis ("Mouse Y") * 0.1f  ;
		yrot=Mathf.Clamp(yrot,-30,30);
		gun1.transform.localEulerAngles=new Vector3(0,-xrot,0);
		gun2.transform.localEulerAngles=new Vector3(0,-xrot,0);
		gun3.transform.localEulerAngles=new Vector3(0,-xrot,0);
		gun4.transform.localEulerAngles=new Vector3(0,-xrot,0);
		gun5.transform.localEulerAngles=new Vector3(0,-xrot,0);
		gun6.transform.localEulerAngles=new Vector3(0,-xrot,0);
		print("x"+xrot);
		print("y"+yrot);
		}
		else{
		// With no button held the guns keep turning at 5 degrees a second.
		xrot+= Time.deltaTime*5f;
		yrot-= Time.deltaTime*5f;
			gun1.transform.localEulerAngles=new Vector3(0,-xrot,0);
		gun2.transform.localEulerAngles=new Vector3(0,-xrot,0);
		gun3.transform.localEulerAngles=new Vector3(0,-xrot,0);
		gun4.transform.localEulerAngles=new Vector3(0,-xrot,0);
		gun5.transform.localEulerAngles=new Vector3(0,-xrot,0);
		gun6.transform.localEulerAngles=new Vector3(0,-xrot,0);
		}
	}
	void OnMouseDown()
	{
		
	}
	
	void OnMouseUp()
	{
		
	}
}
