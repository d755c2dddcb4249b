/*
 * Builds the store scene from GUI textures, with the three items at viewport x 0.1, 0.4 and 0.7,
 * each over its lock, and checks which locks remain after taps. Billing.answerPaid is reset in the
 * constructor because it decides whether a tap counts as paid and would otherwise carry over
 * between tests.
 */
using UnityEngine;
using Xunit;

public class StoreTests {
	public StoreTests () {
		Engine.Reset();
		Billing.answerPaid = false;
	}

	/// <summary>
	/// 100 frames let the store settle before any tap.
	/// </summary>
	void Store () {
		Host.Gui("BG");
		Host.Gui("home", 0.8f);
		Host.Gui("board");
		Host.Gui("mgames", 0.37f);
		new GameObject("ads").AddComponent<OBMENOAdsManager>();
		string[] items = { "Noads", "trucks", "levels" };
		for (int i = 0; i < 3; i++) {
			Host.Gui(items[i], 0.1f + 0.3f * i);
			Host.Gui("lock" + (i + 1), 0.1f + 0.3f * i);
		}
		new GameObject("store").AddComponent<Store>();
		Engine.Run(100);
	}

	GameObject Lock (int n) {
		return GameObject.Find("lock" + n);
	}

	[Fact]
	public void ItHidesTheLocksOfWhatIsOwned () {
		PlayerPrefs.SetString(gameEnum.NoAds, "true");
		Store();
		Assert.Null(Lock(1));
		Assert.NotNull(Lock(2));
		Assert.NotNull(Lock(3));
	}

	[Fact]
	public void AnUnpaidTapUnlocksNothing () {
		Store();
		// An unpaid tap on levels leaves lock3 and keeps the unlocked count at 0.
		Host.Tap(GameObject.Find("levels").guiTexture);
		Assert.NotNull(Lock(3));
		Assert.Equal(0, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void APaidAnswerHidesThatItemsLock () {
		Store();
		Billing.answerPaid = true;
		Host.Tap(GameObject.Find("trucks").guiTexture);
		Assert.Null(Lock(2));
		Assert.NotNull(Lock(1));
		Assert.NotNull(Lock(3));
	}

	[Fact]
	public void HomeLoadsTheMenuAndMoreGamesAsksTheAdsOnce () {
		Store();
		GUITexture mgames = GameObject.Find("mgames").guiTexture;
		Assert.Contains("ShowMoreGames", Host.Output(() => Host.Tap(mgames)));
		// A second tap must not ask again.
		Assert.DoesNotContain("ShowMoreGames", Host.Output(() => Host.Tap(mgames)));
		Host.Tap(GameObject.Find("home").guiTexture);
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
