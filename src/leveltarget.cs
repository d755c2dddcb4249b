using UnityEngine;

/// <summary>
/// Sets a static flag once the shared kill count reaches target. Start clears it in each scene, and
/// nothing here sets it back to false.
/// </summary>
public class leveltarget : MonoBehaviour {

public int target;
public static bool targetachieved;

	void Start () {
	
	targetachieved=false;
	}
	
	// Update is called once per frame
	void Update () {
	if(target<=JControlledCar.totalzombieskilled)
		{
		targetachieved=true;
		}
	}
}
