using UnityEngine;

public class Target : MonoBehaviour {
	public int myTarget;
	public static int TargetsCount;
	public static int CurrentTarget;
	// Use this for initialization
	void Start () {
		CurrentTarget = 0;
		TargetsCount = myTarget;
	}
	
	// Update is called once per frame
	void Update () {
		// If myTarget is left at 0, the level completes on the first frame.
		if (CurrentTarget >= TargetsCount) {
			Application.LoadLevel("levelcomplete");
		}
	}
}
