/*
 * Drives the main menu, scene 0, which the Play base loads with fresh PlayerPrefs, through clicks
 * and Escape presses. It then checks saved PlayerPrefs, which rects are drawn, the loaded scene
 * and the recorded engine events. Missions therefore start locked except for what a test unlocks
 * itself.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void SoundButtonsSaveSoundAndMuteTheMenu()
	{
		// The sound button stores 1 under "Sound" and mutes the menu's AudioSource. It is then
		// drawn at "sounds1R", which stores 0 and unmutes.
		Click("soundsR");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.True(Find<AudioSource>().mute);
		Assert.True(Drawn("sounds1R"));
		Click("sounds1R");
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.False(Find<AudioSource>().mute);
	}

	[Fact]
	public void PlayLoadsMissionOne()
	{
		Click("playButtonR");
		Assert.Equal("Mission1", Scene);
	}

	[Fact]
	public void MoreGamesOpensTheStore()
	{
		Click("moreGamesR");
		Assert.Contains("url https://play.google.com/store/apps/developer?id=Example+Studio", Engine.events);
	}

	[Fact]
	public void EscapeTogglesTheQuitDialogWithAnInterstitial()
	{
		// The first Escape swaps the menu for the quit dialog and shows one interstitial.
		Key();
		Assert.True(Drawn("quitR"));
		Assert.False(Drawn("playButtonR"));
		Assert.Equal(1, Count("ad shown: interstitial menu-interstitial"));
		Click("noR");
		Assert.True(Drawn("playButtonR"));
		// Two more presses open and shut the dialog, leaving it hidden; the next press reopens it
		// for Yes.
		Key();
		Key();
		Assert.False(Drawn("quitR"));
		Key();
		Click("yesButtonR");
		Assert.Contains("quit", Engine.events);
	}

	[Fact]
	public void AdsLoadShowAndHide()
	{
		Engine.Frame();
		Assert.Equal(2, Count("ad shown: banner menu-banner"));
		AdmobAdds.Load_Interstitial();
		Assert.Equal(1, Count("ad shown: interstitial menu-interstitial"));
		// With MainMenu_Banner cleared and the banner hidden, a frame adds no showing, so the
		// count stays at 2.
		Find<AdmobAdds>().MainMenu_Banner = false;
		AdmobAdds.Hide_Banner();
		Engine.Frame();
		Assert.Equal(2, Count("ad shown: banner menu-banner"));
		Assert.Contains("ad hidden: banner menu-banner", Engine.events);
		// Setting GameOver_Interstitial shows the interstitial again within two frames. A later
		// Hide and Load add no showing.
		Find<AdmobAdds>().GameOver_Interstitial = true;
		Engine.Frame();
		Engine.Frame();
		Assert.Equal(2, Count("ad shown: interstitial menu-interstitial"));
		AdmobAdds.Hide_Interstitial();
		AdmobAdds.Load_Interstitial();
		Assert.Equal(2, Count("ad shown: interstitial menu-interstitial"));
	}

	[Fact]
	public void MissionListOpensAndUnlocksOneByOne()
	{
		// Without "M1", mission 2 is locked and clicking it leaves Level0 loaded. The cross then
		// clears isShowScreenImage.
		Click("missionR");
		Assert.True(Drawn("m2LockR"));
		Click("m2R");
		Assert.Equal("Level0", Scene);
		Click("crossButtonRect");
		Assert.False(Find<Level0>().isShowScreenImage);

		// Setting "M1" to 1 unlocks mission 2 only, once the menu is reloaded.
		PlayerPrefs.SetInt("M1", 1);
		Load(0);
		Click("missionR");
		Assert.False(Drawn("m2LockR"));
		Assert.True(Drawn("m3LockR"));
		Click("m2R");
		Assert.Equal("Mission2", Scene);
		Load(0);
		Click("missionR");
		Click("m1R");
		Assert.Equal("Mission1", Scene);
	}
}
