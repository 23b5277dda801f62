// Stand-in for the Unity engine: 2D triggers and overlap queries, with every collider a circle.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A circle of radius round its transform's x and y.
	/// </summary>
	public class Collider2D : Behaviour
	{
		public float radius = 0.5f;

		internal bool Touches (Vector3 point, float otherRadius)
		{
			float dx = transform.position.x - point.x;
			float dy = transform.position.y - point.y;
			return dx * dx + dy * dy <= (radius + otherRadius) * (radius + otherRadius);
		}
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator int (LayerMask mask)
		{
			return mask.value;
		}

		public static implicit operator LayerMask (int value)
		{
			return new LayerMask { value = value };
		}
	}

	public static class Physics2D
	{
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		/// <summary>
		/// The enabled colliders of active objects on a layer in layerMask that touch the circle.
		/// </summary>
		public static Collider2D[] OverlapCircleAll (Vector2 point, float radius, int layerMask)
		{
			List<Collider2D> found = new List<Collider2D>();
			foreach (Collider2D collider in Colliders()) {
				if ((layerMask & (1 << collider.gameObject.layer)) != 0 && collider.Touches(point, radius))
					found.Add(collider);
			}
			return found.ToArray();
		}

		static List<Collider2D> Colliders ()
		{
			List<Collider2D> all = new List<Collider2D>();
			foreach (GameObject obj in Engine.objects) {
				Collider2D collider = obj.collider2D;
				if (collider != null && collider.enabled && obj.activeInHierarchy)
					all.Add(collider);
			}
			return all;
		}

		/// <summary>
		/// Sends OnTriggerEnter2D to both objects of each pair of colliders that began to overlap since
		/// the last step, unless one was turned off by an earlier pair.
		/// </summary>
		internal static void Step ()
		{
			List<Collider2D> all = Colliders();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			List<(Collider2D, Collider2D)> entered = new List<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Count; i++) {
				for (int j = i + 1; j < all.Count; j++) {
					if (!all[i].Touches(all[j].transform.position, all[j].radius))
						continue;
					now.Add((all[i], all[j]));
					if (!touching.Contains((all[i], all[j])))
						entered.Add((all[i], all[j]));
				}
			}
			touching = now;
			foreach ((Collider2D a, Collider2D b) in entered) {
				if (!a.enabled || !b.enabled)
					continue;
				Engine.SendToObject(a.gameObject, "OnTriggerEnter2D", b);
				Engine.SendToObject(b.gameObject, "OnTriggerEnter2D", a);
			}
		}
	}
}
