// Plain stand-in for the Unity engine: colliders are spheres, and rays meet them; no other physics.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public class CharacterController : Collider
	{
		public void Move(Vector3 motion)
		{
			transform.position += motion;
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest collider sphere that the ray meets within maxDistance. A collider whose sphere
		/// holds the origin is passed over, as Unity passes over the collider a ray starts in.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float nearest = maxDistance;
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
			{
				Vector3 toCenter = c.transform.position - origin;
				float along = toCenter.x * d.x + toCenter.y * d.y + toCenter.z * d.z;
				float miss = toCenter.sqrMagnitude - along * along;
				float r2 = c.radius * c.radius;
				if (toCenter.sqrMagnitude <= r2 || along <= 0 || miss > r2)
				{
					continue;
				}

				float distance = along - (float) Math.Sqrt(r2 - miss);
				if (distance <= nearest)
				{
					nearest = distance;
					hitInfo.collider = c;
				}
			}

			return hitInfo.collider != null;
		}
	}
}
