// Stand-in for the Unity engine's physics: plain and axis-aligned. Every enabled collider of an
// active object is a world box (Collider.WorldBox); Raycast and CheckSphere test those boxes; each
// fixed step moves the non-kinematic bodies (gravity, velocity, resting on what they land on,
// stopping at the side of a solid box) and sends the contact messages of overlaps that began or ended.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Physics
	{
		public const int DefaultRaycastLayers = -5;
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		/// <summary>Boxes this close count as touching, so a body resting on a box keeps its contact.</summary>
		const float ContactGap = 1e-3f;

		class Box
		{
			public Collider collider;
			public Rigidbody body;
			public Vector3 min, max;
		}

		class Contact
		{
			public Collider a, b;
			public bool trigger;
		}

		/// <summary>The overlaps of the last step, by the pair's collider ids.</summary>
		static Dictionary<long, Contact> contacts = new Dictionary<long, Contact>();

		static List<Box> Boxes()
		{
			List<Box> boxes = new List<Box>();
			foreach (GameObject go in Engine.Objects())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					Collider col = c as Collider;
					if (col == null || col.destroyed || !col.enabled) continue;
					Box box = new Box { collider = col, body = col.attachedRigidbody };
					col.WorldBox(out box.min, out box.max);
					boxes.Add(box);
				}
			}
			return boxes;
		}

		static bool InMask(Collider c, int layerMask) { return (layerMask & (1 << c.gameObject.layer)) != 0; }

		// ---- queries ----

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			return Cast(origin, direction, out hit, maxDistance, DefaultRaycastLayers);
		}

		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			return Cast(ray.origin, ray.direction, out hit, maxDistance, DefaultRaycastLayers);
		}

		/// <summary>The nearest box the ray enters (a box holding the origin inside is not entered).</summary>
		static bool Cast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask)
		{
			hit = new RaycastHit();
			Vector3 d = direction.normalized;
			if (d == Vector3.zero) return false;
			float best = float.PositiveInfinity;
			foreach (Box box in Boxes())
			{
				if (!InMask(box.collider, layerMask)) continue;
				float t = Entry(origin, d, box.min, box.max);
				if (t >= 0f && t <= maxDistance && t < best)
				{
					best = t;
					hit = new RaycastHit { collider = box.collider, point = origin + d * t, distance = t };
				}
			}
			return hit.collider != null;
		}

		/// <summary>Where the ray enters the box (the slab test), or -1 if it misses or starts inside.</summary>
		static float Entry(Vector3 o, Vector3 d, Vector3 min, Vector3 max)
		{
			float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (System.Math.Abs(ds[i]) < 1e-8f)
				{
					if (os[i] < mins[i] || os[i] > maxs[i]) return -1f;
					continue;
				}
				float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
				enter = Mathf.Max(enter, Mathf.Min(t1, t2));
				exit = Mathf.Min(exit, Mathf.Max(t1, t2));
			}
			return enter <= exit && enter >= 0f ? enter : -1f;
		}

		/// <summary>True if the sphere touches the box of any collider on a layer in the mask.</summary>
		public static bool CheckSphere(Vector3 position, float radius, int layerMask)
		{
			foreach (Box box in Boxes())
			{
				if (!InMask(box.collider, layerMask)) continue;
				Vector3 p = new Vector3(Mathf.Clamp(position.x, box.min.x, box.max.x), Mathf.Clamp(position.y, box.min.y, box.max.y), Mathf.Clamp(position.z, box.min.z, box.max.z));
				if ((p - position).sqrMagnitude <= radius * radius) return true;
			}
			return false;
		}

		// ---- the fixed step ----

		/// <summary>One fixed step: bodies move and contacts send their messages.</summary>
		internal static void Simulate(float dt)
		{
			List<Box> boxes = Boxes();
			foreach (GameObject go in Engine.Objects())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (body == null || body.isKinematic) continue;
				body.velocity += gravity * dt;
				Move(body, body.velocity * dt, boxes);
			}
			SendContacts(Boxes());
		}

		/// <summary>
		/// Moves the body. Sideways it stops where it touches a solid box beside it (one whose top is
		/// above its feet), and makes no move toward such a box it is already in; either stop ends its
		/// sideways speed. Going down, it stops on top of the highest non-trigger box below it that it
		/// would pass into, and its fall ends there.
		/// </summary>
		static void Move(Rigidbody body, Vector3 delta, List<Box> boxes)
		{
			List<Box> own = boxes.FindAll(b => b.body == body && !b.collider.isTrigger);
			if (own.Count > 0)
			{
				Vector3 min = own[0].min, max = own[0].max;
				foreach (Box b in own)
				{
					min = new Vector3(Mathf.Min(min.x, b.min.x), Mathf.Min(min.y, b.min.y), Mathf.Min(min.z, b.min.z));
					max = new Vector3(Mathf.Max(max.x, b.max.x), Mathf.Max(max.y, b.max.y), Mathf.Max(max.z, b.max.z));
				}
				foreach (Box b in boxes)
				{
					if (b.body == body || b.collider.isTrigger || b.max.y <= min.y + ContactGap || b.min.y >= max.y) continue;
					bool inX = min.x < b.max.x && max.x > b.min.x, inZ = min.z < b.max.z && max.z > b.min.z;
					Vector3 before = delta;
					if (inX && inZ)
					{
						if (delta.x * (b.min.x + b.max.x - min.x - max.x) > 0f) delta.x = 0f;
						if (delta.z * (b.min.z + b.max.z - min.z - max.z) > 0f) delta.z = 0f;
					}
					else if (min.x + delta.x < b.max.x && max.x + delta.x > b.min.x && min.z + delta.z < b.max.z && max.z + delta.z > b.min.z)
					{
						// The share of the move that ends where the body touches the box: the later
						// of the two axes' entries.
						float t = Mathf.Max(inX ? 0f : Gap(min.x, max.x, b.min.x, b.max.x) / Mathf.Abs(delta.x),
							inZ ? 0f : Gap(min.z, max.z, b.min.z, b.max.z) / Mathf.Abs(delta.z));
						delta.x *= t;
						delta.z *= t;
					}
					if (delta.x != before.x || delta.z != before.z)
					{
						body.velocity.x = 0f;
						body.velocity.z = 0f;
					}
				}
				if (delta.y < 0f)
				{
					float top = float.NegativeInfinity;
					foreach (Box b in boxes)
					{
						if (b.body == body || b.collider.isTrigger) continue;
						bool under = min.x + delta.x < b.max.x && max.x + delta.x > b.min.x && min.z + delta.z < b.max.z && max.z + delta.z > b.min.z;
						if (under && b.max.y <= min.y + ContactGap && b.max.y > min.y + delta.y) top = Mathf.Max(top, b.max.y);
					}
					if (top > float.NegativeInfinity)
					{
						delta.y = top - min.y + 1e-5f; // a hair above, as a contact offset keeps it, never below by rounding
						body.velocity.y = 0f;
					}
				}
			}
			body.transform.position += delta;
		}

		/// <summary>The distance between two intervals that do not overlap.</summary>
		static float Gap(float min, float max, float otherMin, float otherMax)
		{
			return Mathf.Max(otherMin - max, min - otherMax);
		}

		static bool Overlap(Box a, Box b)
		{
			return a.min.x <= b.max.x + ContactGap && b.min.x <= a.max.x + ContactGap
				&& a.min.y <= b.max.y + ContactGap && b.min.y <= a.max.y + ContactGap
				&& a.min.z <= b.max.z + ContactGap && b.min.z <= a.max.z + ContactGap;
		}

		/// <summary>
		/// Finds this step's overlaps (sweeping the boxes along x) and sends Enter for the new ones and
		/// Exit for the ended ones; a pair whose collider was destroyed, disabled or deactivated ends
		/// without a message.
		/// </summary>
		static void SendContacts(List<Box> boxes)
		{
			boxes.Sort((p, q) => p.min.x.CompareTo(q.min.x));
			Dictionary<long, Contact> now = new Dictionary<long, Contact>();
			List<Contact> began = new List<Contact>();
			for (int i = 0; i < boxes.Count; i++)
			{
				Box a = boxes[i];
				for (int j = i + 1; j < boxes.Count && boxes[j].min.x <= a.max.x + ContactGap; j++)
				{
					Box b = boxes[j];
					if (a.collider.gameObject == b.collider.gameObject || (a.body != null && a.body == b.body)) continue;
					bool trigger = a.collider.isTrigger || b.collider.isTrigger;
					if (!trigger && a.body == null && b.body == null) continue;
					if (!Overlap(a, b)) continue;
					long key = a.collider.id < b.collider.id ? ((long)a.collider.id << 32) | (uint)b.collider.id : ((long)b.collider.id << 32) | (uint)a.collider.id;
					Contact c;
					if (!contacts.TryGetValue(key, out c))
					{
						c = new Contact { a = a.collider, b = b.collider, trigger = trigger };
						began.Add(c);
					}
					now[key] = c;
				}
			}
			HashSet<Collider> live = new HashSet<Collider>();
			foreach (Box b in boxes) live.Add(b.collider);
			List<Contact> ended = new List<Contact>();
			foreach (KeyValuePair<long, Contact> kv in contacts)
				if (!now.ContainsKey(kv.Key) && live.Contains(kv.Value.a) && live.Contains(kv.Value.b)) ended.Add(kv.Value);
			contacts = now;
			foreach (Contact c in began) Send(c, true);
			foreach (Contact c in ended) Send(c, false);
		}

		/// <summary>
		/// Tells both sides: first the objects holding a Rigidbody above a child collider, then the
		/// colliders' own objects, so a collider's own script has the last word (the player, which a
		/// rock parents to itself, then parents himself to the rock's JumpPoint).
		/// </summary>
		static void Send(Contact c, bool enter)
		{
			string message = c.trigger ? (enter ? "OnTriggerEnter" : "OnTriggerExit") : (enter ? "OnCollisionEnter" : "OnCollisionExit");
			Rigidbody ra = c.a.attachedRigidbody, rb = c.b.attachedRigidbody;
			if (ra != null && ra.gameObject != c.a.gameObject) Engine.SendMessage(ra.gameObject, message, About(c.b, c.trigger));
			if (rb != null && rb.gameObject != c.b.gameObject) Engine.SendMessage(rb.gameObject, message, About(c.a, c.trigger));
			Engine.SendMessage(c.a.gameObject, message, About(c.b, c.trigger));
			Engine.SendMessage(c.b.gameObject, message, About(c.a, c.trigger));
		}

		static object About(Collider other, bool trigger)
		{
			return trigger ? (object)other : new Collision(other);
		}
	}
}
