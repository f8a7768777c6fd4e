/*
 * Loads mission scenes 1 to 6 and drives their zombies, ambulance, health bar, pause and quit
 * dialogs and sound. It uses frames, clicks, Escape presses and direct field writes, then checks
 * positions, animations, time scale, PlayerPrefs and the next scene. One Engine.Frame moves time
 * by Engine.step, so a speed-3 zombie covers 3 * Engine.step. Engine.Run advances by the given
 * seconds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : Play
{
	[Fact]
	public void EachMissionSpawnsItsZombiesAtTheSpawnPoints()
	{
		// Expected zombie count per mission, indexed by level - 1: mission 1 spawns 4 and mission
		// 6 spawns 13.
		int[] counts = { 4, 6, 7, 9, 11, 13 };
		for (int level = 1; level <= 6; level++)
		{
			Load(level);
			GameObject[] zombies = GameObject.FindGameObjectsWithTag("Zombies");
			Assert.Equal(counts[level - 1], zombies.Length);
			for (int i = 0; i < zombies.Length; i++)
			{
				// Zombie i stands at SpawnPoint (i % 12 + 1). With 13 zombies, i = 12 reuses
				// SpawnPoint1.
				Assert.Equal(GameObject.Find("SpawnPoint" + (i % 12 + 1)).transform.position, zombies[i].transform.position);
				Assert.Contains(zombies[i].name, new[] { "FatZombie(Clone)", "FemaleZombie(Clone)", "MaleZombiePrefab(Clone)" });
			}
		}
		// Checked here after all six loads, not only once in Dispose.
		Assert.DoesNotContain(Engine.events, e => e.StartsWith("exception"));
	}

	[Fact]
	public void ZombiesRunWalkAttackAndFallToTheFrontCollider()
	{
		Load(1);
		Transform ambulance = GameObject.Find("Ambulance").transform;
		ZombieScript zombie = Find<ZombieScript>();
		HealthControl health = Find<HealthControl>();
		// At 20 units from the ambulance the zombie runs at speed 3. At 10 units it walks at 2.5.
		Vector3 from = zombie.transform.position = ambulance.position + new Vector3(20, 0, 0);
		Engine.Frame();
		Assert.True(zombie.animation.IsPlaying("run"));
		Assert.Equal(3f, zombie.Speed);
		Assert.Equal(3 * Engine.step, Vector3.Distance(from, zombie.transform.position), 4);
		zombie.transform.position = ambulance.position + new Vector3(10, 0, 0);
		Engine.Frame();
		Assert.True(zombie.animation.IsPlaying("walk"));
		Assert.Equal(2.5f, zombie.Speed);

		// Behind the ambulance, out of its front collider's way: one hit in the 2 s cycle.
		zombie.transform.position = ambulance.position + new Vector3(1, 0, 0);
		zombie.totalTime = 2;
		Engine.Frame();
		Assert.True(zombie.animation.IsPlaying("attack2"));
		Engine.Run(1.9f);
		Assert.InRange(health.healthBarLength, -428 + 12, -428 + 14);

		// On FrontCol the zombie falls back within 0.04 s. Its object still exists 1.9 s later and
		// is gone 0.2 s after that.
		zombie.transform.position = GameObject.Find("FrontCol").transform.position;
		Engine.Run(0.04f);
		Assert.True(zombie.animation.IsPlaying("fallBack"));
		Engine.Run(1.9f);
		Assert.Contains(zombie.gameObject, Engine.objects);
		Engine.Run(0.2f);
		Assert.DoesNotContain(zombie.gameObject, Engine.objects);
	}

	[Fact]
	public void AmbulanceDrivesByMissionWithItsSirenUnlessMuted()
	{
		Load(1);
		Transform ambulance = GameObject.Find("Ambulance").transform;
		AudioSource siren = ambulance.GetComponent<AudioSource>();
		// After 2 s, mission 1's ambulance is near x = -3 and mission 2's near x = 3, so the route
		// depends on the mission.
		Engine.Run(2);
		Assert.InRange(ambulance.position.x, -3.1f, -2.9f);
		Assert.True(siren.enabled && siren.isPlaying && !siren.mute);
		// Pausing mutes the siren.
		Click("pauseR");
		Assert.True(siren.mute);

		// With "Sound" at 1 before loading, mission 2's siren source is disabled outright.
		PlayerPrefs.SetInt("Sound", 1);
		Load(2);
		ambulance = GameObject.Find("Ambulance").transform;
		Engine.Run(2);
		Assert.InRange(ambulance.position.x, 2.9f, 3.1f);
		Assert.False(ambulance.GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void HealthBarChangesColourHidesWhilePausedAndEndsPastFull()
	{
		Load(1);
		HealthControl health = Find<HealthControl>();
		// The bar texture is green at load, yellow after CalculateCurrentHealth(200) and red after
		// 150. Each change appears after a frame.
		Assert.Equal("greenBar", health.healthStyle.normal.background.name);
		health.CalculateCurrentHealth(200);
		Engine.Frame();
		Assert.Equal("yellowBar", health.healthStyle.normal.background.name);
		health.CalculateCurrentHealth(150);
		Engine.Frame();
		Assert.Equal("redBar", health.healthStyle.normal.background.name);
		Assert.True(Drawn("healthRect"));
		// The bar is hidden while paused, and again while Escape's quit dialog is open, until No
		// closes it.
		Click("pauseR");
		Assert.False(Drawn("healthRect"));
		Click("resumeR");
		Key();
		Assert.False(Drawn("healthRect"));
		Click("noR");
		Assert.True(Drawn("healthRect"));

		// A value of 80 ends the mission, and GameOver loads within 0.04 s.
		health.CalculateCurrentHealth(80);
		Engine.Run(0.04f);
		Assert.Equal("GameOver", Scene);
	}

	[Fact]
	public void MissionEndsInGameOverOrLevelCompleted()
	{
		Load(3);
		// HealthControl would load GameOver itself past 1; with it off, the end check alone decides.
		HealthControl health = Find<HealthControl>();
		health.enabled = false;
		health.healthBarLength = 1;
		Engine.Run(0.04f);
		Assert.Equal("GameOver", Scene);

		Load(3);
		// Destroying every zombie completes mission 3. It stores "M3" = 1, which unlocks the menu
		// entry, and "loadedLevel" = 3, which LevelCompleted's Next and Restart read.
		foreach (GameObject zombie in GameObject.FindGameObjectsWithTag("Zombies"))
			Object.Destroy(zombie, 0);
		Engine.Run(0.04f);
		Assert.Equal("LevelCompleted", Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("M3"));
		Assert.Equal(3, PlayerPrefs.GetInt("loadedLevel"));
	}

	[Fact]
	public void PauseStopsTimeUntilResumedAndLeadsToTheMenu()
	{
		Load(4);
		// Loading a mission saves its number under "Level", which GameOver's Restart uses.
		Assert.Equal(4, PlayerPrefs.GetInt("Level"));
		PauseResume pause = Find<PauseResume>();
		// All three ways out of the pause screen clear isPause.
		foreach (string resume in new[] { "resumeR", "crossButtonRect", "Escape" })
		{
			Click("pauseR");
			Assert.Equal(0, Time.timeScale);
			Assert.True(Drawn("screenImageR"));
			if (resume == "Escape")
				Key();
			else
				Click(resume);
			Assert.False(pause.isPause);
		}
		// After those resumes time is still stopped. One more Escape and a frame bring the scale
		// back to 1.
		Assert.Equal(0, Time.timeScale);
		Key();
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		Click("pauseR");
		Click("mainMenuR");
		Assert.Equal("Level0", Scene);
	}

	[Fact]
	public void EscapeOpensTheMissionQuitDialogThatStopsTime()
	{
		Load(1);
		// In a mission, Escape hides the pause button behind the quit dialog and sets the time
		// scale to 0.
		Key();
		Assert.True(Drawn("quitR"));
		Assert.False(Drawn("pauseR"));
		Assert.Equal(0, Time.timeScale);
		// With no PauseResume to restore it, No itself lets time run again.
		Find<PauseResume>().enabled = false;
		Click("noR");
		Assert.False(Drawn("quitR"));
		Assert.Equal(1, Time.timeScale);
		Key();
		Click("yesButtonR");
		Assert.Contains("quit", Engine.events);
	}

	[Fact]
	public void MissionSoundFollowsTheSoundSetting()
	{
		Load(1);
		SoundPlaying sound = Find<SoundPlaying>();
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		// The zombie-attacked sound has played once the mission has loaded.
		Assert.Contains(sound.zombieGetsAttackedSound, sound.audio.played);
		Assert.True(Drawn("fireButtonR") && Drawn("zoomStyleR"));
		// The "Sound" setting takes effect within a frame. At 1 it mutes this audio and disables
		// the player's AudioSource and AudioListener, and at 0 it restores them.
		PlayerPrefs.SetInt("Sound", 1);
		Engine.Frame();
		Assert.True(sound.audio.mute);
		Assert.False(player.GetComponent<AudioSource>().enabled || player.GetComponent<AudioListener>().enabled);
		PlayerPrefs.SetInt("Sound", 0);
		Engine.Frame();
		Assert.False(sound.audio.mute);
		Assert.True(player.GetComponent<AudioSource>().enabled && player.GetComponent<AudioListener>().enabled);
	}
}
