using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CombatLevelTests {
	[Fact]
	public void ThreeShellsBringDownTheCampAndTheNextLevelUnlocks () {
		Engine.Reset();
		Application.LoadLevel("LEVEL1");
		GameObject camp = Program.BuildCombatLevel();
		Engine.Key(KeyCode.Space, true);
		Engine.Run();
		for (int shot = 0; shot < 3; shot++) {
			Engine.Click(400, 240);
			Engine.Contact(cameraRoll.bullet, camp);
			Engine.Run();
		}
		Assert.True(camp);
		Engine.Run(100);
		Assert.False(camp);
		Assert.Equal("levelcomplete", Application.loadedLevelName);

		Engine.NewScene();
		Program.BuildLevelComplete();
		Engine.Run();
		Assert.Equal(2, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}
}
