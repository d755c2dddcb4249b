/*
 * Drives the level selection, vehicle choice, vehicle showcase, settings, loading and
 * level-complete screens by building the GUI textures and boxes each scene holds, then clicking
 * and stepping frames. The constructor resets the engine and adds the orthographic camera that
 * Host.ClickWorld relies on, at 48 pixels per world unit. Progress is set through PlayerPrefs
 * before a screen is built. Outcomes are read from which locks remain, Loading.levelName and
 * Application.loadedLevelName, where null means nothing was loaded.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	public MenuTests () {
		Engine.Reset();
		Host.Camera();
	}

	/// <summary>
	/// Level k's box sits at x k - 5, so ClickWorld(-2, 0) hits Level3 and ClickWorld(-1, 0) hits
	/// Level4; locks are found by name.
	/// </summary>
	GameObject LevelSelection (int unlocked) {
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocked);
		Host.Gui("home", 0.1f, 0.8f);
		Host.Gui("mgames", 0.5f, 0.8f);
		new GameObject("ads").AddComponent<OBMENOAdsManager>();
		for (int k = 1; k <= 10; k++) {
			new GameObject("lock" + k);
			Host.Box("Level" + k, k - 5, 0);
		}
		GameObject strip = new GameObject("levels");
		// Host.Script sets levels before the menu script wakes, so the script has the strip it
		// pages.
		Host.Script<levelselection>(new GameObject("menu"), s => s.levels = strip);
		Engine.Run();
		return strip;
	}

	[Fact]
	public void LevelSelectionShowsLocksAndLoadsOnlyUnlockedLevels () {
		LevelSelection(3);
		Assert.Null(GameObject.Find("lock3"));
		Assert.NotNull(GameObject.Find("lock4"));
		// With three levels unlocked, Level4 is locked and loads nothing, while Level3 goes
		// through the Loading scene.
		Host.ClickWorld(-1, 0);
		Assert.Null(Application.loadedLevelName);
		Host.ClickWorld(-2, 0);
		Assert.Equal("LEVEL3", Loading.levelName);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectionPagesTheStripWithinTenPages () {
		GameObject strip = LevelSelection(1);
		// Paging back on the first page must not move the strip; ten forward clicks stop at page
		// 9, the last of ten, and one back click leaves page 8, hence -8 pages of 15.3 units.
		Engine.Click(130, 230);
		for (int i = 0; i < 10; i++) {
			Engine.Click(680, 230);
			Engine.Run(15);
		}
		Engine.Click(130, 230);
		Engine.Run(15);
		Assert.Equal(-8 * 15.3f, strip.transform.position.x, 3);
	}

	[Fact]
	public void LevelSelectionGoesHomeAndAsksForMoreGames () {
		LevelSelection(1);
		// More Games is detected by the ShowMoreGames text written to the console.
		Assert.Contains("ShowMoreGames", Host.Output(() => Host.Tap(GameObject.Find("mgames").guiTexture)));
		Host.Tap(GameObject.Find("home").guiTexture);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	/// <summary>
	/// Truck n's clickable box is at x n - 3, so ClickWorld(-2..2) picks trucks 1..5, and trucks 2
	/// to 5 get a lock texture and an L object.
	/// </summary>
	void VehicleScreen (int unlocked) {
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocked);
		Host.Gui("sharegplus");
		for (int n = 1; n <= 5; n++) {
			new GameObject("truck" + n);
			Host.Box("truck" + n + "c", n - 3, 0);
			if (n > 1) {
				Host.Gui("truck" + n + "lock");
				new GameObject("L" + n);
			}
		}
		new GameObject("vehicles").AddComponent<selectedBikeData>();
		Engine.Run();
	}

	[Fact]
	public void VehicleChoiceOpensVehiclesByProgress () {
		VehicleScreen(5);
		Assert.NotNull(GameObject.Find("truck4lock"));
		// With 5 levels unlocked, truck 4 is still locked, so clicking it loads nothing.
		Host.ClickWorld(1, 0);
		Assert.Null(Application.loadedLevelName);
		Engine.NewScene();
		Host.Camera();
		// At 6 levels truck 4 opens, with truck4lock and L4 gone, while truck 5 stays locked;
		// truck 3 at x 0 is chosen as vehicle3 and leads to level selection.
		VehicleScreen(6);
		Assert.Null(GameObject.Find("truck4lock"));
		Assert.Null(GameObject.Find("L4"));
		Assert.NotNull(GameObject.Find("truck5lock"));
		Host.ClickWorld(2, 0);
		Assert.Null(Application.loadedLevelName);
		Host.ClickWorld(0, 0);
		Assert.Equal("vehicle3", selectedBikeData.selectedbike);
		Assert.Equal("LEVELSELECTION", Loading.levelName);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void VehicleChoiceKeepsAnUnlockThatTheStoreRecorded () {
		// The store's recorded unlock keeps truck 2 open at only 2 levels, and the screen must not
		// clear that flag.
		PlayerPrefs.SetString(gameEnum.Gun2unlocked, "true");
		VehicleScreen(2);
		Assert.Null(GameObject.Find("truck2lock"));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Gun2unlocked));
	}

	[Fact]
	public void ShareRewardIsRecordedWhileTheVehicleScreenIsOpen () {
		VehicleScreen(4);
		// unlockShareBike records both the share click and the vehicle it rewards.
		selectedBikeData.unlockShareBike();
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.gplusclicked));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Gun6unlocked));
	}

	[Fact]
	public void VehicleShowcaseMovesBetweenTheFiveCubes () {
		for (int n = 1; n <= 5; n++) {
			GameObject cube = new GameObject("Cube" + n);
			cube.transform.position = new Vector3(n * 10, 0, 0);
			cube.transform.localEulerAngles = new Vector3(0, n * 30, 0);
		}
		GameObject tank = new GameObject("tank");
		tank.AddComponent<tankselection>();
		// Six right clicks go past the last cube, so the showcase stops at Cube5; one left click
		// then settles on Cube4 at (40, 0, 0), turned 4 × 30 = 120 degrees.
		for (int i = 0; i < 6; i++) Engine.Click(720, 195);
		Engine.Click(110, 195);
		Engine.Run(500);
		Assert.True(Vector3.Distance(tank.transform.position, new Vector3(40, 0, 0)) < 0.1f);
		Assert.Equal(120, tank.transform.localEulerAngles.y, 2);
	}

	[Fact]
	public void SettingsSlidesItsButtonsInAndLeadsOn () {
		Host.Gui("menubg");
		foreach (string name in new[] { "bribevia", "settingsboard", "upgrade", "mute", "fb", "home" }) Host.Gui(name);
		new GameObject("settings").AddComponent<settings>();
		Engine.Run(150);
		GUITexture upgrade = GameObject.Find("upgrade").guiTexture;
		// After 150 frames the upgrade button is expected at its resting place (0.525, 0.235).
		Assert.True(upgrade.transform.position == new Vector3(0.525f, 0.235f, 0));
		Host.Tap(upgrade);
		Assert.Equal("tankselection", Loading.levelName);
		Assert.Equal("Loading", Application.loadedLevelName);
		Host.Tap(GameObject.Find("home").guiTexture);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingScreenCountsDotsSpinsFadesAndLoads () {
		Loading.levelName = "LEVEL2";
		GUITexture bg = Host.Gui("bg");
		TextMesh text = new GameObject("text").AddComponent<TextMesh>();
		GameObject spinner = new GameObject("Loading");
		spinner.AddComponent<Loading>();
		// The background starts at alpha 0 and is expected at 0.5 after 150 frames, while the dots
		// cycle from "." to "..." and back to ".".
		Host.Script<loadRotater>(spinner, s => { s.bg = bg.gameObject; s.loadingTxt = text; });
		Assert.Equal(0, bg.color.a);
		Engine.Run(49);
		Assert.Equal("Loading.", text.text);
		Assert.Equal("LEVEL2", Application.loadedLevelName);
		Engine.Run(26);
		Assert.Equal("Loading...", text.text);
		Engine.Run(25);
		Assert.Equal("Loading.", text.text);
		Engine.Run(50);
		Assert.Equal(0.5f, bg.color.a);
		Assert.NotEqual(0, spinner.transform.localEulerAngles.z);
	}

	[Fact]
	public void LevelCompleteUnlocksTheNextLevelAndGoesOnThroughTheVehicleScreen () {
		// Loading LEVEL3 first makes 3 the level that counts as just completed.
		Application.LoadLevel("LEVEL3");
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		new GameObject("car").AddComponent<Rigidbody>().gameObject.AddComponent<JControlledCar>();
		Engine.Run();
		Engine.NewScene();
		Program.BuildLevelComplete();
		Engine.Run();
		// Finishing level 3 with 3 unlocked raises the count to 4, but with 7 already unlocked it
		// stays at 7.
		Assert.Equal(4, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 7);
		Engine.NewScene();
		Program.BuildLevelComplete();
		Engine.Run();
		Assert.Equal(7, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		// Next leads to the vehicle screen, where picking truck 1 at x -2 goes straight to LEVEL4
		// and clears cameFromLevelCompeter.
		Host.Tap(GameObject.Find("next").guiTexture);
		Assert.Equal("tankselection", Loading.levelName);
		Engine.NewScene();
		Host.Camera();
		VehicleScreen(4);
		Host.ClickWorld(-2, 0);
		Assert.Equal("LEVEL4", Application.loadedLevelName);
		Assert.False(selectedBikeData.cameFromLevelCompeter);
	}
}
