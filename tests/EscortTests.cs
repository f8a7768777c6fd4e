/*
 * Tests the escort-mission scripts headless. Each test builds a scene at a level index from
 * objects laid out in code, then drives it with frames, timed runs, Escape presses and clicks on
 * named Rect fields. The checks cover script fields, drawn controls, recorded events, saved prefs,
 * spawned objects and the current scene name.
 */
using UnityEngine;
using Xunit;

// Escort scenes are not in the build: each test lays out the objects the scripts look up, as such a scene would.
public class EscortTests : Play
{
	/// <summary>
	/// Lays out four tagged way points with the door trigger on the last one. It adds a disabled
	/// BlurEffect and, when zombieLeft, one Zombie-tagged object at (50, 0, 50), well away from the
	/// path.
	/// </summary>
	static void Escort(bool zombieLeft)
	{
		Scenes.Make("GameMaster", "GameMaster", new Vector3(0, 0, 0), typeof(HealthControl), typeof(PauseResume), typeof(Quiting));
		Vector3[] waypoints = { new Vector3(0, 0, 1), new Vector3(0, 0, 6), new Vector3(-9, 0, 4), new Vector3(-9, 0, 8) };
		for (int i = 0; i < 4; i++)
			Scenes.Make("WayPoint" + (i + 1), "GirlWayPoint" + (i + 1), waypoints[i]);
		Scenes.Make("Malala", "Malala", new Vector3(0, 0, 0), typeof(GirlAI), typeof(Animator), typeof(Collider));
		Scenes.Make("HouseDoor", "HouseDoor", waypoints[3], typeof(Collider)).GetComponent<Collider>().isTrigger = true;
		Scenes.Make("FPSCamera", "Untagged", new Vector3(0, 2, 0), typeof(BlurEffect)).GetComponent<BlurEffect>().enabled = false;
		if (zombieLeft)
			Scenes.Make("Zombie", "Zombie", new Vector3(50, 0, 50));
	}

	[Fact]
	public void GirlWalksHerLegsAndFailsAtTheDoorWithAZombieLeft()
	{
		Build(1, () => Escort(true));
		GirlAI girl = Find<GirlAI>();
		Assert.True(girl.b1);
		Engine.Run(10);
		Assert.True(girl.b2 && !girl.b1);
		Key();
		Assert.False(girl.isShowQuit);
		Key();
		Engine.Run(18);
		Assert.True(girl.b3 && !girl.b2);
		// After 18 more seconds the scene is still Mission1; only within the following 10 seconds
		// does GameOver load.
		Assert.Equal("Mission1", Scene);
		Engine.Run(10);
		Assert.Equal("GameOver", Scene);
	}

	[Fact]
	public void GirlPassesWithNoZombieLeft()
	{
		Build(1, () => Escort(false));
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("M1"));
		Assert.Equal(1, Count("ad shown: interstitial menu-interstitial"));
		Assert.True(GameObject.Find("FPSCamera").GetComponent<BlurEffect>().enabled);
		Assert.Contains(Engine.drawn, d => d.text == "Malala  Reached  Home!");
		Assert.Contains(Engine.drawn, d => d.text == " Mission  Passed");
		Click("GirlAI.restartR");
		// The restart loads Mission1 again, so its load event is now counted twice.
		Assert.Equal(2, Count("load Mission1"));
		Click("menuR");
		Assert.Equal("Level0", Scene);

		Build(1, () => Escort(false));
		Click("nextMissionR");
		Assert.False(Drawn("m2LockR"));
		Assert.True(Drawn("m3LockR"));
		Click("GirlAI.m2R");
		Assert.Equal("Mission2", Scene);

		Build(1, () => Escort(false));
		Key();
		Assert.Equal(1, Count("ad shown: StartApp"));
		Assert.True(Find<GirlAI>().isShowQuit);
		Click("GirlAI.yesButtonR");
		Assert.Contains("quit", Engine.events);
	}

	[Fact]
	public void SpawnersBringTheirZombies()
	{
		for (int level = 1; level <= 5; level++)
		{
			Build(level, () =>
			{
				for (int i = 1; i <= 7; i++)
					Scenes.Make("SpawnPoint" + i, "Untagged", new Vector3(10 * i, 0, 0));
				Scenes.Make("Music", "Untagged", new Vector3(0, 0, 0), typeof(bbb), typeof(AudioSource));
				Scenes.Make("Ambulance", "Ambulance", new Vector3(0, 0, -100));
			});
			// The count of Zombies-tagged objects grows with the level: 3 at level 1 up to 7 at
			// level 5, which the seven spawn points can hold.
			Assert.Equal(level + 2, GameObject.FindGameObjectsWithTag("Zombies").Length);
		}
		AudioSource music = Find<bbb>().audio;
		Assert.True(music.loop && music.isPlaying);

		Build(1, () =>
		{
			GameObject zombie = Scenes.Make("Zombie", "Zombie", new Vector3(0, 0, 0));
			// The template leaves Engine.objects, so only clones are counted as scene zombies.
			Engine.objects.Remove(zombie);
			((SpawnScript)Scenes.Make("Spawner", "Untagged", new Vector3(5, 0, 5), typeof(SpawnScript)).components[1]).zombie = zombie;
		});
		Assert.Single(GameObject.FindGameObjectsWithTag("Zombie"));
		// Run(9.9) runs 495 frames of 0.02 s and still leaves one zombie. The 10 frames of
		// Run(0.2) then add a second, so the next spawn comes between 9.9 and 10.1 seconds.
		Engine.Run(9.9f);
		Assert.Single(GameObject.FindGameObjectsWithTag("Zombie"));
		Engine.Run(0.2f);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Zombie").Length);
	}

	[Fact]
	public void HandsHurtTheGirlMoreInLaterMissions()
	{
		foreach (var (level, damage) in new[] { (2, 2), (3, 4), (5, 6) })
		{
			Build(level, () =>
			{
				Escort(true);
				Scenes.Make("Hand", "Untagged", new Vector3(30, 0, 0), typeof(HandScript), typeof(Collider));
			});
			// With both centres at one point, the distance is 0 < 0.5 + 0.5. Neither collider is a
			// trigger, so the next frame sends OnCollisionEnter to both; level 3, for example,
			// expects -424.
			GameObject.Find("Hand").transform.position = GameObject.Find("Malala").transform.position;
			Engine.Frame();
			Assert.Equal(-428 + damage, Find<HealthControl>().healthBarLength);
		}
	}

	[Fact]
	public void ZombiesAndTheGirlPlayTheirAnimations()
	{
		Build(1, () =>
		{
			Escort(true);
			Scenes.Make("NearToMalala", "NearToMalala", new Vector3(0, 0, 1), typeof(Collider)).GetComponent<Collider>().isTrigger = true;
			Scenes.Make("Attacker", "Zombie", new Vector3(20, 0, 0), typeof(ZombiesAttacking), typeof(Animation), typeof(Collider));
			Scenes.Make("Idle", "Untagged", new Vector3(-20, 0, 0), typeof(ad), typeof(Animation));
			Scenes.Make("SchoolGirl", "Untagged", new Vector3(-20, 0, 20), typeof(SchoolGirlAnimationPlaying), typeof(Animator));
		});
		Assert.True(GameObject.Find("SchoolGirl").GetComponent<Animator>().GetBool("walk"));
		Animation zombie = GameObject.Find("Attacker").animation;
		Assert.True(GameObject.Find("Idle").animation.IsPlaying("attack2"));
		Assert.Null(zombie.playing);
		// At (0, 0, 1.5) the attacker is 0.5 from the NearToMalala trigger, under the radius sum
		// of 1, and 1.5 from Malala, which is not under 1. So only the trigger pair touches.
		zombie.transform.position = new Vector3(0, 0, 1.5f);
		Engine.Run(0.04f);
		Assert.True(zombie.IsPlaying("attack2"));
		zombie.CrossFade("crawl");
		Engine.Frame();
		Assert.True(zombie.IsPlaying("crawl"));
		// Moving away parts the trigger pair, so the next frame sends OnTriggerExit to both sides.
		zombie.transform.position = new Vector3(20, 0, 0);
		Engine.Frame();
		zombie.CrossFade("walk");
		Engine.Frame();
		Assert.True(zombie.IsPlaying("walk"));
	}

	[Fact]
	public void FireButtonsShowUntilTheGirlPasses()
	{
		Build(1, () =>
		{
			Escort(true);
			Scenes.Make("Buttons", "Untagged", new Vector3(0, 0, 0), typeof(ShowFireButton));
		});
		Assert.True(Drawn("fireButtonR") && Drawn("zoomStyleR"));
		// A delay of 0 removes the zombie at the end of the next frame; the second frame then
		// draws without it.
		Object.Destroy(GameObject.Find("Zombie"), 0);
		Engine.Run(0.04f);
		Assert.False(Drawn("fireButtonR") || Drawn("zoomStyleR"));
	}

	[Fact]
	public void BackShowsALoadedStartAppAdElseQuits()
	{
		Build(1, () => Scenes.Make("Back", "Untagged", new Vector3(0, 0, 0), typeof(StartAppBackPlugin)));
		Key();
		Assert.Equal(1, Count("ad shown: StartApp"));
		Assert.DoesNotContain("quit", Engine.events);
		// The stub's one loaded ad was used by the first press, so this press finds none and
		// quits.
		Key();
		Assert.Contains("quit", Engine.events);
	}

	[Fact]
	public void GizmoIsAYellowSphereAtTheObject()
	{
		Build(1, () => Scenes.Make("Marker", "Untagged", new Vector3(1, 2, 3), typeof(DrawGizmozz)));
		// Sent by hand because Engine.Frame never sends OnDrawGizmos.
		Engine.Send(GameObject.Find("Marker"), "OnDrawGizmos");
		Assert.Equal((Color.yellow, new Vector3(1, 2, 3), 1f), Assert.Single(Gizmos.spheres));
	}
}
