using UnityEngine;
using Xunit;

public class MissionStartAnimationTests
{
	[Fact]
	public void IntroTakesOverTheSceneThenGivesItBack()
	{
		Program.BuildScene();
		Player.Run(1);
		Assert.Equal(new[] { "Intro Camera 1" }, Program.Shown<Camera>());
		Assert.Equal(new[] { "Intro" }, Program.Shown<Canvas>());
		Player.Run(9);
		Assert.Equal(new[] { "Main Camera" }, Program.Shown<Camera>());
		Assert.Equal(new[] { "HUD" }, Program.Shown<Canvas>());
	}

	[Fact]
	public void IntroCamerasCutAtCumulativeTimingsAndTheLastStaysOn()
	{
		Program.BuildScene();
		Player.Run(3.9f);
		Assert.Equal(new[] { "Intro Camera 1" }, Program.Shown<Camera>());
		Player.Run(4);
		Assert.Equal(new[] { "Intro Camera 2" }, Program.Shown<Camera>());
		// BuildScene clears the player, so this is a fresh scene at time zero, and ending at 2 s
		// comes before the 4 s cut.
		Program.BuildScene().AnimDuration = 2;
		Player.Run(5);
		Assert.Equal(new[] { "Main Camera" }, Program.Shown<Camera>());
	}

	[Fact]
	public void ObjectivesAreTypedOneAfterAnother()
	{
		MissionStartAnimation intro = Program.BuildScene();
		// Characters arrive every 0.05 s, at 0.05 and 0.10, so there are two by 0.12 s.
		Player.Run(0.12f);
		Assert.Equal("Re", intro.HelpLabel.text);
		Player.Run(3.5f);
		Assert.Equal("Reach the bridge", intro.HelpLabel.text);
		Player.Run(8);
		Assert.Equal("Hold it until dawn", intro.HelpLabel.text);
	}
}
