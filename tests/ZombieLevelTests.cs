/*
 * Tests for the zombie level scripts, built from fresh GameObjects and driven through the Engine
 * and Host helpers. The constructor resets shared state before each test. Zombie and Sphere build
 * the two sides of a hit, and Engine.Contact brings them together. The results are then read back
 * from JControlledCar statics, PlayerPrefs, animations and component state.
 */
using UnityEngine;
using Pathfinding;
using Xunit;

public class ZombieLevelTests {
	/// <summary>
	/// Counts Awake calls, so the spawner test can tell how many zombie instances were made.
	/// </summary>
	class Counter : MonoBehaviour {
		public static int made;
		void Awake () { made++; }
	}

	/// <summary>
	/// xUnit creates a new instance for every test, so this reset runs before each one. The
	/// JControlledCar fields are static, and without it kills, reward and health would carry over
	/// into the next test.
	/// </summary>
	public ZombieLevelTests () {
		Engine.Reset();
		JControlledCar.amount = JControlledCar.zombieskilled = JControlledCar.totalzombieskilled = 0;
		JControlledCar.health = 100;
		// The attack test places its zombie at x = 49, one unit from this object.
		new GameObject("playercollider").transform.position = new Vector3(50, 0, 0);
	}

	static GameObject Sphere (string name) {
		GameObject sphere = new GameObject(name);
		sphere.AddComponent<Rigidbody>();
		// Unity sends trigger messages only when at least one side has a Rigidbody.
		sphere.AddComponent<BoxCollider>().isTrigger = true;
		return sphere;
	}

	static zombiehit Zombie (int j) {
		GameObject blood = Engine.Asset(new GameObject("blood"));
		return Host.Script<zombiehit>(new GameObject("zombie") { tag = "zombie" }, z => {
			z.j = j;
			z.animat = z.gameObject.AddComponent<Animation>();
			z.bloodeffect = blood.AddComponent<ParticleEmitter>();
			z.gameObject.AddComponent<MineBotAI>();
			z.gameObject.AddComponent<CharacterController>();
		});
	}

	[Fact]
	public void TheSpawnerRaisesZombiesOnATimerUntilItGoes () {
		GameObject prefab = Engine.Asset(new GameObject("zombie"));
		prefab.AddComponent<MineBotAI>();
		prefab.AddComponent<CharacterController>();
		prefab.AddComponent<Counter>();
		zombieunderground rise = prefab.AddComponent<zombieunderground>();
		rise.anim = prefab.AddComponent<Animation>();
		rise.animationname = "rise";
		rise.delaytime = 1;
		// The count is reset after the prefab gets its Counter, so only instances made later are
		// counted.
		Counter.made = 0;
		GameObject spawner = new GameObject("spawner");
		Host.Script<zombiecreation>(spawner, s => { s.zombies = prefab; s.timedelay = 2; s.timerdodestroy = 5; });
		Engine.Run(2);
		GameObject zombie = GameObject.Find("zombie(Clone)");
		// Two runs in, the clone plays "rise" at speed 0.6, with MineBotAI off and a zero-height
		// controller. After fifty more runs it has height 3.13 and radius 0.5.
		Assert.True(zombie.GetComponent<Animation>().IsPlaying("rise") && rise.anim["rise"].speed == 0.6f);
		Assert.False(zombie.GetComponent<MineBotAI>().enabled);
		Assert.Equal(0, zombie.GetComponent<CharacterController>().height);
		Engine.Run(50);
		Assert.True(zombie.GetComponent<MineBotAI>().enabled);
		Assert.Equal(3.13f, zombie.GetComponent<CharacterController>().height);
		Assert.Equal(0.5f, zombie.GetComponent<CharacterController>().radius);
		Engine.Run(250);
		Assert.Equal(3, Counter.made);
		Assert.False(spawner);
	}

	[Fact]
	public void TheChosenVehiclesSphereCountsItsNumberAndEachKillPaysOnce () {
		Engine.Resource("sphere3", Sphere("sphere3"));
		new GameObject("BulletPosition");
		new GameObject("AimTarget").transform.position = Vector3.forward;
		new GameObject("gun").AddComponent<shoot>();
		selectedBikeData.selectedbike = "vehicle3";
		// The first sphere3 hit on each zombie pays 100, so amount goes 0, then 100, then 200. A
		// sphere1 hit on the dying "exact" pays nothing. A sphere2 hit drops "over" without
		// printing "dead".
		zombiehit exact = Zombie(3), over = Zombie(2);
		Engine.Click(0, 0);
		GameObject shot = shoot.bulletshot;
		Assert.Equal("sphere3(Clone)", shot.name);
		Engine.Contact(shot, exact.gameObject);
		Engine.Run();
		Assert.False(shot);
		Assert.True(exact.animat.IsPlaying("death1") || exact.animat.IsPlaying("death2"));
		Assert.Equal(100, JControlledCar.amount);
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.Zombieskilled));
		// The product is 1 only when both kill counters are exactly 1, so counting either kill
		// twice fails the test.
		Assert.Equal(1, JControlledCar.zombieskilled * JControlledCar.totalzombieskilled);
		Engine.Contact(Sphere("sphere3(Clone)"), over.gameObject);
		Assert.Equal(200, JControlledCar.amount);
		Engine.Contact(Sphere("sphere1(Clone)"), exact.gameObject);
		Assert.Equal(200, JControlledCar.amount);
		Assert.DoesNotContain("dead", Host.Output(() => Engine.Contact(Sphere("sphere2(Clone)"), over.gameObject)));
		Assert.True(over.animat.IsPlaying("death1") || over.animat.IsPlaying("death2"));
		// "exact" is still present after 348 more runs and is gone after one more.
		Engine.Run(348);
		Assert.True(exact);
		Engine.Run();
		Assert.False(exact);
	}

	[Fact]
	public void ALowerHitPlaysTheReactionAndAnAsBulletCountsOneWithoutReward () {
		zombiehit zombie = Zombie(2);
		Engine.Run();
		Engine.Contact(Sphere("sphere1(Clone)"), zombie.gameObject);
		Assert.True(zombie.animat.IsPlaying("zombi_hit reaction2"));
		Engine.Contact(Sphere("AS_Bullet(Clone)"), zombie.gameObject);
		Assert.False(zombie.GetComponent<MineBotAI>().enabled);
		Assert.Equal(0, JControlledCar.amount);
	}

	[Fact]
	public void AZombieInReachAttacksTheCarAndLowHealthPulsesTheWarning () {
		zombiehit zombie = Zombie(5);
		GUITexture warning = Host.Gui("warning");
		warning.gameObject.AddComponent<_boost>();
		zombie.transform.position = new Vector3(49, 0, 0);
		Engine.Run(100);
		Assert.False(zombie.GetComponent<MineBotAI>().enabled);
		Assert.True(zombie.animat.IsPlaying("zombi_Attack1") || zombie.animat.IsPlaying("zombi_Attack2"));
		// After 100 runs in reach, health has fallen from 100 to 96 and the warning alpha is 0.5.
		// At health 96, a later run leaves a hand-set 0.2 alone.
		Assert.Equal(96, JControlledCar.health);
		Assert.Equal(0.5f, warning.color.a);
		Color c = warning.color;
		c.a = 0.2f;
		warning.color = c;
		Engine.Run();
		Assert.Equal(0.2f, warning.color.a);
		JControlledCar.health = 39;
		float low = 1, high = 0;
		for (int i = 0; i < 100; i++) {
			Engine.Run();
			// Clamp(a, 0, low) keeps the lowest alpha seen, and Clamp(a, high, 1) keeps the
			// highest, capped at 1. For example, readings of 0.7, 0.5 and 1 give low 0.5 and high
			// 1.
			low = Mathf.Clamp(warning.color.a, 0, low);
			high = Mathf.Clamp(warning.color.a, high, 1);
		}
		Assert.Equal(0.5f, low, 3);
		Assert.Equal(1, high);
	}

	[Fact]
	public void TheBarrierOpensAfterTheKillTargetAndBlowsApartOnTheFifthHit () {
		Application.LoadLevel("LEVEL1");
		Host.Gui("destoyproceed");
		Host.Gui("welldone");
		new GameObject("car").AddComponent<Rigidbody>().gameObject.AddComponent<JControlledCar>();
		leveltarget goal = new GameObject("goal").AddComponent<leveltarget>();
		goal.target = 2;
		GameObject zombie = new GameObject("zombie") { tag = "zombie" }, part = new GameObject("part");
		missilehit barrier = Host.Script<missilehit>(new GameObject("barrier"), m => {
			m.explosions = new GameObject("explosions");
			m.tagetzombies = 2;
			m.blast = new AudioClip();
		});
		barrier.gameObject.AddComponent<AudioSource>().enabled = false;
		part.transform.parent = barrier.transform;
		// The barrier gets no BoxCollider while the "zombie" tagged object exists, even after two
		// kills meet the target of 2. Two runs after that object is destroyed, a 20 by 4 by 1
		// collider appears.
		Engine.Run();
		JControlledCar.zombieskilled = JControlledCar.totalzombieskilled = 2;
		Engine.Run();
		Assert.True(leveltarget.targetachieved);
		Assert.Null(barrier.GetComponent<BoxCollider>());
		Object.Destroy(zombie);
		Engine.Run(2);
		Assert.True(barrier.GetComponent<BoxCollider>().size == new Vector3(20, 4, 1));
		Assert.True(JControlledCar.destoyproceed.gameObject.activeSelf);
		Engine.Run(150);
		Assert.False(JControlledCar.destoyproceed.gameObject.activeSelf);
		JControlledCar.stopvehicle = true;
		for (int hit = 0; hit < 5; hit++) {
			// The child has no Rigidbody before any of the five hits. Only after the fifth does it
			// move, with explosions shown and audio playing.
			Assert.Null(part.rigidbody);
			Engine.Contact(Sphere("sphere1(Clone)"), barrier.gameObject);
		}
		Assert.True(part.rigidbody.velocity.magnitude > 0 && barrier.explosions.activeSelf && barrier.audio.isPlaying);
		Assert.False(barrier.GetComponent<BoxCollider>().enabled);
		// After 101 runs the vehicle is released, zombieskilled is back to 0 and welldone is
		// shown. Two kills then re-enable the collider.
		Engine.Run(101);
		Assert.False(JControlledCar.stopvehicle);
		Assert.Equal(0, JControlledCar.zombieskilled);
		Assert.True(JControlledCar.welldone.gameObject.activeSelf);
		JControlledCar.zombieskilled = 2;
		Engine.Run();
		Assert.True(barrier.GetComponent<BoxCollider>().enabled);
	}
}
