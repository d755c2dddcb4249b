// Stand-in for the ads service: it prints what was asked and shows nothing.
using UnityEngine;

public class OBMENOAdsManager : MonoBehaviour {
	public static OBMENOAdsManager Instance;

	void Awake () {
		Instance = this;
	}

	public void ShowAd (GameState state) {
		print("ads: ShowAd " + state);
	}

	public void ShowMoreGames () {
		print("ads: ShowMoreGames");
	}
}
