// Stand-in for the Unity engine, not the engine itself: rigidbodies that move by their velocity,
// sphere colliders, collision messages, overlap and ray queries, and the layer table.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	[Flags]
	public enum RigidbodyConstraints {
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public float mass = 1f;
		public RigidbodyConstraints constraints;

		internal void Move(float dt) {
			Vector3 v = velocity;
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) { v.x = 0f; }
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) { v.y = 0f; }
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) { v.z = 0f; }
			transform.position = transform.position + v * dt;
		}
	}

	public class Collider : Component {
		static int lastId;
		internal int id = ++lastId;

		internal virtual float worldRadius { get { return 0f; } }

		internal override Component CloneFor(GameObject owner) {
			Collider c = (Collider)base.CloneFor(owner);
			c.id = ++lastId;
			return c;
		}
	}

	/// <summary>A sphere around its object's position, scaled by the object's largest scale.</summary>
	public class SphereCollider : Collider {
		public float radius = 0.5f;

		internal override float worldRadius {
			get {
				Vector3 s = transform.lossyScale;
				return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			}
		}
	}

	public class Collision {
		public GameObject gameObject { get; private set; }

		internal Collision(GameObject other) {
			gameObject = other;
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public Vector3 point;
	}

	public static class LayerMask {
		/// <summary>The layer table: 0 is Default, the host names its own layers from 8 on.</summary>
		public static readonly string[] layerNames = new string[32];

		public static int NameToLayer(string layerName) {
			return Array.IndexOf(layerNames, layerName);
		}
	}

	public static class Physics {
		static readonly bool[,] ignored = new bool[32, 32];
		static HashSet<long> touching = new HashSet<long>();

		internal static void Reset() {
			Array.Clear(ignored, 0, ignored.Length);
			Array.Clear(LayerMask.layerNames, 0, 32);
			LayerMask.layerNames[0] = "Default";
			touching = new HashSet<long>();
		}

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore) {
			ignored[layer1, layer2] = ignore;
			ignored[layer2, layer1] = ignore;
		}

		static List<Collider> ActiveColliders() {
			List<Collider> found = new List<Collider>();
			foreach (GameObject go in EngineLoop.ActiveObjects()) {
				Collider c = go.GetComponent<Collider>();
				if (c != null) {
					found.Add(c);
				}
			}
			return found;
		}

		static bool Touch(Vector3 center, float radius, Collider c) {
			return (c.transform.position - center).magnitude <= radius + c.worldRadius;
		}

		/// <summary>
		/// Moves every rigidbody by its velocity, then sends OnCollisionEnter to both objects of each
		/// pair of colliders, on layers that collide, that began to touch in this step.
		/// </summary>
		internal static void Step() {
			foreach (GameObject go in EngineLoop.ActiveObjects()) {
				Rigidbody rb = go.GetComponent<Rigidbody>();
				if (rb != null) {
					rb.Move(Time.fixedDeltaTime);
				}
			}
			List<Collider> colliders = ActiveColliders();
			HashSet<long> now = new HashSet<long>();
			List<Collider> begun = new List<Collider>();
			for (int i = 0; i < colliders.Count; i++) {
				Collider a = colliders[i];
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider b = colliders[j];
					if (ignored[a.gameObject.layer, b.gameObject.layer] || !Touch(a.transform.position, a.worldRadius, b)) {
						continue;
					}
					long key = ((long)Math.Min(a.id, b.id) << 32) | (long)Math.Max(a.id, b.id);
					now.Add(key);
					if (!touching.Contains(key)) {
						begun.Add(a);
						begun.Add(b);
					}
				}
			}
			touching = now;
			for (int i = 0; i < begun.Count; i += 2) {
				Collide(begun[i].gameObject, begun[i + 1].gameObject);
				Collide(begun[i + 1].gameObject, begun[i].gameObject);
			}
		}

		static void Collide(GameObject target, GameObject other) {
			foreach (Component c in target.components) {
				MonoBehaviour b = c as MonoBehaviour;
				Action<Collision> call = b != null ? b.Message<Action<Collision>>("OnCollisionEnter") : null;
				if (call != null) {
					call(new Collision(other));
				}
			}
		}

		/// <summary>Active colliders on the mask's layers that reach into the sphere.</summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = -1) {
			List<Collider> found = new List<Collider>();
			foreach (Collider c in ActiveColliders()) {
				if ((layerMask & (1 << c.gameObject.layer)) != 0 && Touch(position, radius, c)) {
					found.Add(c);
				}
			}
			return found.ToArray();
		}

		/// <summary>The nearest active collider on the mask's layers that the ray meets within distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) {
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (Collider c in ActiveColliders()) {
				if ((layerMask & (1 << c.gameObject.layer)) == 0) {
					continue;
				}
				Vector3 toCenter = c.transform.position - ray.origin;
				float along = Vector3.Dot(toCenter, ray.direction);
				float r = c.worldRadius;
				float missSquared = Vector3.Dot(toCenter, toCenter) - along * along;
				if (missSquared > r * r) {
					continue;
				}
				float t = Math.Max(0f, along - (float)Math.Sqrt(r * r - missSquared));
				if (along + r >= 0f && t <= maxDistance && t < best) {
					best = t;
					hitInfo.collider = c;
					hitInfo.point = ray.origin + ray.direction * t;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
