using UnityEngine;

public class touchcotrols : MonoBehaviour {

private GunHanddle gunHanddle;
FPSController FPSmotor;
private TouchScreenVal touchMove;
private TouchScreenVal touchAim;
private TouchScreenVal touchShoot;
private TouchScreenVal touchZoom;
	// Use this for initialization
	void Start () {
			// Both components are taken from this same GameObject.
			FPSmotor=GetComponent<FPSController>();
			gunHanddle=GetComponent<GunHanddle>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
