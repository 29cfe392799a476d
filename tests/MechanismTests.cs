using UnityEngine;
using Xunit;

public class MechanismTests
{
	[Fact]
	public void ABlockHasAMirroredCopyThatHandsOnTheDoorIndex ()
	{
		Game.Load ("TestBed");
		Game.Put ("Block", 5, 2);
		Game.Step (1);
		Assert.Equal (-2, Game.Find ("Block2(Clone)").transform.position.y);
		Assert.Equal (5, Game.X ("Block2(Clone)"));
		Assert.Equal (1, Game.Get<DoorController> ("Door2(Clone)").m_doorIndex);
	}

	[Fact]
	public void AMovableOnThePlateOpensTheDoorsAndFreesTheStopTriggerOfItsIndex ()
	{
		Game.Load ("TestBed");
		Game.Put ("Player", 6, 1.3f);
		Game.Step (2);
		Levels.Set (Game.Get<PressurePlateController> ("Plate"), "m_doorToDestroy", 2);
		Game.Put ("Block", 6, 1);
		Game.Step (2);
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("Door").Length);
		Assert.False (Game.Get<StopTrigger> ("StopTrigger").m_canMove);

		Levels.Set (Game.Get<PressurePlateController> ("Plate"), "m_doorToDestroy", 1);
		Game.Put ("Block", 3, 1);
		Game.Step (1);
		Game.Put ("Block", 6, 1);
		Game.Step (1);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Door"));
		Assert.True (Game.Get<StopTrigger> ("StopTrigger").m_canMove);
	}

	[Fact]
	public void AStopTriggerHoldsThePartner ()
	{
		Game.Load ("TestBed");
		Game.Put ("Player", 10, 1.3f);
		Game.Put ("Player2", 10, -1.3f);
		Game.Step (1);
		Assert.False (Game.Get<PlayerController> ("Player2").m_moveToPlayer);
		Game.Step (60, 1);
		Assert.Equal (10, Game.X ("Player2"));
	}

	[Fact]
	public void ATurnTriggerTeleportsTurnsTheWorldAndGoes ()
	{
		Game.Load ("TestBed");
		Game.Get<PlayerController> ("Player2").m_moveToPlayer = false;
		Game.Put ("Player2", 32, -1.3f);
		Game.Step (1);
		Assert.Equal (36, Game.X ("Player"));
		Assert.True (Game.Get<PlayerController> ("Player2").m_moveToPlayer);
		Assert.False (CameraRotation.WhichCam);
		Assert.Null (Game.Find ("Turn"));
	}

	[Fact]
	public void TheStatueTriggerRaisesTheHeadWhichExplodesOnce ()
	{
		Game.Load ("TestBed");
		Game.Put ("Player", 30, 1.3f);
		Game.Step (1);
		Assert.False (CameraRotation.WhichCam);
		Assert.Null (Game.Find ("Statue"));
		Game.Step (60);
		Assert.Equal (-2, Game.Find ("Head").transform.position.y);
		Assert.Single (Engine.Scene, g => g.name == "Explosion(Clone)");
	}

	[Fact]
	public void TheFriendTriggerLetsThePlayerFollow ()
	{
		Game.Load ("TestBed");
		Game.Get<PlayerController> ("Player").m_moveToPlayer = false;
		Game.Put ("Player", 12, 1.3f);
		Game.Step (1);
		Assert.True (Game.Get<PlayerController> ("Player").m_moveToPlayer);
	}

	[Fact]
	public void APlayerInTheCreateTriggerMakesItsObjectAndOthersDoNot ()
	{
		Game.Load ("TestBed");
		Game.Put ("Weight0", 14, 1.3f);
		Game.Step (1);
		Assert.NotNull (Game.Find ("CreateObject"));
		Game.Put ("Player", 14, 1.3f);
		Game.Step (1);
		Assert.Null (Game.Find ("CreateObject"));
		Assert.Equal (14, Game.X ("Spark(Clone)"));
	}

	[Fact]
	public void TheCreatedObjectIsRemovedAfterItsTime ()
	{
		Game.Load ("TestBed");
		Game.Put ("Player", 14, 1.3f);
		Game.Step (110);
		Assert.NotNull (Game.Find ("Spark(Clone)"));
		Game.Step (20);
		Assert.Null (Game.Find ("Spark(Clone)"));
	}

	[Fact]
	public void ThreeWeightedCountersRaiseTheElevator ()
	{
		Game.Load ("TestBed");
		Game.Put ("Weight0", 18, 1);
		Game.Put ("Weight1", 20, 1);
		Game.Step (60);
		Assert.Equal (0.5f, Game.Find ("Elevator").transform.position.y);
		Game.Put ("Weight1", 30, 1);
		Game.Step (1);
		Assert.False (Game.Get<PressureCounterTrigger> ("Counter1").m_weighted);
		Game.Put ("Weight1", 20, 1);
		Game.Put ("Weight2", 22, 1);
		Game.Step (60);
		Assert.True (Game.Find ("Elevator").transform.position.y > 5);
	}

	[Fact]
	public void TheLeverStartsAndStopsTheElevatorFromItsArea ()
	{
		Game.Load ("TestBed");
		Game.Put ("Player", 24, 1.3f);
		Game.Step (2);
		Game.Step (30, keys: KeyCode.Space);
		float y = Game.Find ("Elevator").transform.position.y;
		Assert.True (y > 0.5f);
		Game.Step (1, keys: KeyCode.Space);
		y = Game.Find ("Elevator").transform.position.y;
		Game.Put ("Player", 0, 1.3f);
		Game.Step (2);
		Game.Step (30, keys: KeyCode.Space);
		Assert.Equal (y, Game.Find ("Elevator").transform.position.y);
	}
}
