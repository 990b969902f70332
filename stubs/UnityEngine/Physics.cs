// Stand-in for the Unity engine, which is not here: 2D colliders as boxes round their objects'
// positions, and bodies that fall under gravity. Contacts are delivered by the host program.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Physics2D
	{
		// A point query, as src/ casts it with Vector2.zero: the first collider containing the point.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			foreach (Collider2D collider in Colliders())
				if (collider.Distance(origin) == 0)
					return new RaycastHit2D { collider = collider };
			return new RaycastHit2D();
		}

		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius)
		{
			return Colliders().FindAll(c => c.Distance(point) <= radius).ToArray();
		}

		static List<Collider2D> Colliders()
		{
			List<Collider2D> colliders = new List<Collider2D>();
			foreach (GameObject o in Engine.objects)
				if (o.activeInHierarchy && o.GetComponent<Collider2D>() != null)
					colliders.Add(o.GetComponent<Collider2D>());
			return colliders;
		}
	}

	public class Collider2D : Component
	{
		public Vector2 size = new Vector2(1, 1);

		internal float Distance(Vector2 point)
		{
			Vector3 centre = transform.position;
			float dx = Math.Max(Math.Abs(point.x - centre.x) - size.x / 2, 0);
			float dy = Math.Max(Math.Abs(point.y - centre.y) - size.y / 2, 0);
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		internal void Fall(float seconds)
		{
			velocity.y -= 9.81f * seconds;
			transform.position += (Vector3)(velocity * seconds);
		}
	}
}
