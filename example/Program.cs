/*
 * Runs the game from text. Main registers the levels, loads "OMGTEST", then reads one input line
 * at a time until the input ends or Engine.Quit is set. Before each line it takes a snapshot of
 * every scene object's position. Play then sets Engine.Click, Engine.Slider or the held input,
 * steps the frames and clears that input again. Report compares the scene with the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// The game's start: does the host's part that Unity would. It loads "OMGTEST" and plays standard input, a step a line:
// "click <text>" presses that GUI button for a frame, "slider <value>" moves the slider for a frame, otherwise
// an optional frame count, then axes (Horizontal=1) and keys (Space, LeftShift, Escape) held for those frames.
class Program
{
	static void Main ()
	{
		Levels.Register ();
		Engine.Load ("OMGTEST");
		string line;
		while (!Engine.Quit && (line = Console.ReadLine ()) != null) {
			// Vector3 is a struct, so the snapshot keeps the positions as they were before this
			// line's frames run.
			Dictionary<GameObject, Vector3> before = Engine.Scene.ToDictionary (g => g, g => g.transform.position);
			if (Play (line.Trim ()))
				Report (before);
			else
				Console.WriteLine ("can't read: " + line);
		}
	}

	static bool Play (string line)
	{
		int frames = 1;
		Dictionary<string, float> axes = new Dictionary<string, float> ();
		List<KeyCode> keys = new List<KeyCode> ();
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// "click Options" sets Click to "Options". Because frames stays 1, a click or slider line
		// always lasts exactly one frame.
		if (line.StartsWith ("click "))
			Engine.Click = line.Substring (6).Trim ();
		else if (line.StartsWith ("slider ") && float.TryParse (line.Substring (7), out float slider))
			Engine.Slider = slider;
		else
			for (int i = 0; i < words.Length; i++) {
				string[] axis = words [i].Split ('=');
				// Only the first word can be a frame count: "3 Horizontal=1 Space" holds the axis
				// and the key for 3 frames. An empty line steps one frame with nothing held.
				if (i == 0 && int.TryParse (words [i], out int count))
					frames = count;
				else if (axis.Length == 2 && float.TryParse (axis [1], out float value))
					axes [axis [0]] = value;
				else if (Enum.TryParse (words [i], out KeyCode key) && Enum.IsDefined (key))
					keys.Add (key);
				else
					return false;
			}
		Engine.Hold (axes, keys.ToArray ());
		// Stepping stops early once a frame sets Quit.
		for (int i = 0; i < frames && !Engine.Quit; i++)
			Engine.Step ();
		// Clearing all input here keeps a click or held key from carrying into the next line.
		Engine.Click = null;
		Engine.Slider = null;
		Engine.Hold (new Dictionary<string, float> ());
		return true;
	}

	static void Report (Dictionary<GameObject, Vector3> before)
	{
		Console.WriteLine ("{0}  time scale {1}  WhichCam {2}  volume {3}{4}", Engine.Level, Time.timeScale, CameraRotation.WhichCam, AudioListener.volume, Engine.Quit ? "  quit" : "");
		Camera camera = Camera.main;
		if (camera) {
			Quaternion q = camera.transform.rotation;
			string clip = camera.audio && camera.audio.isPlaying ? camera.audio.clip.name : "-";
			// The angle is 2·atan2(z, w) in degrees, brought into 0 to 360. For example, q = (0,
			// 0, -0.707, 0.707) gives -90, which is reported as 270.
			Console.WriteLine ("camera x {0}  angle {1:0}  size {2:0.##}  clip {3}", Math.Round (camera.transform.position.x, 2), (360 + 360 * Math.Atan2 (q.z, q.w) / Math.PI) % 360, camera.orthographicSize, clip);
		}
		Console.WriteLine ("gui: " + string.Join (" | ", Engine.Drawn.Where (text => text.Trim () != "")));
		foreach (GameObject g in before.Keys.Where (g => !Engine.Scene.Contains (g)))
			Console.WriteLine ("  removed " + g.name);
		foreach (GameObject g in Engine.Scene) {
			Vector3 p = g.transform.position;
			string where = string.Format ("{0} ({1}, {2})", g.name, Math.Round (p.x, 2), Math.Round (p.y, 2));
			Animator animator = g.GetComponent<Animator> ();
			// Players are always printed with their animation and velocity. Other objects are
			// printed only if new or moved, so objects that stay put are silent.
			if (g.GetComponent<PlayerController> ())
				Console.WriteLine ("  {0}  Animation {1}  velocity ({2}, {3})", where, animator.GetInteger ("Animation"), g.GetComponent<Rigidbody2D> ().velocity.x, g.GetComponent<Rigidbody2D> ().velocity.y);
			else if (!before.ContainsKey (g))
				Console.WriteLine ("  new " + where);
			else if (!p.Equals (before [g]))
				Console.WriteLine ("  moved " + where);
		}
	}
}
