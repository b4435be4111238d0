// Stand-in for UnityEngine's colliders and physics queries. Every collider is a sphere around its
// transform (SphereCollider.radius, CharacterController.radius, else 0.5). Each frame, pairs that
// begin, go on or stop overlapping, where one is a trigger, get OnTriggerEnter/Stay/Exit on both
// sides. No rigid-body simulation: AddForce displaces, CharacterController.Move stops at y = 0 and
// slides along a solid collider, unless Physics.IgnoreCollision set the pair aside.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		internal virtual float Radius { get { return 0.5f; } }

		internal bool Live { get { return enabled && !destroyed && gameObject != null && !gameObject.destroyed && gameObject.inScene && gameObject.activeInHierarchy; } }

		internal bool Touches(Collider other) { return Touches(other, transform.position); }

		internal bool Touches(Collider other, Vector3 at)
		{
			return Vector3.Distance(at, other.transform.position) < Radius + other.Radius;
		}
	}

	public class SphereCollider : Collider
	{
		public float radius { get; set; } = 0.5f;
		internal override float Radius { get { return radius; } }
	}

	public enum CollisionFlags { None = 0, Below = 4 }

	public class ControllerColliderHit
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class CharacterController : Collider
	{
		public float radius = 0.5f;
		internal override float Radius { get { return radius; } }

		public bool isGrounded { get; private set; }

		// Displaces and stops at the ground plane y = 0. A solid collider that it did not touch yet
		// (one it overlaps does not hold it) holds it only toward that collider's centre: the part of
		// the motion along the surface is kept, and if that still meets one it stays where it was.
		// Reports each solid collider it touches there, all but those Physics.IgnoreCollision set aside.
		public CollisionFlags Move(Vector3 motion)
		{
			Vector3 from = transform.position;
			Vector3 p = OnGround(from + motion);
			Collider[] touched = Solid(p);
			Collider[] met = touched.Where(c => !Touches(c)).ToArray();
			if (met.Length > 0) {
				foreach (Collider c in met) {
					Vector3 toward = c.transform.position - from;
					float along = (motion.x * toward.x + motion.y * toward.y + motion.z * toward.z) / (toward.magnitude * toward.magnitude);
					if (along > 0) { motion = motion - toward * along; }
				}
				p = OnGround(from + motion);
				touched = Solid(p);
				if (touched.Any(c => !Touches(c))) {
					p = from;
					touched = Solid(p);
				}
			}
			isGrounded = p.y <= 0;
			transform.position = p;
			foreach (Collider other in touched) {
				var hit = new ControllerColliderHit { collider = other };
				foreach (MonoBehaviour b in gameObject.GetComponents<MonoBehaviour>()) { Engine.Send(b, "OnControllerColliderHit", hit); }
			}
			return isGrounded ? CollisionFlags.Below : CollisionFlags.None;
		}

		static Vector3 OnGround(Vector3 p)
		{
			if (p.y < 0) { p.y = 0; }
			return p;
		}

		// The solid colliders that a body at this place would touch.
		Collider[] Solid(Vector3 at)
		{
			return Physics.colliders().Where(c => c != this && !c.isTrigger && c.gameObject != gameObject && !Physics.GetIgnoreCollision(this, c) && Touches(c, at)).ToArray();
		}
	}

	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public float mass = 1;

		// No simulation: the body is moved by the velocity change the force gives.
		public void AddForce(Vector3 force, ForceMode mode)
		{
			transform.position = transform.position + force * (1f / mass);
		}
	}

	public class Physics
	{
		static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static IEnumerable<Collider> colliders()
		{
			return Engine.Active<Collider>().Where(c => c.Live);
		}

		public static void IgnoreCollision(Collider collider1, Collider collider2) { IgnoreCollision(collider1, collider2, true); }

		public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore)
		{
			if (ignore) {
				ignored.Add((collider1, collider2));
				ignored.Add((collider2, collider1));
			} else {
				ignored.Remove((collider1, collider2));
				ignored.Remove((collider2, collider1));
			}
		}

		public static bool GetIgnoreCollision(Collider collider1, Collider collider2) { return ignored.Contains((collider1, collider2)); }

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return colliders().Where(c => Vector3.Distance(position, c.transform.position) < radius + c.Radius).ToArray();
		}

		internal static void Reset()
		{
			ignored.Clear();
			touching.Clear();
		}

		internal static void Step()
		{
			Collider[] all = colliders().ToArray();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Length; i++) {
				for (int j = i + 1; j < all.Length; j++) {
					Collider a = all[i], b = all[j];
					if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && !ignored.Contains((a, b)) && a.Touches(b)) {
						now.Add((a, b));
					}
				}
			}
			foreach (var pair in now) { Tell(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter"); }
			foreach (var pair in touching.Where(p => !now.Contains(p)).ToArray()) {
				if (pair.Item1.Live && pair.Item2.Live) { Tell(pair, "OnTriggerExit"); }
			}
			touching = now;
		}

		// Trigger messages reach disabled scripts too, as in Unity.
		static void Tell((Collider a, Collider b) pair, string message)
		{
			foreach (MonoBehaviour s in pair.a.gameObject.GetComponents<MonoBehaviour>()) { Engine.Send(s, message, pair.b); }
			foreach (MonoBehaviour s in pair.b.gameObject.GetComponents<MonoBehaviour>()) { Engine.Send(s, message, pair.a); }
		}
	}
}
