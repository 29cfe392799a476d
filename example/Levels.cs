/*
 * Builds each test level from GameObjects and registers the builders with Engine.Levels by scene
 * name. Every object comes from Make, which places, scales and tags it and adds its components one
 * at a time. Each AddComponent sends Awake at once, so fields set later through Set or by direct
 * assignment are in place only for messages after Awake. Trigger and Prefab both build on Make;
 * Prefab takes its object back out of Engine.Scene so that it can serve as a template.
 */
using System;
using System.Reflection;
using UnityEngine;

// The levels that Unity's scenes would hold, built from the game's scripts with the fields a scene would set.
// Art and sound are blank placeholders. Walking right in the upper world reaches each mechanism in turn.
public static class Levels
{
	public static void Register ()
	{
		// Program loads "OMGTEST" first, so this menu is the opening level.
		Engine.Levels ["OMGTEST"] = Menu;
		Engine.Levels ["TestBed"] = TestBed;
		// Credits needs no extra fields, so it is built inline as a single object.
		Engine.Levels ["Credits"] = () => Make ("Credits", "Untagged", 0, 0, 1, 1, typeof (Credits));
	}

	static void Menu ()
	{
		Make ("Main Camera", "MainCamera", 0, 0, 1, 1, typeof (Camera), typeof (CameraRotation));
		GameObject menu = Make ("Menu", "Untagged", 0, 0, 1, 1, typeof (MainMenu), typeof (Options_Main_Menu));
		// A named texture matters because GUI.DrawTexture records image.name, so "Logo" appears in
		// the drawn texts.
		menu.GetComponent<MainMenu> ().LOGO = new Texture2D { name = "Logo" };
		menu.GetComponent<MainMenu> ().guiSkin = new GUISkin ();
		menu.GetComponent<Options_Main_Menu> ().guiSkin = new GUISkin ();
		menu.GetComponent<Options_Main_Menu> ().enabled = false;
	}

	static void TestBed ()
	{
		// The AudioSource here is what camera.audio returns when Program reports the playing clip.
		GameObject camera = Make ("Main Camera", "MainCamera", 0, 0, 1, 1, typeof (Camera), typeof (AudioSource), typeof (CameraController), typeof (CameraRotation), typeof (PauseMenu));
		// The clips are named so that the report can print which one is playing.
		Set (camera.GetComponent<CameraController> (), "m_audios", new[] { new AudioClip { name = "Upper" }, new AudioClip { name = "Lower" } });
		camera.GetComponent<PauseMenu> ().guiSkin = new GUISkin ();
		Make ("Background", "Untagged", 0, 0, 60, 20, typeof (BackgroundController));
		// Each ground strip is 0.5 thick and meets the other at y 0: Ground spans 0 to 0.5 and
		// Ground2 spans -0.5 to 0. At width 50 around x 20 they cover x -5 to 45, which holds
		// every mechanism up to TheEnd at 40.
		Make ("Ground", "Untagged", 20, 0.25f, 50, 0.5f, typeof (Collider2D));
		Make ("Ground2", "Untagged", 20, -0.25f, 50, 0.5f, typeof (Collider2D));
		// With height 1.5 at y 1.3, Player spans 0.55 to 2.05 and stands above Ground. Player2 at
		// y -1.3 is its mirror below Ground2, and its gravity of -1 makes it fall upward.
		Player ("Player", 1.3f, 0, 1);
		Player ("Player2", -1.3f, 1, -1);

		Set (Make ("Block", "Movable", 3, 1, 1, 1, typeof (Rigidbody2D), typeof (Collider2D), typeof (BlockController)).GetComponent<BlockController> (), "m_clone", Prefab ("Block2", "Untagged"));
		// The value 1 matches the m_doorIndex of the door built next. The plate spans y 0.5 to
		// 0.7, so it rests on top of Ground.
		Set (Trigger ("Plate", "Untagged", 6, 0.6f, 1, 0.2f, typeof (PressurePlateController)), "m_doorToDestroy", 1);
		GameObject door = Make ("Door", "Door", 8, 1.5f, 0.5f, 2, typeof (DoorController), typeof (BlockController));
		door.GetComponent<DoorController> ().m_doorIndex = 1;
		Set (door.GetComponent<BlockController> (), "m_clone", Prefab ("Door2", "Door", typeof (DoorController)));
		Set (door.GetComponent<BlockController> (), "m_giveDoorIndex", true);
		((StopTrigger)Trigger ("StopTrigger", "StopTrigger", 10, -1.3f, 1, 2, typeof (StopTrigger))).m_triggerIndex = 1;

		Trigger ("Friend", "Untagged", 12, 1.3f, 1, 2, typeof (TriggerFriend));
		GameObject spark = Prefab ("Spark", "Untagged", typeof (KillOverTime));
		Set (spark.GetComponent<KillOverTime> (), "m_time", 2f);
		Set (Trigger ("CreateObject", "Untagged", 14, 1.3f, 1, 2, typeof (CreateObjectTrigger)), "m_objectToCreate", spark);

		// Each weight stands one unit left of its counter: i = 0 puts the weight at 17 and the
		// counter at 18, and i = 2 puts them at 21 and 22.
		for (int i = 0; i < 3; i++) {
			Make ("Weight" + i, "Movable", 17 + 2 * i, 1, 1, 1, typeof (Rigidbody2D), typeof (Collider2D));
			Trigger ("Counter" + i, "WeightTrigger", 18 + 2 * i, 0.6f, 1, 0.2f, typeof (PressureCounterTrigger));
		}
		// Make returns a GameObject, so GetComponent is needed to hand the ElevatorScript itself
		// to the lever.
		Set (Trigger ("Lever", "Untagged", 24, 1.3f, 1, 2, typeof (ControlLever)), "m_control", Make ("Elevator", "Untagged", 26, 0.5f, 2, 0.5f, typeof (ElevatorScript)).GetComponent<ElevatorScript> ());

		Set (Trigger ("Statue", "Untagged", 30, 1.3f, 1, 2, typeof (TriggerScript)), "m_drop", true);
		// At y -6 the head starts well below the lower world, whose floor Ground2 ends at -0.5.
		Set (Make ("Head", "StatueDrop", 31, -6, 1, 1, typeof (HeadDrop)).GetComponent<HeadDrop> (), "m_explosionGameObject", Prefab ("Explosion", "Untagged"));
		TriggerTurn turn = (TriggerTurn)Trigger ("Turn", "Untagged", 32, -1.3f, 1, 2, typeof (TriggerTurn));
		turn.m_canMove = true;
		Set (turn, "m_teleportPlayer", true);
		// This object has no components; it only marks a place that scripts can find by its tag.
		Make ("PlayerWait", "PlayerWait", 36, 1.3f, 1, 1);
		Trigger ("TheEnd", "Untagged", 40, 1.3f, 1, 2, typeof (THEEND));
	}

	static void Player (string name, float y, int index, float gravity)
	{
		// The tag equals the name, so the two players can be told apart as "Player" and "Player2".
		GameObject player = Make (name, name, 0, y, 1, 1.5f, typeof (PlayerController), typeof (Rigidbody2D), typeof (Animator), typeof (Collider2D));
		Set (player.GetComponent<PlayerController> (), "m_playerIndex", index);
		player.GetComponent<PlayerController> ().m_whiteBox = new Texture2D { name = "WhiteBox" };
		player.GetComponent<Rigidbody2D> ().gravityScale = gravity;
	}

	/// <summary>
	/// Components are added in the order listed, and each gets Awake before the next exists. A
	/// script whose Awake looks for a component listed after it therefore finds none.
	/// </summary>
	public static GameObject Make (string name, string tag, float x, float y, float width, float height, params Type[] components)
	{
		GameObject g = new GameObject (name);
		g.tag = tag;
		g.transform.position = new Vector3 (x, y, 0);
		g.transform.localScale = new Vector3 (width, height, 1);
		foreach (Type type in components)
			g.AddComponent (type);
		return g;
	}

	// A trigger box with its script, which is returned.
	static Component Trigger (string name, string tag, float x, float y, float width, float height, Type script)
	{
		// The collider is added and marked as a trigger before the script, so the script's Awake
		// already sees a trigger box. The script is returned so callers can cast it or Set its
		// fields.
		GameObject g = Make (name, tag, x, y, width, height, typeof (Collider2D));
		g.GetComponent<Collider2D> ().isTrigger = true;
		return g.AddComponent (script);
	}

	// An object kept out of the scene, to be copied by Instantiate.
	static GameObject Prefab (string name, string tag, params Type[] components)
	{
		GameObject g = Make (name, tag, 0, 0, 1, 1, components);
		// The GameObject constructor has already added the object to Engine.Scene, so removing it
		// keeps it out of play. Its components have still received Awake.
		Engine.Scene.Remove (g);
		return g;
	}

	// Sets a field as Unity's scene loader does, private [SerializeField] ones too.
	public static void Set (Component target, string field, object value)
	{
		// GetField returns null for an unknown name, which makes SetValue throw; a value of the
		// wrong type throws as well. Private fields declared on a base class are not found with
		// these flags.
		target.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue (target, value);
	}
}
