using UnityEngine;
using Xunit;

public class WorldTests
{
	[Fact]
	public void TheWorldTurnsAndTheMusicFollows ()
	{
		Game.Load ("TestBed");
		AudioSource audio = Game.Get<AudioSource> ("Main Camera");
		CameraRotation.currentRotation.CameraRot ();
		Assert.False (CameraRotation.WhichCam);
		Assert.Equal ("Lower", audio.clip.name);
		Game.Step (600);
		Assert.Equal (1, System.Math.Abs (Camera.main.transform.rotation.z), 3);
		CameraRotation.currentRotation.CameraRot ();
		Assert.Equal ("Upper", audio.clip.name);
		Game.Step (600);
		Assert.Equal (0, Camera.main.transform.rotation.z, 3);
	}

	[Fact]
	public void TheCameraFollowsAndZoomsOnTheActivePlayer ()
	{
		Game.Load ("TestBed");
		Assert.True (Game.Get<AudioSource> ("Main Camera").isPlaying);
		Assert.Equal ("Upper", Game.Get<AudioSource> ("Main Camera").clip.name);
		Game.Put ("Player", 5, 2);
		Game.Step (1);
		Assert.Equal (5, Game.X ("Main Camera"));
		Assert.Equal (6, Camera.main.orthographicSize);
		CameraRotation.WhichCam = false;
		Game.Put ("Player2", 7, -3);
		Game.Step (1);
		Assert.Equal (7, Game.X ("Main Camera"));
		Assert.Equal (7, Camera.main.orthographicSize);
	}

	[Fact]
	public void TheBackgroundFollowsTheCameraByItsAmount ()
	{
		Game.Load ("TestBed");
		Game.Put ("Player", 9, 1.3f);
		Game.Step (1);
		Assert.Equal (3, Game.X ("Background"), 3);
	}
}
