/*
 * Runs a loading screen that spins this object, fades bg in after a one-second delay and animates
 * trailing dots.
 */
using UnityEngine;


public class loadRotater : MonoBehaviour {
	public GameObject bg;
	public TextMesh loadingTxt;
	void Awake(){
		loadingTxt.text ="Loading.";

		iTween.FadeFrom(bg, iTween.Hash("a",0, "time",2,"delay",1));

		InvokeRepeating("loadingprogress",1,0.5f);
	}
	void Update(){
	transform.Rotate(Vector3.back * 3);
	}
	void loadingprogress(){
		loadingTxt.text = loadingTxt.text+".";
		// "Loading." has 8 characters, so the text grows to three dots and resets when it reaches
		// 11 characters.
		if(loadingTxt.text.Length > 10){
			loadingTxt.text = "Loading.";
		}
	}

}
