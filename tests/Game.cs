using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Loads the example's levels and steps frames as the game's start does.
static class Game
{
	public static void Load (string level)
	{
		Levels.Register ();
		Time.timeScale = 1;
		Engine.Quit = false;
		Engine.Load (level);
		Step (1);
	}

	public static void Step (int frames, float horizontal = 0, float vertical = 0, params KeyCode[] keys)
	{
		Engine.Hold (new Dictionary<string, float> { ["Horizontal"] = horizontal, ["Vertical"] = vertical }, keys);
		for (int i = 0; i < frames; i++)
			Engine.Step ();
		Engine.Hold (new Dictionary<string, float> ());
	}

	public static void Click (string text)
	{
		Engine.Click = text;
		Step (1);
		Engine.Click = null;
	}

	public static GameObject Find (string name)
	{
		return Engine.Scene.Find (g => g.name == name);
	}

	public static T Get<T> (string name) where T : Component
	{
		return Find (name).GetComponent<T> ();
	}

	public static void Put (string name, float x, float y)
	{
		Find (name).transform.position = new Vector3 (x, y, 0);
	}

	public static float X (string name)
	{
		return Find (name).transform.position.x;
	}

	public static int Animation (string name)
	{
		return Get<Animator> (name).GetInteger ("Animation");
	}
}
