/*
 * Exercises touch pads, collision effects, race ports, death and corpse spawning, small animation
 * and audio scripts, and the fullscreen switch. Each test builds bare game objects, feeds touches,
 * clicks and contacts through Engine, and steps frames. Each test begins from Engine.Reset in the
 * constructor. Per-frame behaviour is asserted after Engine.Run, while effects of Engine.Contact
 * are often checked right after the call.
 */
using UnityEngine;
using Xunit;

public class EffectsTests {
	public EffectsTests () {
		Engine.Reset();
	}

	// The right half of the screen is finger 1, the left finger 0.
	static Touch Finger (float x, float y, TouchPhase phase) {
		// In the 800-pixel-wide layout these tests use, x 300 is finger 0 but lies outside a pad
		// zone at 0..200, which the first test relies on.
		return new Touch { fingerId = x < 400 ? 0 : 1, position = new Vector2(x, y), phase = phase, deltaTime = 0.02f };
	}

	/// <summary>
	/// Each pad's zone is a 200 by 200 square at the bottom of the screen starting at x, so Pad(0)
	/// covers x 0..200 and Pad(400) covers 400..600.
	/// </summary>
	static T Pad<T> (float x) where T : TouchPad {
		T pad = new GameObject("pad").AddComponent<T>();
		pad.touchZoneRect = new Rect(x, 0, 200, 200);
		return pad;
	}

	[Fact]
	public void APositionalPadTakesTouchesInItsZoneAndDrivesTheCar () {
		TouchPadPositional pad = Pad<TouchPadPositional>(0);
		GameObject car = new GameObject("car");
		car.AddComponent<Rigidbody>();
		car.AddComponent<JControlledCar>();
		// Finger 0 at x 300 is outside the zone 0..200, so the pad must ignore it and stay at
		// zero.
		Engine.Touches(Finger(300, 150, TouchPhase.Began));
		Engine.Run();
		Assert.True(pad.position == Vector2.zero);
		Engine.Touches(Finger(100, 150, TouchPhase.Began));
		Engine.Run();
		Engine.Touches(Finger(100, 150, TouchPhase.Moved));
		// After 30 frames of holding at y 150, the test expects full forward input of 1 and a car
		// speed of 10 along z.
		Engine.Run(30);
		Assert.Equal(1, pad.position.y);
		Assert.Equal(10, car.rigidbody.velocity.z, 3);
		Engine.Touches(Finger(100, 150, TouchPhase.Ended));
		// Two frames after the touch ends, the pad is expected back at zero.
		Engine.Run(2);
		Assert.True(pad.position == Vector2.zero);
	}

	[Fact]
	public void ARelativePadMeasuresFromTheFirstTouchAndASwipePadStaysWithinFullSpeedAndDriftsBack () {
		TouchPadRelativePositional relative = Pad<TouchPadRelativePositional>(0);
		// Both swipe pads share the zone 400..600 and so read the same finger 1; only their return
		// style differs.
		TouchPadSwipe swipe = Pad<TouchPadSwipe>(400), curved = Pad<TouchPadSwipe>(400);
		curved.autoReturnStyle = JoystickAbstract.ReturnStyleOption.Curved;
		Engine.Touches(Finger(150, 50, TouchPhase.Began), Finger(500, 50, TouchPhase.Began));
		Engine.Run();
		Engine.Touches(Finger(175, 50, TouchPhase.Moved), Finger(410, 50, TouchPhase.Moved));
		Engine.Run();
		// The relative pad measures from where the touch began, and a 25-pixel move from x 150 to
		// 175 is expected to give 0.2.
		Assert.Equal(0.2f, relative.position.x, 3);
		// The swipe from x 500 to 410 is expected to read exactly 1, the full-speed limit, and not
		// more.
		Assert.Equal(1, swipe.position.x);
		Engine.Touches(Finger(410, 50, TouchPhase.Ended));
		Engine.Run(2);
		// Over the two frames after release, the linear pad steps back 0.08 per frame (1 to 0.84),
		// while the curved pad scales by 0.92 per frame (to about 0.846).
		Assert.Equal(1 - 2 * 0.08f, swipe.position.x, 3);
		Assert.Equal(0.92f * 0.92f, curved.position.x, 3);
	}

	[Fact]
	public void FastImpactsKnockPropsLooseSparkAtContactsAndShellsRaiseDust () {
		GameObject prop = new GameObject("prop"), car = new GameObject("car");
		prop.AddComponent<BoxCollider>();
		prop.AddComponent<Rigidbody>().isKinematic = true;
		prop.AddComponent<JCollateralDamage>();
		// A speed of 4 is the slow case: it should spark but leave the prop in place.
		car.AddComponent<Rigidbody>().velocity = new Vector3(4, 0, 0);
		JCollide sparks = car.AddComponent<JCollide>();
		sparks.handleMe = car.AddComponent<BoxCollider>();
		sparks.prefab = Engine.Asset(new GameObject("spark"));
		sparks.prefab.AddComponent<ParticleEmitter>();
		// The spark clone is expected at the contact point (1, 2, 3), emitting, with a minimum
		// emission of 80.
		Engine.Contact(car, prop, new Vector3(1, 2, 3), Vector3.zero);
		Assert.NotNull(prop.GetComponent<JCollateralDamage>());
		ParticleEmitter spark = GameObject.Find("spark(Clone)").particleEmitter;
		Assert.True(spark.transform.position == new Vector3(1, 2, 3) && spark.emit);
		Assert.Equal(80, spark.minEmission);
		// At speed 10 the impact should knock the prop loose: its damage script removed, no longer
		// kinematic, moving along +x and at least 0.5 up.
		car.rigidbody.velocity = new Vector3(10, 0, 0);
		Engine.Contact(car, prop);
		// The knock-loose results are checked after a frame, unlike the sparks, which appear
		// during the contact call.
		Engine.Run();
		Assert.Null(prop.GetComponent<JCollateralDamage>());
		Assert.True(!prop.rigidbody.isKinematic && prop.rigidbody.velocity.x > 0 && prop.transform.position.y >= 0.5f);

		Host.Camera();
		// The dust the test later finds is a clone of this object named BulletHitGround.
		new GameObject("BulletHitGround");
		GameObject floor = Host.Box("FLOOR", 0, -5), shell = Host.Box("Sphere(Clone)", 0, 0);
		// The shell is a trigger named like a spawned sphere clone and turned 90 degrees about x
		// before groundparticle is added.
		shell.GetComponent<Collider>().isTrigger = true;
		shell.transform.rotation = Quaternion.Euler(90, 0, 0);
		shell.AddComponent<groundparticle>();
		Engine.Run();
		Engine.Contact(shell, floor);
		// -4.5 is half a unit above the floor box centred at y -5, which is the dust's expected
		// height.
		Assert.Equal(-4.5f, GameObject.Find("BulletHitGround(Clone)").transform.position.y, 3);
		// After 100 frames the dust clone is expected to have removed itself.
		Engine.Run(100);
		Assert.Null(GameObject.Find("BulletHitGround(Clone)"));
	}

	[Fact]
	public void OnlyTheFinishersPortsPassedInOrderAreMarked () {
		GameObject car = new GameObject("car");
		car.AddComponent<BoxCollider>();
		JFinish finish = new GameObject("finish").AddComponent<JFinish>();
		// Only the rigidbody set as finish.who counts as the finisher.
		finish.who = car.AddComponent<Rigidbody>();
		JPort[] ports = new JPort[2];
		for (int i = 0; i < 2; i++) {
			GameObject port = new GameObject("port" + i);
			port.AddComponent<BoxCollider>().isTrigger = true;
			ports[i] = port.AddComponent<JPort>();
			ports[i].finish = finish;
			ports[i].nr = i;
		}
		GameObject stranger = new GameObject("other");
		stranger.AddComponent<Rigidbody>();
		stranger.AddComponent<BoxCollider>();
		// The stranger touching port 0 and the car skipping ahead to port 1 must both leave every
		// port unmarked.
		Engine.Contact(stranger, ports[0].gameObject);
		Engine.Contact(car, ports[1].gameObject);
		Assert.False(ports[0].passed || ports[1].passed);
		// Passing port 0 and then port 1 marks both.
		Engine.Contact(car, ports[0].gameObject);
		Engine.Contact(car, ports[1].gameObject);
		Assert.True(ports[0].passed && ports[1].passed);
	}

	[Fact]
	public void AKilledTargetBecomesACorpseThatTheActionCameraFollows () {
		// Both the corpse prefab and the soldier have a child named Root, so the camera's new
		// target is told apart by its parent's position and velocity.
		GameObject corpse = Engine.Asset(new GameObject("corpse")), bone = new GameObject("Root");
		corpse.AddComponent<Rigidbody>();
		bone.AddComponent<Rigidbody>();
		bone.transform.parent = corpse.transform;
		GameObject soldier = new GameObject("soldier");
		soldier.transform.position = new Vector3(3, 0, 0);
		soldier.AddComponent<Rigidbody>().velocity = Vector3.up;
		new GameObject("Root").transform.parent = soldier.transform;
		Status status = soldier.AddComponent<Status>();
		status.deadbody = new GameObject[] { corpse };
		AS_ActionCamera cam = new GameObject("cam").AddComponent<AS_ActionCamera>();
		cam.ObjectTargetRoot = soldier;
		// The first 60 damage does not kill, so the camera gets no new target.
		status.ApplyDamage(60, Vector3.forward);
		Assert.Null(cam.ObjectTarget);
		// Two more hits with a forward force of 5 bring hp to -20 and kill the soldier.
		status.ApplyDamage(60, Vector3.forward * 5, 0);
		status.ApplyDamage(60, Vector3.forward * 5, 0);
		Assert.Equal(-20, status.hp);
		GameObject root = cam.ObjectTarget;
		Assert.Equal("Root", root.name);
		// The corpse should spawn at the soldier's position with the soldier's velocity, while its
		// Root bone takes the hit's force as velocity.
		Assert.True(root.transform.parent.position == new Vector3(3, 0, 0) && root.transform.parent.rigidbody.velocity == Vector3.up);
		Assert.True(root.rigidbody.velocity == Vector3.forward * 5);
		Engine.Run();
		// Destroyed Unity objects compare false: the soldier is gone after one frame, and the
		// corpse's Root after 250 more.
		Assert.False(soldier);
		Engine.Run(250);
		Assert.False(root);
	}

	[Fact]
	public void BirdsSingWhenSilentAndTexturesScrollAndTheGunReloads () {
		// The ready clip can play, but the clip with isReadyToPlay false must never play.
		AudioClip ready = new AudioClip(), loading = new AudioClip { isReadyToPlay = false };
		JBird bird = new GameObject("bird").AddComponent<JBird>(), mute = new GameObject("mute").AddComponent<JBird>();
		bird.gameObject.AddComponent<AudioSource>();
		mute.gameObject.AddComponent<AudioSource>();
		bird.sounds = new[] { ready };
		mute.sounds = new[] { loading };
		ArrowPanelAnimation panel = new GameObject("panel").AddComponent<ArrowPanelAnimation>();
		panel.gameObject.AddComponent<Renderer>();
		panel.AnimationSpeed = 0.5f;
		Pop pop = new GameObject("pop").AddComponent<Pop>();
		pop.gameObject.AddComponent<Renderer>();
		pop.StartAnimation = true;
		gunanimation gun = new GameObject("gun").AddComponent<gunanimation>();
		gun.animat = gun.gameObject.AddComponent<Animation>();
		// 200 frames let the panel at speed 0.5 scroll its offset to 2, let Pop reach 0.375, and
		// start the gun's reload1.
		Engine.Run(200);
		Assert.Equal(2, panel.renderer.material.mainTextureOffset.x, 3);
		Assert.Equal(0.375f, pop.renderer.material.mainTextureOffset.x);
		Assert.True(gun.animat.IsPlaying("reload1"));
		bool sang = false;
		// The loop runs 10000 frames and asks only that the ready bird played at some point, while
		// the muted one never did.
		for (int i = 0; i < 10000; i++) {
			Engine.Run();
			sang |= bird.audio.isPlaying;
			Assert.False(mute.audio.isPlaying);
		}
		Assert.True(sang);
	}

	[Fact]
	public void TheTopLeftButtonSwitchesBetweenFullscreenAndTheWindow () {
		new GameObject("switch").AddComponent<JSwitchFS>();
		Engine.Run();
		// On the 800 by 480 window, (30, 452) is the top-left corner because screen y grows
		// upward, and the click switches to 1920 by 1080 fullscreen.
		Engine.Click(30, 452);
		Assert.True(Screen.fullScreen && Screen.width == 1920 && Screen.height == 1080);
		// In fullscreen the top-left corner is at y 1052, and clicking it returns to the window.
		Engine.Click(30, 1052);
		Assert.True(!Screen.fullScreen && Screen.width == 800 && Screen.height == 480);
	}

	[Fact]
	public void TheSmallScriptsRunInAScene () {
		Host.Camera();
		GameObject player = new GameObject("player");
		player.AddComponent<FPSController>();
		player.AddComponent<GunHanddle>();
		player.AddComponent<touchcotrols>();
		new GameObject("joystick").AddComponent<bjoystick>();
		new GameObject("spawn").AddComponent<startspawning>();
		GameObject wall = Host.Box("wall", 0, 0);
		wall.AddComponent<trigger>();
		// carblast.i is static, so it is set before the blast object wakes and is expected to
		// reach 0.
		carblast.i = 3;
		new GameObject("blast").AddComponent<carblast>();
		// Host.Output captures console text, which is expected to contain "active" and the crate's
		// name.
		string log = Host.Output(() => {
			// (400, 240) is the centre of the 800 by 480 screen.
			Engine.Click(400, 240);
			Engine.Contact(Host.Box("crate", 0, 0), wall);
		});
		Assert.Contains("active", log);
		Assert.Contains("crate", log);
		Assert.Equal(0, carblast.i);
	}
}
