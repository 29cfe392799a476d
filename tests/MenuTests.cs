using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuStartsOpensOptionsAndQuits ()
	{
		Game.Load ("OMGTEST");
		Assert.Contains ("Logo", Engine.Drawn);
		Assert.Contains ("Game Menu", Engine.Drawn);
		Game.Click ("Options");
		Assert.False (CameraRotation.WhichCam);
		Assert.False (Game.Get<MainMenu> ("Menu").enabled);
		Assert.True (Game.Get<Options_Main_Menu> ("Menu").enabled);
		Game.Load ("OMGTEST");
		Game.Click ("Start Game");
		Assert.Equal ("TestBed", Engine.Level);
		Game.Load ("OMGTEST");
		Game.Click ("Exit Game");
		Assert.True (Engine.Quit);
	}

	[Fact]
	public void OptionsSetTheVolumeAndGoBack ()
	{
		Game.Load ("OMGTEST");
		Game.Click ("Options");
		Assert.Equal (0.5f, AudioListener.volume);
		Engine.Slider = 3;
		Game.Step (1);
		Engine.Slider = null;
		Assert.Equal (0.3f, AudioListener.volume);
		Game.Click ("Back To Menu");
		Game.Step (1);
		Assert.True (CameraRotation.WhichCam);
		Assert.Contains ("Game Menu", Engine.Drawn);
		Assert.DoesNotContain ("Volume", Engine.Drawn);
	}

	[Fact]
	public void EscapePausesAndResumesAndTheButtonsWork ()
	{
		Game.Load ("TestBed");
		Game.Step (1, keys: KeyCode.Escape);
		Assert.Equal (0, Time.timeScale);
		Assert.False (Game.Get<PlayerController> ("Player").enabled);
		Assert.Equal (new[] { "Main Menu", "Restart Game", "Exit Game" }, Engine.Drawn);
		Game.Step (1, keys: KeyCode.Escape);
		Assert.Equal (1, Time.timeScale);
		Assert.True (Game.Get<PlayerController> ("Player").enabled);
		Assert.Empty (Engine.Drawn);

		Game.Step (1, keys: KeyCode.Escape);
		Game.Click ("Main Menu");
		Assert.Equal ("OMGTEST", Engine.Level);
		Assert.Equal (1, Time.timeScale);
		Game.Load ("TestBed");
		Game.Step (1, keys: KeyCode.Escape);
		Game.Click ("Restart Game");
		Assert.Equal ("TestBed", Engine.Level);
		Game.Step (1);
		Assert.Equal (1, Time.timeScale);
		Game.Step (1, keys: KeyCode.Escape);
		Game.Click ("Exit Game");
		Assert.True (Engine.Quit);
	}

	[Fact]
	public void CreditsShowAndReturnToTheMenuAfterTenSeconds ()
	{
		Game.Load ("Credits");
		Assert.StartsWith ("Game Credits", Engine.Drawn [0]);
		Game.Step (590);
		Assert.Equal ("Credits", Engine.Level);
		Game.Step (20);
		Assert.Equal ("OMGTEST", Engine.Level);
	}
}
