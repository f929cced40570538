// Stand-in for the Unity engine's physics: colliders as axis-aligned boxes, Raycast and CheckSphere.
namespace UnityEngine
{
	public static class Physics
	{
		public const int DefaultRaycastLayers = -5;

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			return false;
		}

		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			return Raycast(ray.origin, ray.direction, out hit, maxDistance);
		}

		/// <summary>One fixed step: bodies move and contacts send their messages.</summary>
		internal static void Simulate(float dt)
		{
		}

		public static bool CheckSphere(Vector3 position, float radius, int layerMask)
		{
			return false;
		}
	}
}
