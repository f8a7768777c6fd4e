/*
 * Checks the GameOver scene (7) and LevelCompleted scene (8): their texts, their buttons and their
 * Escape quit dialogs. Restart reads "Level" on GameOver and "loadedLevel" on LevelCompleted. A
 * scene built by the test checks the Gameover overlay, whose static isOver flag freezes time.
 */
using UnityEngine;
using Xunit;

public class ResultTests : Play
{
	[Fact]
	public void GameOverSceneRestartsTheSavedMissionOrLeaves()
	{
		PlayerPrefs.SetInt("Level", 3);
		Load(7);
		Assert.Contains(Engine.drawn, d => d.text == "Mission  Failed!");
		Click("restartR");
		Assert.Equal("Mission3", Scene);
		Load(7);
		Click("mainMenuR");
		Assert.Equal("Level0", Scene);

		Load(7);
		// Three presses leave the quit dialog open and record two StartApp showings.
		Key();
		Assert.True(Drawn("quitR"));
		Assert.False(Drawn("restartR"));
		Key();
		Key();
		Assert.Equal(2, Count("ad shown: StartApp"));
		Click("noR");
		Assert.False(Drawn("quitR"));
		// Exit and then Yes each record a quit, hence two.
		Click("exitR");
		Key();
		Click("yesButtonR");
		Assert.Equal(2, Count("quit"));
	}

	[Fact]
	public void LevelCompletedOffersNextOnlyAfterMissionsOneToFive()
	{
		// With "loadedLevel" at 5, Next loads Mission6. At 6 Next is not drawn and Restart reloads
		// Mission6.
		PlayerPrefs.SetInt("loadedLevel", 5);
		Load(8);
		Assert.Contains(Engine.drawn, d => d.text == "Mission  Successfully Completed!");
		Click("nextLevelR");
		Assert.Equal("Mission6", Scene);

		PlayerPrefs.SetInt("loadedLevel", 6);
		Load(8);
		Assert.False(Drawn("nextLevelR"));
		Click("restartR");
		Assert.Equal("Mission6", Scene);
		Load(8);
		Click("mainMenuR");
		Assert.Equal("Level0", Scene);

		Load(8);
		Key();
		Assert.True(Drawn("quitR"));
		Assert.False(Drawn("restartR"));
		Key();
		Assert.False(Drawn("quitR"));
		Key();
		Click("noR");
		Assert.True(Drawn("restartR"));
		Click("exitR");
		Key();
		Click("yesButtonR");
		Assert.Equal(2, Count("quit"));
	}

	[Fact]
	public void GameOverOverlayFreezesTimeAndRestartsOrExits()
	{
		// Scene 2 is rebuilt as a single object carrying Gameover. Nothing is drawn until isOver
		// is set.
		Build(2, () => Scenes.Make("Overlay", "Untagged", new Vector3(0, 0, 0), typeof(Gameover)));
		Assert.False(Drawn("gOver_backR"));
		Gameover.isOver = true;
		Engine.Frame();
		Assert.Equal(0, Time.timeScale);
		Assert.Contains(Engine.drawn, d => d.text == "Game Over");
		Click("restartR");
		Assert.Equal(1, Time.timeScale);
		// Restart restores time, clears isOver and loads Mission2 again, after Build's own load.
		Assert.Equal(2, Count("load Mission2"));
		Assert.False(Gameover.isOver);

		Gameover.isOver = true;
		Engine.Frame();
		Click("MainMenuR");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Level0", Scene);
	}
}
