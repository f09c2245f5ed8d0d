// Stand-in for the game engine's physics, kept plain: rigidbodies integrate velocity and
// gravity at the fixed step; colliders are axis-aligned boxes; first contacts send
// OnCollisionEnter; a left click sends OnMouseDown to the nearest collider under it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public struct Bounds
	{
		public Vector3 center, extents;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }
		public bool Contains(Vector3 p)
		{
			for (int i = 0; i < 3; i++) if (p[i] < min[i] || p[i] > max[i]) return false;
			return true;
		}
		public bool Intersects(Bounds b)
		{
			for (int i = 0; i < 3; i++) if (min[i] > b.max[i] || max[i] < b.min[i]) return false;
			return true;
		}
		public bool IntersectRay(Ray r, out float distance)
		{
			float near = 0, far = float.MaxValue;
			distance = 0;
			for (int i = 0; i < 3; i++)
			{
				if (Mathf.Abs(r.direction[i]) < 1e-8f) { if (r.origin[i] < min[i] || r.origin[i] > max[i]) return false; continue; }
				float a = (min[i] - r.origin[i]) / r.direction[i], b = (max[i] - r.origin[i]) / r.direction[i];
				if (a > b) { float t = a; a = b; b = t; }
				near = Mathf.Max(near, a); far = Mathf.Min(far, b);
				if (near > far) return false;
			}
			distance = near;
			return true;
		}
	}

	public struct ContactPoint
	{
		public Vector3 point, normal;
	}

	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		/// <summary>A force over one fixed step, at unit mass.</summary>
		public void AddForce(float x, float y, float z) { velocity += new Vector3(x, y, z) * Time.fixedDeltaTime; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }
		internal virtual Vector3 LocalSize { get { return Vector3.one; } }
		public Bounds bounds
		{
			get
			{
				// The box takes the scale but not the rotation, so a rotated collider keeps its
				// unrotated size, whereas Unity's bounds enclose the rotated shape.
				Vector3 s = transform.lossyScale, size = Vector3.Scale(LocalSize, new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)));
				return new Bounds(transform.TransformPoint(LocalCenter), size);
			}
		}
		public Rigidbody attachedRigidbody { get { for (Transform t = transform; t != null; t = t.parent) if (t.rigidbody != null) return t.rigidbody; return null; } }
		public bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			float d;
			if (!bounds.IntersectRay(ray, out d) || d > maxDistance) return false;
			hit = new RaycastHit { collider = this, distance = d };
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		[SerializeField] Vector3 m_Center;
		public Vector3 size = Vector3.one;
		public Vector3 center { get { return m_Center; } set { m_Center = value; } }
		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalSize { get { return size; } }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalSize { get { return Vector3.one * radius * 2; } }
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f, height = 2;
		public int direction = 1;
		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalSize
		{
			get { Vector3 s = Vector3.one * radius * 2; s[direction] = Mathf.Max(height, radius * 2); return s; }
		}
	}

	/// <summary>
	/// No mesh is read: this collider is the base unit box at the object's origin, scaled by its
	/// transform.
	/// </summary>
	public class MeshCollider : Collider { }

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static readonly HashSet<KeyValuePair<Collider, Collider>> ignored = new HashSet<KeyValuePair<Collider, Collider>>();
		static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

		internal static void Reset() { ignored.Clear(); touching.Clear(); gravity = new Vector3(0, -9.81f, 0); }

		public static void IgnoreCollision(Collider a, Collider b) { IgnoreCollision(a, b, true); }
		public static void IgnoreCollision(Collider a, Collider b, bool ignore)
		{
			if (a == null || b == null) return;
			var p = new KeyValuePair<Collider, Collider>(a, b);
			var q = new KeyValuePair<Collider, Collider>(b, a);
			if (ignore) { ignored.Add(p); ignored.Add(q); } else { ignored.Remove(p); ignored.Remove(q); }
		}

		static List<Collider> LiveColliders()
		{
			return Engine.LiveObjects().SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			var sphere = new Bounds(position, Vector3.one * radius * 2);
			// Tests each collider's box against the box around the sphere, so corners near the
			// sphere count as overlap, where Unity tests the true sphere.
			return LiveColliders().Where(c => c.bounds.Intersects(sphere)).ToArray();
		}

		/// <summary>The nearest collider on the ray; as in the engine, one that holds the ray's start is skipped.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance = float.MaxValue)
		{
			hit = new RaycastHit();
			bool found = false;
			foreach (Collider c in LiveColliders())
			{
				RaycastHit h;
				if (c.bounds.Contains(ray.origin)) continue;
				if (c.Raycast(ray, out h, distance) && (!found || h.distance < hit.distance)) { hit = h; found = true; }
			}
			return found;
		}

		internal static void Step(float dt)
		{
			var colliders = LiveColliders();
			foreach (Rigidbody rb in Engine.LiveObjects().Select(g => g.rigidbody).Where(r => r != null).ToList())
			{
				if (rb.useGravity) rb.velocity += gravity * dt;
				rb.transform.position += rb.velocity * dt;
			}
			var now = new HashSet<KeyValuePair<Collider, Collider>>();
			foreach (Collider a in colliders)
			{
				if (a.attachedRigidbody == null) continue;
				foreach (Collider b in colliders)
				{
					if (a == b || a.transform.root == b.transform.root) continue;
					var pair = new KeyValuePair<Collider, Collider>(a, b);
					if (ignored.Contains(pair) || !a.bounds.Intersects(b.bounds)) continue;
					now.Add(pair); now.Add(new KeyValuePair<Collider, Collider>(b, a));
					if (touching.Contains(pair)) continue;
					touching.Add(pair); touching.Add(new KeyValuePair<Collider, Collider>(b, a));
					// Only the first touch is reported, and no stay, exit or trigger messages are
					// sent. Bodies are never pushed apart.
					Contact(a, b);
				}
			}
			touching = now;
		}

		static void Contact(Collider a, Collider b)
		{
			Bounds ba = a.bounds, bb = b.bounds;
			Vector3 lo = new Vector3(Mathf.Max(ba.min.x, bb.min.x), Mathf.Max(ba.min.y, bb.min.y), Mathf.Max(ba.min.z, bb.min.z));
			Vector3 hi = new Vector3(Mathf.Min(ba.max.x, bb.max.x), Mathf.Min(ba.max.y, bb.max.y), Mathf.Min(ba.max.z, bb.max.z));
			Vector3 overlap = hi - lo, point = (lo + hi) * 0.5f;
			int axis = overlap.x <= overlap.y && overlap.x <= overlap.z ? 0 : overlap.y <= overlap.z ? 1 : 2;
			Vector3 normal = Vector3.zero;
			normal[axis] = ba.center[axis] >= bb.center[axis] ? 1 : -1;
			Send(a, b, point, normal);
			Send(b, a, point, -normal);
		}

		static void Send(Collider self, Collider other, Vector3 point, Vector3 normal)
		{
			if (self.destroyed || self.gameObject.destroyed) return;
			var c = new Collision { collider = other, contacts = new[] { new ContactPoint { point = point, normal = normal } } };
			self.gameObject.SendMessage("OnCollisionEnter", c, SendMessageOptions.DontRequireReceiver);
		}

		/// <summary>The left click: OnMouseDown to the nearest collider on the ray from the camera under it.</summary>
		internal static void SendMouseDown()
		{
			Camera cam = Camera.main ?? Camera.allCameras.FirstOrDefault();
			RaycastHit hit;
			if (cam == null || !Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, cam.farClipPlane)) return;
			hit.collider.gameObject.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
		}
	}
}

namespace UnityEngine
{
	/// <summary>A capsule that the students' scripts require; nothing moves it here.</summary>
	public class CharacterController : CapsuleCollider { }
}
