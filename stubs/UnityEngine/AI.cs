// Plain stand-in for the Unity engine: no real navmesh, agents walk straight lines.
namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public Vector3 velocity { get; private set; }
		private Vector3? destination;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}

		// Each frame it moves toward its destination at speed and stops there.
		private void Update()
		{
			if (destination == null)
			{
				return;
			}

			Vector3 toGo = destination.Value - transform.position;
			float step = speed * Time.deltaTime;
			Vector3 motion = toGo.magnitude <= step ? toGo : toGo.normalized * step;
			transform.position += motion;
			velocity = motion / Time.deltaTime;
		}
	}

	public class NavMeshPath
	{
		public Vector3[] corners { get; internal set; } = new Vector3[0];
	}

	public static class NavMesh
	{
		public const int AllAreas = -1;

		// No obstacles here, so the path is the straight line.
		public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
		{
			path.corners = new[] { sourcePosition, targetPosition };
			return true;
		}
	}
}
