using UnityEngine;

/// <summary>
/// The "levelcomplete" scene: unlocks the next level, and "next" goes on to it through the vehicle
/// screen.
/// </summary>
public class Levelcomplete : MonoBehaviour {
	public static int nextlevel;
	GUITexture next;

	void Start () {
		nextlevel = JControlledCar.currentlevel + 1;
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) < nextlevel)
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, nextlevel);
		next = GUIUtils.FindAndFit("next");
	}

	void Update () {
		if (Input.GetMouseButtonDown(0) && next.GetScreenRect().Contains(Input.mousePosition)) {
			selectedBikeData.cameFromLevelCompeter = true;
			Loading.levelName = "tankselection";
			Application.LoadLevel("Loading");
		}
	}
}
