// Part of a plain stand-in for the Unity engine, which does not run here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// Plain physics: bodies fall and move by their velocity; overlaps that begin send
	// OnTriggerEnter or OnCollisionEnter to both objects. Nothing bounces or blocks.
	public static class Physics
	{
		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void Clear() { touching.Clear(); }

		internal static void Simulate()
		{
			float dt = Engine.Step;
			foreach (GameObject go in Engine.LiveObjects())
			{
				Rigidbody rb = go.GetComponent<Rigidbody>();
				if (rb == null || !go.activeInHierarchy)
					continue;
				if (rb.useGravity)
					rb.velocity = rb.velocity + gravity * dt;
				go.transform.position = go.transform.position + rb.velocity * dt;
			}

			var colliders = new List<Collider>();
			foreach (GameObject go in Engine.LiveObjects())
				if (go.activeInHierarchy)
					foreach (Collider c in go.GetComponents<Collider>())
						colliders.Add(c);

			var now = new HashSet<(Collider, Collider)>();
			var began = new List<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					GameObject ga = a.gameObject, gb = b.gameObject;
					if (ga == gb || a.transform.IsChildOf(b.transform) || b.transform.IsChildOf(a.transform))
						continue;
					if (ga.GetComponent<Rigidbody>() == null && gb.GetComponent<Rigidbody>() == null)
						continue;
					if (!Overlap(a, b))
						continue;
					var pair = (a, b);
					now.Add(pair);
					if (!touching.Contains(pair))
						began.Add(pair);
				}
			// Pairs that no longer overlap just drop out of touching. No OnTriggerExit,
			// OnCollisionExit or Stay message is sent, unlike Unity.
			touching.Clear();
			touching.UnionWith(now);

			foreach (var (a, b) in began)
			{
				if (a.destroyed || b.destroyed)
					continue;
				if (a.isTrigger || b.isTrigger)
				{
					Send(a.gameObject, "OnTriggerEnter", b);
					Send(b.gameObject, "OnTriggerEnter", a);
				}
				else
				{
					Send(a.gameObject, "OnCollisionEnter", new Collision(ClosestPoint(b, a.Center)));
					Send(b.gameObject, "OnCollisionEnter", new Collision(ClosestPoint(a, b.Center)));
				}
			}
		}

		static void Send(GameObject go, string method, object arg)
		{
			if (go.destroyed || !go.activeInHierarchy)
				return;
			foreach (Component c in go.ComponentList().ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed)
					Engine.Call(mb, method, arg);
		}

		static bool Overlap(Collider a, Collider b)
		{
			if (a is SphereCollider && b is SphereCollider)
			{
				float r = a.Radius + b.Radius;
				return (a.Center - b.Center).sqrMagnitude <= r * r;
			}
			if (a is SphereCollider)
				return (ClosestPoint(b, a.Center) - a.Center).sqrMagnitude <= a.Radius * a.Radius;
			if (b is SphereCollider)
				return (ClosestPoint(a, b.Center) - b.Center).sqrMagnitude <= b.Radius * b.Radius;
			// Boxes are compared as axis-aligned, ignoring rotation, whereas Unity's box colliders
			// turn with their Transform.
			Vector3 ca = a.Center, cb = b.Center, ha = a.HalfSize, hb = b.HalfSize;
			return Math.Abs(ca.x - cb.x) <= ha.x + hb.x && Math.Abs(ca.y - cb.y) <= ha.y + hb.y && Math.Abs(ca.z - cb.z) <= ha.z + hb.z;
		}

		// The point of the collider nearest to p (its box, or its sphere).
		static Vector3 ClosestPoint(Collider c, Vector3 p)
		{
			Vector3 centre = c.Center;
			if (c is SphereCollider)
			{
				Vector3 d = p - centre;
				float m = d.magnitude;
				return m <= c.Radius ? p : centre + d * (c.Radius / m);
			}
			Vector3 h = c.HalfSize;
			return new Vector3(Mathf.Clamp(p.x, centre.x - h.x, centre.x + h.x), Mathf.Clamp(p.y, centre.y - h.y, centre.y + h.y), Mathf.Clamp(p.z, centre.z - h.z, centre.z + h.z));
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public bool useGravity { get; set; } = true;
	}

	public class Collider : Component
	{
		public bool isTrigger { get; set; }

		internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }
		internal Vector3 Center { get { return transform.TransformPoint(LocalCenter); } }
		internal virtual float Radius { get { return 0f; } }
		internal virtual Vector3 HalfSize { get { return Vector3.zero; } }

		internal static Vector3 AbsScale(Transform t)
		{
			Vector3 s = t.lossyScale;
			return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
		}
	}

	public class SphereCollider : Collider
	{
		public float radius { get; set; } = 0.5f;

		internal override float Radius
		{
			get
			{
				Vector3 s = AbsScale(transform);
				return radius * Math.Max(s.x, Math.Max(s.y, s.z));
			}
		}

		internal override Vector3 HalfSize { get { return new Vector3(Radius, Radius, Radius); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = Vector3.one;
		public Vector3 center { get; set; }

		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 HalfSize { get { return Vector3.Scale(size, AbsScale(transform)) * 0.5f; } }
	}

	public struct ContactPoint
	{
		internal Vector3 p;

		public Vector3 point { get { return p; } }
	}

	public class Collision
	{
		/// <summary>
		/// The single contact is the other collider's point nearest this collider's centre, not the
		/// actual contact points Unity reports.
		/// </summary>
		internal Collision(Vector3 point)
		{
			contacts = new[] { new ContactPoint { p = point } };
		}

		public ContactPoint[] contacts { get; }
	}
}
