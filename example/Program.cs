// Plays the host's part for one combat level: the engine stand-in runs the frames, and this file
// builds in code the objects that the level's scene would hold.
using System;
using UnityEngine;

public static class Program {
	public static void Main () {
		Engine.Reset();
		Console.WriteLine("== level selection chose LEVEL1; the Loading scene loads it");
		// Loading.Start hands this static to Application.LoadLevel, which only records the name,
		// so it is set before the frame runs.
		Loading.levelName = "LEVEL1";
		new GameObject("Loading").AddComponent<Loading>();
		Engine.Run();

		Engine.NewScene();
		Console.WriteLine("== building " + Application.loadedLevelName);
		GameObject camp = BuildCombatLevel();
		// JControlledCar.Update copies the held key into spaceclicked every frame.
		Engine.Key(KeyCode.Space, true);
		Engine.Run();
		for (int shot = 1; shot <= 3; shot++) {
			Console.WriteLine("== shot " + shot + ": click with Space held");
			Engine.Click(400, 240);
			Engine.Run(20);
			Console.WriteLine("== the shell reaches the camp at " + cameraRoll.bullet.transform.position);
			Engine.Contact(cameraRoll.bullet, camp);
			Engine.Run(10);
		}
		// Stops after 500 frames at most if the level name never becomes levelcomplete.
		for (int frame = 0; frame < 500 && Application.loadedLevelName != "levelcomplete"; frame++)
			Engine.Run();

		Engine.NewScene();
		Console.WriteLine("== building " + Application.loadedLevelName);
		BuildLevelComplete();
		Engine.Run();
		// Levelcomplete.Start raised this to currentlevel + 1, so 2 after LEVEL1, unless more was
		// already stored.
		Console.WriteLine("== levels unlocked: " + PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	// A small combat level: camera, car, gun points, one enemy camp and its effects, one target.
	public static GameObject BuildCombatLevel () {
		GameObject shell = Engine.Resource("Bulletkk", new GameObject("Bulletkk") { tag = "Bulletkk" });
		shell.AddComponent<Rigidbody>();
		shell.AddComponent<BoxCollider>();
		Engine.Resource("enemyBullet", new GameObject("enemyBullet")).AddComponent<Rigidbody>();
		Engine.Resource("Blast", new AudioClip { name = "Blast" });

		// Camera.main finds a camera only by this tag, on an active object, with the Camera
		// enabled.
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.AddComponent<cameraRoll>();
		camera.AddComponent<newsmoothfollow>();
		// newsmoothfollow.Start finds the car by this tag; JControlledCar.Start parses LEVEL1 to
		// currentlevel 1.
		GameObject car = new GameObject("car") { tag = "Player" };
		car.AddComponent<Rigidbody>().isKinematic = true;
		car.AddComponent<JControlledCar>();
		// shoot.Start finds these two points by name; the aim between them runs along +z.
		new GameObject("BulletPosition").transform.position = new Vector3(0, 1, 1);
		new GameObject("AimTarget").transform.position = new Vector3(0, 1, 30);
		new GameObject("GunFire").AddComponent<ParticleEmitter>();
		new GameObject("Explosion_01").AddComponent<ParticleSystem>();
		new GameObject("Explosion_01Small").AddComponent<ParticleSystem>();
		new GameObject("Target").AddComponent<Target>().myTarget = 1;

		GameObject camp = new GameObject("EnemyCamp");
		// Inactive while the hut's fields are filled; switched on once they are set.
		camp.SetActive(false);
		camp.transform.position = new Vector3(0, 0, 40);
		camp.AddComponent<BoxCollider>().size = new Vector3(10, 10, 10);
		EnemyHutControler hut = camp.AddComponent<EnemyHutControler>();
		hut.enemyType1 = true;
		hut.arrow = new GameObject("EnemyGun");
		hut.arrow.transform.position = new Vector3(0, 3, 38);
		hut.HealthBar = new GameObject("HealthBar");
		camp.SetActive(true);
		return camp;
	}

	public static void BuildLevelComplete () {
		// Must exist before Levelcomplete.Start, since GUIUtils.FindAndFit uses the Find result
		// unchecked; on the 800x480 screen the inset keeps its size.
		new GameObject("next").AddComponent<GUITexture>().pixelInset = new Rect(600, 20, 120, 60);
		new GameObject("levelcomplete").AddComponent<Levelcomplete>();
	}
}
