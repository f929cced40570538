// Stand-in for the Unity engine's built-in components the scripts use: Rigidbody, the colliders,
// Camera, Animation, AudioSource and the particle emitter. Nothing is drawn or heard; clips are
// blank placeholders that last PlaceholderClipLength seconds.

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode)
		{
			// Mass 1: a force acts over one fixed step, an impulse at once.
			velocity += mode == ForceMode.Force ? force * Time.fixedDeltaTime : force;
		}
	}

	/// <summary>
	/// A collider is an axis-aligned box in world space: its shape's box, scaled and placed by its
	/// transform (rotation ignored).
	/// </summary>
	public class Collider : Component
	{
		static int lastId;
		/// <summary>Names a contact pair; readonly, so a copy made by Instantiate gets its own.</summary>
		internal readonly int id = ++lastId;

		public bool enabled = true;
		public bool isTrigger;
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody r = t.GetComponent<Rigidbody>();
					if (r != null) return r;
				}
				return null;
			}
		}

		/// <summary>The shape's centre and half size in the object's own space (a unit cube here).</summary>
		internal virtual void LocalBox(out Vector3 center, out Vector3 half, out bool sphere)
		{
			center = Vector3.zero;
			half = new Vector3(0.5f, 0.5f, 0.5f);
			sphere = false;
		}

		/// <summary>The world box: centre = TransformPoint(center), half = half size × |lossyScale|.</summary>
		internal void WorldBox(out Vector3 min, out Vector3 max)
		{
			Vector3 center, half;
			bool sphere;
			LocalBox(out center, out half, out sphere);
			Vector3 s = transform.lossyScale;
			s = new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z));
			if (sphere) half = Vector3.one * (half.x * Mathf.Max(s.x, Mathf.Max(s.y, s.z)));
			else half = Vector3.Scale(half, s);
			Vector3 c = transform.TransformPoint(center);
			min = c - half;
			max = c + half;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center;

		internal override void LocalBox(out Vector3 c, out Vector3 half, out bool sphere)
		{
			c = center;
			half = size / 2f;
			sphere = false;
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		public Vector3 center;

		internal override void LocalBox(out Vector3 c, out Vector3 half, out bool sphere)
		{
			c = center;
			half = Vector3.one * Mathf.Abs(radius);
			sphere = true;
		}
	}

	/// <summary>Its placeholder mesh is a unit cube.</summary>
	public class MeshCollider : Collider { }

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }

		public Collision(Collider collider) { this.collider = collider; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
	}

	public class Camera : Behaviour
	{
		public float depth;
		public float orthographicSize = 1f;

		/// <summary>Maps a screen point into the camera's plane and points along its forward axis.</summary>
		public Ray ScreenPointToRay(Vector3 screenPoint)
		{
			float scale = orthographicSize * 2f / Screen.height;
			Vector3 local = new Vector3((screenPoint.x - Screen.width / 2f) * scale, (screenPoint.y - Screen.height / 2f) * scale, 0f);
			return new Ray(transform.position + transform.rotation * local, transform.forward);
		}
	}

	public class AudioSource : Behaviour
	{
		public const float PlaceholderClipLength = 1f;

		public bool mute;
		public bool loop;
		float playedAt = float.NegativeInfinity;

		public void Play() { playedAt = Time.time; }
		public bool isPlaying { get { return loop ? playedAt > float.NegativeInfinity : Time.time - playedAt < PlaceholderClipLength; } }
	}

	/// <summary>Legacy animation: the last clip played runs for the placeholder length.</summary>
	public class Animation : Behaviour
	{
		public const float PlaceholderClipLength = 1f;

		string current;
		float playedAt;

		public bool Play(string clip)
		{
			current = clip;
			playedAt = Time.time;
			return true;
		}
		public bool IsPlaying(string clip) { return current == clip && Time.time - playedAt < PlaceholderClipLength; }
	}

	public class EllipsoidParticleEmitter : Component
	{
		public bool emit = true;
	}
}
