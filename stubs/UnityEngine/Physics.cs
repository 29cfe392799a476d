// Stand-in for Unity's engine: box colliders for triggers and raycasts. No physics engine: nothing moves by itself.
using System;

namespace UnityEngine
{
	// A box: the position ± |localScale| / 2.
	public class Collider2D : Behaviour
	{
		public bool isTrigger;

		internal bool Overlaps (Collider2D other)
		{
			Vector3 a = transform.position, b = other.transform.position, sa = transform.localScale, sb = other.transform.localScale;
			return Math.Abs (a.x - b.x) * 2 < Math.Abs (sa.x) + Math.Abs (sb.x) && Math.Abs (a.y - b.y) * 2 < Math.Abs (sa.y) + Math.Abs (sb.y);
		}
	}

	// Forces add to the velocity, which nothing integrates.
	public class Rigidbody2D : Component
	{
		public float gravityScale = 1;
		public Vector2 velocity;

		public void AddForce (Vector2 force)
		{
			velocity = new Vector2 (velocity.x + force.x, velocity.y + force.y);
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		// The nearest box that the segment meets; a box it starts inside counts.
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction, float distance)
		{
			RaycastHit2D hit = new RaycastHit2D ();
			float length = (float)Math.Sqrt (direction.x * direction.x + direction.y * direction.y);
			float nearest = float.MaxValue;
			foreach (Collider2D c in Engine.Colliders ()) {
				float enter = 0, exit = distance;
				Vector3 p = c.transform.position, s = c.transform.localScale;
				if (Slab (origin.x, direction.x / length, p.x, s.x, ref enter, ref exit) && Slab (origin.y, direction.y / length, p.y, s.y, ref enter, ref exit) && enter < nearest) {
					nearest = enter;
					hit.collider = c;
				}
			}
			return hit;
		}

		static bool Slab (float origin, float direction, float centre, float size, ref float enter, ref float exit)
		{
			float half = Math.Abs (size) / 2;
			if (direction == 0)
				return Math.Abs (origin - centre) <= half;
			float t1 = (centre - half - origin) / direction, t2 = (centre + half - origin) / direction;
			enter = Math.Max (enter, Math.Min (t1, t2));
			exit = Math.Min (exit, Math.Max (t1, t2));
			return enter <= exit;
		}
	}
}
