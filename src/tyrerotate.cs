using UnityEngine;

public class tyrerotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins the object on its z axis at 100 degrees per second while the flag is set.
		if(wpobstacle.tyrestop){
			transform.Rotate (0,0,-100 * Time.deltaTime);
		}else{
			transform.Rotate (0,0,0);
		}
	}
}
