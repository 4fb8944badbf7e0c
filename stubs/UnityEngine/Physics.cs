// Stand-in for Unity 4's 2D physics: colliders as world-space shapes (position and scale, rotation ignored),
// point and circle queries, rigid bodies, and contacts that raise the scripts' trigger and collision messages.
// Not a physics engine: a solid contact only reflects the moving body's velocity.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public bool isTrigger { get; set; }
		public Vector2 offset { get; set; }

		internal Vector2 center
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return (Vector2)transform.position + new Vector2(offset.x * s.x, offset.y * s.y);
			}
		}

		internal Rigidbody2D body
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parentT)
				{
					Rigidbody2D b = t.gameObject.rigidbody2D;
					if (b != null) return b;
				}
				return null;
			}
		}

		internal virtual bool Contains(Vector2 p) { return false; }
		internal virtual bool Overlaps(Vector2 c, float r) { return false; }
		internal virtual bool Overlaps(Vector2 min, Vector2 max) { return false; }
		internal virtual void Box(out Vector2 min, out Vector2 max) { min = max = center; }

		internal bool Overlaps(Collider2D other)
		{
			if (other is CircleCollider2D circle) return Overlaps(circle.center, circle.worldRadius);
			if (other is BoxCollider2D) { other.Box(out Vector2 min, out Vector2 max); return Overlaps(min, max); }
			return !(this is EdgeCollider2D) && other.Overlaps(this);
		}

		internal const float Slop = 1E-05f;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = Vector2.one;

		internal override void Box(out Vector2 min, out Vector2 max)
		{
			Vector3 s = transform.lossyScale;
			Vector2 half = new Vector2(System.Math.Abs(size.x * s.x), System.Math.Abs(size.y * s.y)) / 2f;
			min = center - half;
			max = center + half;
		}

		internal override bool Contains(Vector2 p)
		{
			Box(out Vector2 min, out Vector2 max);
			return p.x >= min.x - Slop && p.x <= max.x + Slop && p.y >= min.y - Slop && p.y <= max.y + Slop;
		}

		internal override bool Overlaps(Vector2 c, float r)
		{
			Box(out Vector2 min, out Vector2 max);
			Vector2 nearest = new Vector2(Mathf.Clamp(c.x, min.x, max.x), Mathf.Clamp(c.y, min.y, max.y));
			return (nearest - c).magnitude <= r + Slop;
		}

		internal override bool Overlaps(Vector2 min, Vector2 max)
		{
			Box(out Vector2 a, out Vector2 b);
			return a.x <= max.x + Slop && min.x <= b.x + Slop && a.y <= max.y + Slop && min.y <= b.y + Slop;
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius { get; set; } = 0.5f;

		internal float worldRadius
		{
			get { Vector3 s = transform.lossyScale; return radius * System.Math.Max(System.Math.Abs(s.x), System.Math.Abs(s.y)); }
		}

		internal override void Box(out Vector2 min, out Vector2 max)
		{
			Vector2 r = new Vector2(worldRadius, worldRadius);
			min = center - r;
			max = center + r;
		}

		internal override bool Contains(Vector2 p) { return (p - center).magnitude <= worldRadius + Slop; }

		internal override bool Overlaps(Vector2 c, float r) { return (c - center).magnitude <= worldRadius + r + Slop; }

		internal override bool Overlaps(Vector2 min, Vector2 max)
		{
			Vector2 c = center;
			Vector2 nearest = new Vector2(Mathf.Clamp(c.x, min.x, max.x), Mathf.Clamp(c.y, min.y, max.y));
			return (nearest - c).magnitude <= worldRadius + Slop;
		}
	}

	/// <summary>A line through its points; a point never lies on it.</summary>
	public class EdgeCollider2D : Collider2D
	{
		public Vector2[] points { get; set; } = { new Vector2(-0.5f, 0), new Vector2(0.5f, 0) };

		IEnumerable<Vector2> World()
		{
			Vector3 s = transform.lossyScale;
			return points.Select(p => center + new Vector2(p.x * s.x, p.y * s.y));
		}

		IEnumerable<(Vector2, Vector2)> Segments()
		{
			Vector2[] w = World().ToArray();
			for (int i = 0; i + 1 < w.Length; i++) yield return (w[i], w[i + 1]);
		}

		internal override void Box(out Vector2 min, out Vector2 max)
		{
			Vector2[] w = World().ToArray();
			min = new Vector2(w.Min(p => p.x), w.Min(p => p.y));
			max = new Vector2(w.Max(p => p.x), w.Max(p => p.y));
		}

		internal override bool Overlaps(Vector2 c, float r)
		{
			foreach (var (a, b) in Segments())
			{
				Vector2 ab = b - a;
				float len2 = ab.x * ab.x + ab.y * ab.y;
				float t = len2 == 0 ? 0 : Mathf.Clamp(((c.x - a.x) * ab.x + (c.y - a.y) * ab.y) / len2, 0f, 1f);
				if ((a + ab * t - c).magnitude <= r + Slop) return true;
			}
			return false;
		}

		/// <summary>Clips each segment against the box.</summary>
		internal override bool Overlaps(Vector2 min, Vector2 max)
		{
			foreach (var (a, b) in Segments())
			{
				float t0 = 0, t1 = 1;
				Vector2 d = b - a;
				if (Clip(-d.x, a.x - min.x + Slop, ref t0, ref t1) && Clip(d.x, max.x + Slop - a.x, ref t0, ref t1)
					&& Clip(-d.y, a.y - min.y + Slop, ref t0, ref t1) && Clip(d.y, max.y + Slop - a.y, ref t0, ref t1))
					return true;
			}
			return false;
		}

		static bool Clip(float p, float q, ref float t0, ref float t1)
		{
			if (p == 0) return q >= 0;
			float t = q / p;
			if (p < 0) { if (t > t1) return false; if (t > t0) t0 = t; }
			else { if (t < t0) return false; if (t < t1) t1 = t; }
			return true;
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }
		public float angularVelocity { get; set; }
		public float mass { get; set; } = 1f;
		public float gravityScale { get; set; } = 1f;
		public bool isKinematic { get; set; }

		/// <summary>Force mode: velocity += force / mass x one physics step.</summary>
		public void AddForce(Vector2 force) { velocity += force / mass * Physics2D.Step; }

		/// <summary>
		/// This divides by mass, unlike Unity, which divides torque by the body's rotational
		/// inertia.
		/// </summary>
		public void AddTorque(float torque) { angularVelocity += torque / mass * Physics2D.Step; }
	}

	public class Collision2D
	{
		internal Collision2D(Collider2D other) { collider = other; }

		public Collider2D collider { get; private set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit2D
	{
		internal Collider2D hit;

		public Transform transform { get { return hit == null ? null : hit.transform; } }

		public static implicit operator bool(RaycastHit2D hit) { return hit.hit != null; }
	}

	public static class Physics2D
	{
		internal const float Step = 0.02f;
		internal const float Gravity = -9.81f;
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		internal static List<Collider2D> Colliders() { return Colliders(Engine.objects.Where(g => g.activeInHierarchy)); }

		static List<Collider2D> Colliders(IEnumerable<GameObject> active)
		{
			return active.SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled && !c.destroyed).ToList();
		}

		/// <summary>The collider under the point; where several are, the one with the lowest z.</summary>
		public static Collider2D OverlapPoint(Vector2 point)
		{
			return Colliders().Where(c => c.Contains(point)).OrderBy(c => c.transform.position.z).FirstOrDefault();
		}

		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius)
		{
			return Colliders().Where(c => c.Overlaps(point, radius)).ToArray();
		}

		/// <summary>The scripts cast with a zero direction only: a point test.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			// Unity casts a ray along the direction; here any non-zero direction throws instead.
			if (direction.x != 0 || direction.y != 0) throw new System.NotSupportedException("Raycast is a point test here");
			return new RaycastHit2D { hit = OverlapPoint(origin) };
		}

		internal static void Reset() { touching.Clear(); }

		/// <summary>Moves the bodies, then raises the contacts that began this step.</summary>
		internal static void Simulate()
		{
			List<GameObject> active = Engine.objects.Where(g => g.activeInHierarchy).ToList();
			foreach (GameObject g in active)
			{
				Rigidbody2D b = g.rigidbody2D;
				if (b == null) continue;
				if (!b.isKinematic) b.velocity += new Vector2(0, Gravity * b.gravityScale * Step);
				// Only position moves. Rotation, angularVelocity and drag are never applied, and
				// overlapping bodies are not pushed apart, whereas Unity's bodies turn and
				// separate.
				g.transform.position += (Vector3)(b.velocity * Step);
			}
			List<Collider2D> all = Colliders(active);
			Rigidbody2D[] bodies = all.Select(c => c.body).ToArray();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider2D a = all[i], b = all[j];
					Rigidbody2D ba = bodies[i], bb = bodies[j];
					if ((ba is null && bb is null) || ReferenceEquals(ba, bb) || !a.Overlaps(b)) continue;
					now.Add((a, b));
					// Only the Enter messages are raised. A pair that stays in contact or
					// separates gets no Stay or Exit message, unlike Unity.
					if (touching.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger)
					{
						Engine.Send(a.gameObject, "OnTriggerEnter2D", b);
						Engine.Send(b.gameObject, "OnTriggerEnter2D", a);
					}
					else
					{
						Reflect(ba, a, b);
						Reflect(bb, b, a);
						Engine.Send(a.gameObject, "OnCollisionEnter2D", new Collision2D(b));
						Engine.Send(b.gameObject, "OnCollisionEnter2D", new Collision2D(a));
					}
				}
			touching = now;
		}

		/// <summary>Turns back the part of the velocity that heads into the other collider, along the axis where they overlap least.</summary>
		static void Reflect(Rigidbody2D body, Collider2D mine, Collider2D other)
		{
			if (body == null || body.isKinematic) return;
			mine.Box(out Vector2 a0, out Vector2 a1);
			other.Box(out Vector2 b0, out Vector2 b1);
			float overlapX = System.Math.Min(a1.x, b1.x) - System.Math.Max(a0.x, b0.x);
			float overlapY = System.Math.Min(a1.y, b1.y) - System.Math.Max(a0.y, b0.y);
			Vector2 towards = ((b0 + b1) - (a0 + a1)) / 2f;
			Vector2 v = body.velocity;
			if (overlapX < overlapY) { if (v.x * towards.x > 0) v.x = -v.x; }
			else if (v.y * towards.y > 0) v.y = -v.y;
			body.velocity = v;
		}
	}
}
