using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MissionListOpensAndUnlocksOneByOne()
	{
		Click("missionR");
		Assert.True(Drawn("m2LockR"));
		Click("m2R");
		Assert.Equal("Level0", Scene);
		Click("crossButtonRect");
		Assert.False(Find<Level0>().isShowScreenImage);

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
