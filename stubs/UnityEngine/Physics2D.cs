// Stand-in for Unity's 2D physics: colliders, bodies and the Physics2D queries, answered from the
// boxes in the scene. Contacts are not simulated: the host delivers them through Engine.Contact.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);

		public Vector2 center;

		internal Vector2 Min => this.Center - this.Half;

		internal Vector2 Max => this.Center + this.Half;

		private Vector2 Center => this.transform.position + Vector3.Scale(this.center, this.transform.localScale);

		/// <summary>
		/// Ignores the object's rotation, so the box stays axis-aligned, unlike Unity's, which
		/// turns with the transform; the centre offset is scaled but not rotated either.
		/// </summary>
		private Vector2 Half => new Vector2(Math.Abs(this.size.x * this.transform.localScale.x), Math.Abs(this.size.y * this.transform.localScale.y)) * 0.5f;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		public float gravityScale = 1f;

		public bool isKinematic;

		/// <summary>One physics step of a force on a unit mass; a kinematic body takes none.</summary>
		public void AddForce(Vector2 force)
		{
			if (!this.isKinematic)
			{
				this.velocity += force * Engine.frameTime;
			}
		}
	}

	public class Collision2D
	{
		public readonly GameObject gameObject;

		internal Collision2D(GameObject other)
		{
			this.gameObject = other;
		}

		public Transform transform => this.gameObject.transform;
	}

	public struct Ray2D
	{
		public Vector2 origin, direction;

		public Ray2D(Vector2 origin, Vector2 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;

		public Vector2 point;

		public float distance;

		public Transform transform => this.collider?.transform;

		public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
	}

	public struct LayerMask
	{
		private static Dictionary<string, int> names;

		public int value;

		public static implicit operator int(LayerMask mask) => mask.value;

		public static implicit operator LayerMask(int value) => new LayerMask { value = value };

		/// <summary>Reads the project's layer table, settings/layers.tsv, built into this assembly.</summary>
		public static int NameToLayer(string layerName)
		{
			if (names == null)
			{
				using StreamReader reader = new StreamReader(typeof(LayerMask).Assembly.GetManifestResourceStream("layers.tsv"));
				names = reader.ReadToEnd().Split('\n').Where(l => l.Length > 0 && l[0] != '#').Select(l => l.Split('\t')).ToDictionary(p => p[1].Trim(), p => int.Parse(p[0]));
			}
			return names.TryGetValue(layerName, out int layer) ? layer : -1;
		}
	}

	public static class Physics2D
	{
		internal static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();

		public static void IgnoreLayerCollision(int layer1, int layer2)
		{
			ignored.Add((Math.Min(layer1, layer2), Math.Max(layer1, layer2)));
		}

		private static IEnumerable<BoxCollider2D> Boxes(int layerMask)
		{
			return Engine.objects.Where(go => go.activeInHierarchy && (layerMask & (1 << go.layer)) != 0).SelectMany(go => go.GetComponents<BoxCollider2D>()).Where(b => b.enabled);
		}

		/// <summary>The nearest box that the ray meets within distance; a ray that starts inside a box
		/// hits it at its origin.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			Vector2 d = direction.normalized;
			RaycastHit2D best = new RaycastHit2D { distance = float.MaxValue };
			foreach (BoxCollider2D box in Boxes(layerMask))
			{
				float near = 0f, far = distance;
				Vector2 min = box.Min, max = box.Max;
				bool Slab(float o, float dir, float lo, float hi)
				{
					if (Math.Abs(dir) < 1E-06f)
					{
						return o >= lo && o <= hi;
					}
					float t1 = (lo - o) / dir, t2 = (hi - o) / dir;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
					return near <= far;
				}
				if (Slab(origin.x, d.x, min.x, max.x) && Slab(origin.y, d.y, min.y, max.y) && near < best.distance)
				{
					best = new RaycastHit2D { collider = box, distance = near, point = origin + d * near };
				}
			}
			return best.collider == null ? default : best;
		}

		public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
		{
			return Raycast(start, end - start, (end - start).magnitude, layerMask);
		}

		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
		{
			return Boxes(layerMask).FirstOrDefault(b => Vector2.Distance(point, new Vector2(Math.Clamp(point.x, b.Min.x, b.Max.x), Math.Clamp(point.y, b.Min.y, b.Max.y))) <= radius);
		}

		public static Collider2D[] OverlapAreaAll(Vector2 pointA, Vector2 pointB, int layerMask)
		{
			Vector2 min = new Vector2(Math.Min(pointA.x, pointB.x), Math.Min(pointA.y, pointB.y));
			Vector2 max = new Vector2(Math.Max(pointA.x, pointB.x), Math.Max(pointA.y, pointB.y));
			return Boxes(layerMask).Where(b => b.Min.x <= max.x && b.Max.x >= min.x && b.Min.y <= max.y && b.Max.y >= min.y).ToArray<Collider2D>();
		}
	}
}
