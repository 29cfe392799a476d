using UnityEngine;
using Xunit;

public class PlayerTests
{
	[Fact]
	public void ThePlayerWalksRunsAndFacesTheWayItWalks ()
	{
		Game.Load ("TestBed");
		Game.Step (60, 1);
		Assert.Equal (1, Game.X ("Player"), 2);
		Assert.Equal (1, Game.Animation ("Player"));
		Game.Step (60, -1, 0, KeyCode.LeftShift);
		Assert.Equal (-2, Game.X ("Player"), 2);
		Assert.Equal (-1, Game.Find ("Player").transform.localScale.x);

		CameraRotation.currentRotation.CameraRot ();
		float x = Game.X ("Player2");
		Game.Step (60, 1);
		Assert.Equal (x - 1, Game.X ("Player2"), 2);
	}

	[Fact]
	public void AJumpPushesOnceAfterHalfTheCooldownAndOnlyFromTheGround ()
	{
		Game.Load ("TestBed");
		Game.Step (1, 1, 1);
		Assert.Equal (2, Game.Animation ("Player"));
		Game.Step (28, 0, 1);
		Assert.Equal (0, Game.Get<Rigidbody2D> ("Player").velocity.y);
		Game.Step (60, 0, 1);
		Assert.Equal (10, Game.Get<Rigidbody2D> ("Player").velocity.y);

		CameraRotation.WhichCam = false;
		Game.Step (40, 0, 1);
		Assert.Equal (-10, Game.Get<Rigidbody2D> ("Player2").velocity.y);

		CameraRotation.WhichCam = true;
		Game.Put ("Player", 0, 5);
		Game.Step (100, 0, 1);
		Assert.Equal (3, Game.Animation ("Player"));
		Assert.Equal (10, Game.Get<Rigidbody2D> ("Player").velocity.y);
	}

	[Fact]
	public void SpacePullsTheMovableAhead ()
	{
		Game.Load ("TestBed");
		Game.Put ("Player", 2, 1.3f);
		Game.Step (1);
		Game.Step (30, -1, 0, KeyCode.Space);
		Assert.Equal (5, Game.Animation ("Player"));
		Assert.Equal (1.5f, Game.X ("Player"), 2);
		Assert.Equal (2.5f, Game.X ("Block"), 1);
	}

	[Fact]
	public void TheInactivePlayerFollowsMirroredAndCopiesTheActiveOne ()
	{
		Game.Load ("TestBed");
		Game.Step (90, -1);
		Assert.Equal (Game.X ("Player"), Game.X ("Player2"), 0.1);
		Assert.Equal (-1.3f, Game.Find ("Player2").transform.position.y, 2);
		Assert.Equal (1, Game.Animation ("Player2"));
		Assert.Equal (1, Game.Find ("Player2").transform.localScale.x);
		Assert.Equal (0, Game.Get<Rigidbody2D> ("Player2").gravityScale);

		Game.Get<PlayerController> ("Player2").m_moveToPlayer = false;
		float x = Game.X ("Player2");
		Game.Step (60, 1);
		Assert.Equal (x, Game.X ("Player2"));
		Assert.Equal (0, Game.Animation ("Player2"));
	}

	[Fact]
	public void ReachingTheEndFadesToTheCredits ()
	{
		Game.Load ("TestBed");
		Game.Put ("Player", 40, 1.3f);
		Game.Step (1);
		Assert.True (Game.Get<PlayerController> ("Player").m_whiteDraw);
		Assert.Contains ("WhiteBox", Engine.Drawn);
		Game.Step (50);
		Assert.Equal ("TestBed", Engine.Level);
		Game.Step (20);
		Assert.Equal ("Credits", Engine.Level);
	}

	[Fact]
	public void TheCloneFollowsThePlayerThenActsAloneAfterTheTurn ()
	{
		Engine.Levels ["Clone"] = () => {
			Levels.Make ("Ground", "Untagged", 0, 0.25f, 40, 0.5f, typeof (Collider2D));
			Levels.Make ("Ground2", "Untagged", 0, -2.05f, 40, 0.5f, typeof (Collider2D));
			Levels.Make ("Player", "Player", 0, 1.3f, 1, 1.5f, typeof (PlayerController), typeof (Rigidbody2D), typeof (Animator), typeof (Collider2D)).GetComponent<PlayerController> ().m_moveToPlayer = false;
			Levels.Make ("Clone", "Player2", 0, -1.3f, 1, 1, typeof (PlayerCloneController), typeof (Rigidbody2D), typeof (Animator), typeof (Collider2D));
			Levels.Make ("Box", "Movable", 8, -1.3f, 1, 1, typeof (Collider2D));
		};
		CameraRotation.WhichCam = true;
		Game.Load ("Clone");
		Game.Step (60, 1);
		Assert.Equal (Game.X ("Player"), Game.X ("Clone"), 0.1);
		Assert.Equal (1, Game.Animation ("Clone"));

		CameraRotation.WhichCam = false;
		Game.Step (60, 1, 0, KeyCode.LeftShift);
		Assert.Equal (4, Game.X ("Clone"), 1);
		Assert.Equal (1, Game.Animation ("Clone"));
		Game.Step (40, 0, 1);
		Assert.Equal (-10, Game.Get<Rigidbody2D> ("Clone").velocity.y);
		Game.Step (60);
		Game.Step (60, 1, 0, KeyCode.Space, KeyCode.LeftShift);
		Assert.Equal (5, Game.Animation ("Clone"));
		Assert.Equal (Game.X ("Clone") + 1, Game.X ("Box"), 0.1);
	}
}
