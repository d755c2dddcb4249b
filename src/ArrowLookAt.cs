/*
 * Makes this object face a scene object found by name, so it works as a pointer. It searches for a
 * target in Start and again in every frame where none is held; once one is found, Update turns
 * toward it each frame.
 */
using UnityEngine;

public class ArrowLookAt : MonoBehaviour {
	public static string targetName;
	GameObject lookatObj;
	// Use this for initialization
	void Start () {
		LookTheArrow();
	}
	
	void ChangeTarget(){
		// Reads the name from the static field, so the name is shared by every ArrowLookAt; the
		// result is null if no object has that name.
		lookatObj = GameObject.Find(targetName);
		}
	
	void LookTheArrow(){
		
		// Lower numbers win, so if Target1 and Target3 both exist, Target1 is chosen. If none of
		// the ten exist, lookatObj keeps its current value.
		if(GameObject.Find("Target1")!=null){
			lookatObj = GameObject.Find("Target1");
		}else 
		if(GameObject.Find("Target2")!=null){
			lookatObj = GameObject.Find("Target2");
		}else
		if(GameObject.Find("Target3")!=null){
			lookatObj = GameObject.Find("Target3");
		}else
		if(GameObject.Find("Target4")!=null){
			lookatObj = GameObject.Find("Target4");
		}else
		 if(GameObject.Find("Target5")!=null){
			lookatObj = GameObject.Find("Target5");
		}else
		if(GameObject.Find("Target6")!=null){
			lookatObj = GameObject.Find("Target6");			
		}else
		if(GameObject.Find("Target7")!=null){
			lookatObj = GameObject.Find("Target7");
		}else
		if(GameObject.Find("Target8")!=null){
			lookatObj = GameObject.Find("Target8");
		}else
		if(GameObject.Find("Target9")!=null){
			lookatObj = GameObject.Find("Target9");			
		}else
		if(GameObject.Find("Target10")!=null){
			lookatObj = GameObject.Find("Target10");			
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(lookatObj!=null){
		this.transform.LookAt(lookatObj.transform);
		}else{
			LookTheArrow();
		}
		
	}
}
