// Stands in for the Unity engine: Physics.Raycast against box colliders, RaycastHit, and trigger entry.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public Collider collider { get; internal set; }
		public Transform transform => collider is null ? null : collider.transform;
	}

	public static class Physics
	{
		/// <summary>The nearest active collider box the ray enters (a ray starting inside a box does not hit it).</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			if (d.sqrMagnitude == 0f) return false;
			float best = float.PositiveInfinity;
			foreach (Collider c in Live())
			{
				Box(c, out Vector3 min, out Vector3 max);
				float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
				if (!Slab(origin.x, d.x, min.x, max.x, ref enter, ref exit) || !Slab(origin.y, d.y, min.y, max.y, ref enter, ref exit)
					|| !Slab(origin.z, d.z, min.z, max.z, ref enter, ref exit))
					continue;
				if (enter > exit || enter < 0f || enter > maxDistance || enter >= best) continue;
				best = enter;
				hitInfo = new RaycastHit { point = origin + d * enter, collider = c };
			}
			return !(hitInfo.collider is null);
		}

		static bool Slab(float o, float d, float min, float max, ref float enter, ref float exit)
		{
			if (Math.Abs(d) < 1e-9f) return o >= min && o <= max;
			float a = (min - o) / d, b = (max - o) / d;
			if (a > b) { float t = a; a = b; b = t; }
			enter = Math.Max(enter, a);
			exit = Math.Min(exit, b);
			return true;
		}

		static void Box(Collider c, out Vector3 min, out Vector3 max)
		{
			// The box is never rotated or scaled with its transform in this stub, unlike Unity,
			// where a box collider follows its object's rotation and scale.
			Vector3 centre = c.transform.position + c.center, half = c.size / 2f;
			min = centre - half;
			max = centre + half;
		}

		static List<Collider> Live()
		{
			List<Collider> list = new List<Collider>();
			foreach (Component c in Engine.components)
				if (c is Collider col && !col.destroyed && col.go.activeInHierarchy)
					list.Add(col);
			return list;
		}

		static bool Overlap(Collider a, Collider b)
		{
			Box(a, out Vector3 amin, out Vector3 amax);
			Box(b, out Vector3 bmin, out Vector3 bmax);
			return amin.x <= bmax.x && bmin.x <= amax.x && amin.y <= bmax.y && bmin.y <= amax.y && amin.z <= bmax.z && bmin.z <= amax.z;
		}

		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>When a collider on a Rigidbody's object starts to overlap another, OnTriggerEnter(other) goes to both objects.</summary>
		internal static void CheckTriggers()
		{
			List<Collider> all = Live();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Collider a in all)
			{
				// No trigger flag is checked in this stub, so any overlap involving an object with
				// a Rigidbody sends OnTriggerEnter, whereas Unity sends it only when at least one
				// of the two colliders is a trigger.
				if (a.go.GetComponent(typeof(Rigidbody)) is null) continue;
				foreach (Collider b in all)
				{
					if (ReferenceEquals(a.go, b.go) || !Overlap(a, b)) continue;
					var key = a.order < b.order ? (a, b) : (b, a);
					if (!now.Add(key) || touching.Contains(key)) continue;
					Engine.SendToObject(a.go, "OnTriggerEnter", b);
					Engine.SendToObject(b.go, "OnTriggerEnter", a);
				}
			}
			touching.Clear();
			touching.UnionWith(now);
		}

		internal static void Reset() { touching.Clear(); }
	}
}
