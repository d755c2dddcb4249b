using UnityEngine;

public class startspawning : MonoBehaviour {

bool isactive;
	void Start () {
	isactive=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	// Prints "active" every frame while the object is active. isactive is cleared in the same
	// frame it is set.
	if(this.gameObject.activeInHierarchy)
		{
		print("active");
		 isactive=true;	
		}
		if(isactive)
		{
		isactive=false;
		}
		
	}
}
