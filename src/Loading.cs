using UnityEngine;

/// <summary>
/// The "Loading" scene: it loads the level that the previous screen chose.
/// </summary>
public class Loading : MonoBehaviour {
	public static string levelName;

	void Start () {
		Application.LoadLevel(levelName);
	}
}
