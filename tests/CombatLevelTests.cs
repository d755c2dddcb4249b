using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CombatLevelTests {
	/// <summary>
	/// Reset leaves the scripts' static fields as the last test left them, so tests that rely on
	/// one, such as cameraRoll.bullet or Target.CurrentTarget, set it themselves.
	/// </summary>
	public CombatLevelTests () {
		Engine.Reset();
	}

	static GameObject Car () {
		GameObject car = new GameObject("car") { tag = "Player" };
		car.AddComponent<BoxCollider>();
		car.AddComponent<Rigidbody>();
		car.AddComponent<JControlledCar>();
		return car;
	}

	static GameObject Shell (string tag) {
		GameObject shell = new GameObject(tag) { tag = tag };
		shell.AddComponent<BoxCollider>();
		return shell;
	}

	[Fact]
	public void ThreeShellsBringDownTheCampAndTheNextLevelUnlocks () {
		Application.LoadLevel("LEVEL1");
		GameObject camp = Program.BuildCombatLevel();
		Engine.Key(KeyCode.Space, true);
		Engine.Run();
		for (int shot = 0; shot < 3; shot++) {
			// Reset makes the screen 800 by 480, so (400, 240) is its centre; the contact uses
			// whatever cameraRoll.bullet holds after the click's frame.
			Engine.Click(400, 240);
			Engine.Contact(cameraRoll.bullet, camp);
			Engine.Run();
		}
		// The camp is still standing after the third hit; within the next 100 frames, 2 seconds,
		// it must be destroyed, which the bool conversion reports as false.
		Assert.True(camp);
		Engine.Run(100);
		Assert.False(camp);
		Assert.Equal("levelcomplete", Application.loadedLevelName);

		// NewScene keeps PlayerPrefs and the level name, so whatever the combat level left there
		// is still present for the level-complete scene.
		Engine.NewScene();
		Program.BuildLevelComplete();
		Engine.Run();
		Assert.Equal(2, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void TheArrowFollowsTheLowestTargetLeftAndTheLevelCompletesAtItsCount () {
		// The arrow sits at the origin, so facing Target2 at (10, 0, 0) is exactly Vector3.right,
		// and facing Target3 at (0, 0, 10) is Vector3.forward.
		GameObject second = new GameObject("Target2"), third = new GameObject("Target3");
		second.transform.position = new Vector3(10, 0, 0);
		third.transform.position = new Vector3(0, 0, 10);
		GameObject arrow = new GameObject("arrow");
		arrow.AddComponent<ArrowLookAt>();
		new GameObject("Target").AddComponent<Target>().myTarget = 2;
		Engine.Run(2);
		Assert.True(arrow.transform.forward == Vector3.right);
		// The destroy lands at the end of the first of the next three frames, so the later frames
		// see Target3 as the only one left.
		Object.Destroy(second);
		Target.CurrentTarget = 1;
		Engine.Run(3);
		Assert.True(arrow.transform.forward == Vector3.forward);
		Assert.Null(Application.loadedLevelName);
		Target.CurrentTarget = 2;
		Engine.Run();
		Assert.Equal("levelcomplete", Application.loadedLevelName);
	}

	[Fact]
	public void ShellsFireOnlyWhileSpaceIsHeldAndPushTheTruckBack () {
		Program.BuildCombatLevel();
		cameraRoll.bullet = null;
		Engine.Run();
		Engine.Click(400, 240);
		Assert.Null(cameraRoll.bullet);
		Engine.Key(KeyCode.Space, true);
		Engine.Run();
		Engine.Click(400, 240);
		// Only with Space held must the click fire a shell straight along +z and push the truck
		// back to z = -2.
		Assert.True(cameraRoll.bullet.rigidbody.velocity.normalized == Vector3.forward);
		Assert.Equal(-2, newsmoothfollow.truck.transform.position.z);
	}

	[Fact]
	public void MouseAxesAndTouchesTurnTheGunAboutTheSameAxesWithinItsTilt () {
		GameObject gun = new GameObject("Gun");
		Host.Gui("gunpad", 0.5f, 0.5f).gameObject.AddComponent<gunmove>();
		Engine.Axis("Mouse X", 1);
		Engine.Axis("Mouse Y", 1);
		// 40 frames of unit axes must leave x at 345, which is -15 wrapped into 0 to 360, and y at
		// 40.
		Engine.Run(40);
		Assert.Equal(new Vector3(345, 40, 0), gun.transform.localEulerAngles);
		Engine.Axis("Mouse X", 0);
		Engine.Axis("Mouse Y", 0);
		Engine.Touches(new Touch { position = new Vector2(410, 250), deltaPosition = new Vector2(50, 0), phase = TouchPhase.Moved });
		Engine.Run();
		Engine.Touches();
		Engine.Run();
		Assert.Equal(new Vector3(345, 60, 0), gun.transform.localEulerAngles);
	}

	[Fact]
	public void ATouchMovingOverThePadTurnsTheGunWithinItsPitch () {
		GameObject gun = new GameObject("Gun");
		GUITexture pad = Host.Gui("pad", 0.5f, 0.5f);
		pad.gameObject.AddComponent<Turret>();
		Engine.Touches(new Touch { position = new Vector2(10, 10), deltaPosition = new Vector2(10, 100), phase = TouchPhase.Moved });
		Engine.Run();
		Assert.True(gun.transform.localEulerAngles == Vector3.zero);
		// Two frames of this touch at (410, 250) must reach x = 320, which is -40 wrapped, and y =
		// 8, while the touch at (10, 10) turned nothing.
		Engine.Touches(new Touch { position = new Vector2(410, 250), deltaPosition = new Vector2(10, 100), phase = TouchPhase.Moved });
		Engine.Run(2);
		Assert.Equal(320, gun.transform.localEulerAngles.x, 2);
		Assert.Equal(8, gun.transform.localEulerAngles.y, 2);
	}

	[Fact]
	public void TheSixGunsTurnTogetherByMouseAndSlowlyOnTheirOwn () {
		rotategun turner = new GameObject("guns").AddComponent<rotategun>();
		GameObject[] guns = new GameObject[6];
		for (int i = 0; i < 6; i++) guns[i] = new GameObject("gun" + i);
		turner.gun1 = guns[0]; turner.gun2 = guns[1]; turner.gun3 = guns[2];
		turner.gun4 = guns[3]; turner.gun5 = guns[4]; turner.gun6 = guns[5];
		// 500 frames, 10 seconds, of turning on their own must bring the sixth gun to y = 310; one
		// pressed frame with Mouse X at 10 must then put all six at 309.
		Engine.Run(500);
		Assert.Equal(310, guns[5].transform.localEulerAngles.y, 2);
		Engine.Press();
		Engine.Axis("Mouse X", 10);
		Engine.Run();
		foreach (GameObject gun in guns) Assert.Equal(309, gun.transform.localEulerAngles.y, 2);
	}

	[Fact]
	public void TheCampFiresAfterItsFirstHitAndShowsItsHealth () {
		GameObject camp = Program.BuildCombatLevel();
		Engine.Run();
		JControlledCar.stopvehicle = true;
		EnemyHutControler hut = camp.GetComponent<EnemyHutControler>();
		for (int hit = 1; hit <= 3; hit++) {
			Engine.Contact(Shell("Bulletkk"), camp);
			// The health bar's x scale falls by 0.33 per hit: 0.67 after the first hit and 0.34
			// after the second.
			if (hit < 3) Assert.Equal(1 - 0.33f * hit, hut.HealthBar.transform.localScale.x, 3);
			// The 126 frames after the first hit, 2.52 seconds, come before the test looks for the
			// fired enemy bullet; the later hits are one frame apart.
			Engine.Run(hit == 1 ? 126 : 1);
		}
		Assert.True(hut.HealthBar.activeSelf);
		Assert.True(GameObject.Find("enemyBullet(Clone)").rigidbody.velocity.z < 0);
		Assert.Equal(0, Target.CurrentTarget);
		// Two more seconds must see the camp gone, the stop flag cleared and CurrentTarget moved
		// from 0 to 1.
		Engine.Run(100);
		Assert.False(camp);
		Assert.False(JControlledCar.stopvehicle);
		Assert.Equal(1, Target.CurrentTarget);
	}

	[Fact]
	public void OneHitSwapsTheTowerForItsBlastAndLetsTheCarGoLater () {
		EnemyTowerController tower = Host.Script<EnemyTowerController>(new GameObject("tower"), t => {
			t.blastEffect = new GameObject("blast").AddComponent<ParticleSystem>().transform;
			t.Tower = new GameObject("spinner");
			t.TowerSkin = new GameObject("skin");
			t.TowerBlast = new GameObject("ruin");
		});
		Engine.Run(10);
		Assert.Equal(2, tower.Tower.transform.localEulerAngles.y, 3);
		JControlledCar.stopvehicle = true;
		// Contact runs outside any frame, so the swap to the ruin and the playing blast must
		// happen in the collision message itself.
		Engine.Contact(Shell("Bulletkk"), tower.gameObject);
		Assert.False(tower.TowerSkin.activeSelf);
		Assert.True(tower.TowerBlast.activeSelf && tower.blastEffect.particleSystem.isPlaying);
		Engine.Run(101);
		Assert.False(JControlledCar.stopvehicle);
	}

	[Fact]
	public void TheEnemyVehicleWaitsForTheCarThenFollowsItsWaypointsFiresAndBlowsApart () {
		// As a resource the bullet leaves the scene, so only its clones can be found by name, and
		// each clone gets a copy of its Rigidbody.
		Engine.Resource("enemyBullet", new GameObject("enemyBullet")).AddComponent<Rigidbody>();
		new GameObject("enemyAimTarget").transform.position = new Vector3(0, 0, -10);
		new GameObject("enemyBulletPosition");
		Transform[] points = new Transform[3];
		for (int i = 0; i < 3; i++) {
			points[i] = new GameObject("wp" + i).transform;
			points[i].position = new Vector3(0, 0, 5 * (i + 1));
			points[i].rotation = Quaternion.Euler(0, 90 * i, 0);
		}
		GameObject trigger = Shell("trigger");
		trigger.GetComponent<Collider>().isTrigger = true;
		trigger.AddComponent<moveCarNow>();
		GameObject wheel = new GameObject("wheel");
		wheel.AddComponent<tyrerotate>();
		GameObject obstacle = Shell("obstacle");
		wheel.transform.parent = obstacle.transform;
		GameObject piece = new GameObject("piece");
		piece.transform.parent = obstacle.transform;
		Host.Script<wpobstacle>(obstacle, w => {
			w.waypoints = points;
			w.speed = 10;
			w.blastEffect = new GameObject("blast").AddComponent<ParticleSystem>().transform;
		});
		Engine.Run(110);
		Assert.Equal(5, obstacle.transform.position.z, 3);
		Assert.True(GameObject.Find("enemyBullet(Clone)").rigidbody.velocity.z < 0);
		Engine.Contact(Car(), trigger);
		Engine.Run(10);
		Assert.Equal(90, obstacle.transform.rotation.eulerAngles.y, 2);
		Assert.True(wpobstacle.tyrestop && wheel.transform.localEulerAngles.z > 0);
		Engine.Contact(Shell("bullet"), obstacle);
		Assert.Null(wheel.transform.parent);
		// The test gave neither the wheel nor the piece a Rigidbody, so these reads need the hit
		// to have added one to each.
		Assert.True(wheel.rigidbody.velocity.y > 0 && piece.rigidbody.velocity.y > 0);
		Engine.Run(51);
		Assert.False(obstacle || piece);
	}

	[Fact]
	public void MinesAndWaterStopThePlayersCarAndFailTheLevel () {
		new GameObject("Explosion_01").AddComponent<ParticleSystem>();
		GameObject mine = Shell("mine"), water = Shell("water"), car = Car();
		mine.AddComponent<Renderer>();
		mine.AddComponent<Landmite>();
		water.AddComponent<Renderer>();
		water.AddComponent<Water>();
		water.GetComponent<Collider>().isTrigger = true;
		Engine.Run();
		Engine.Contact(Shell("rock"), mine);
		Assert.True(mine.renderer.enabled);
		Engine.Contact(car, mine);
		Assert.False(mine.renderer.enabled);
		Assert.True(JControlledCar.stopvehicle && car.rigidbody.velocity.y > 0);
		// The fail level must load on exactly the 150th frame, 3 seconds, after the car hit the
		// mine.
		Engine.Run(149);
		Assert.Null(Application.loadedLevelName);
		Engine.Run();
		Assert.Equal("Levelfail", Application.loadedLevelName);
		Application.LoadLevel(null);
		Engine.Contact(car, water);
		Assert.False(water.renderer.enabled);
		Engine.Run(50);
		Assert.Equal("Levelfail", Application.loadedLevelName);
	}

	[Fact]
	public void TheCarDrivesTurnsAndHoldsAndItsWheelsFollow () {
		GameObject car = Car();
		GameObject tire = new GameObject("tire");
		tire.AddComponent<tireRotation>();
		Engine.Axis("Vertical", 1);
		Engine.Run(2);
		// Two frames of full Vertical input must reach a speed of 10 along z and turn the tire
		// 20/3, about 6.67, degrees.
		Assert.Equal(10, car.rigidbody.velocity.z, 3);
		Assert.Equal(20 / 3f, tire.transform.localEulerAngles.x, 2);
		Engine.Axis("Horizontal", 1);
		Engine.Run();
		Assert.True(car.transform.rotation.eulerAngles.y > 0);
		JControlledCar.stopvehicle = true;
		Engine.Run();
		Assert.Equal(0, car.rigidbody.velocity.magnitude, 3);

		WheelCollider hub = new GameObject("hub").AddComponent<WheelCollider>();
		hub.transform.position = new Vector3(20, 1, 0);
		GameObject wheel = new GameObject("wheel");
		wheel.AddComponent<wheelalign>().corresponding = hub;
		Engine.Run();
		Assert.Equal(0.7f, wheel.transform.position.y, 3);
		Host.Box("ground", 20, 0.1f);
		Engine.Run();
		Assert.Equal(1.1f, wheel.transform.position.y, 3);
	}

	[Fact]
	public void TheFollowCameraClosesBehindTheCarAndTheTourCameraPassesEachWaypoint () {
		Car();
		GameObject camera = new GameObject("camera");
		camera.AddComponent<newsmoothfollow>();
		// 300 frames, 6 seconds, must settle the camera 5 above and 10 behind the car at the
		// origin, looking along (0, -5, 10) at it.
		Engine.Run(300);
		Assert.True(Vector3.Distance(camera.transform.position, new Vector3(0, 5, -10)) < 0.01f);
		Assert.True(Vector3.Distance(camera.transform.forward, new Vector3(0, -5, 10).normalized) < 0.01f);
		Transform a = Host.Box("a", 0, 5).transform, b = Host.Box("b", 6, 5).transform;
		camerarotate tour = Host.Script<camerarotate>(camera, c => {
			c.player = newsmoothfollow.truck;
			c.waypoints = new[] { a, b };
		});
		float nearA = float.MaxValue;
		// Frames run until the tour is disabled or 500 have passed, tracking the closest approach
		// to a; the camera must come within 1 of a and stop within 1.5 of b.
		for (int i = 0; i < 500 && tour.enabled; i++) {
			Engine.Run();
			nearA = System.Math.Min(nearA, Vector3.Distance(camera.transform.position, a.position));
		}
		Assert.False(camera.GetComponent<newsmoothfollow>().enabled);
		Assert.False(tour.enabled);
		Assert.True(nearA <= 1);
		Assert.True(Vector3.Distance(camera.transform.position, b.position) < 1.5f);
	}
}
