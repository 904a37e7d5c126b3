using System.Collections;
using UnityEngine;
using UnityEngine.AI;

namespace ASTERS
{
	/// <summary>
	/// Walks the waypoint path toward a target; when no node is left after the head, the path is
	/// planned anew and its long gaps split.
	/// </summary>
	public class Seek_Target_Object_Position : Action_State_Interface
	{
		private NavMeshAgent agent;
		protected GameObject obj;
		private GameObject target;
		private ASTERS_Unity.path_controller path;
		public bool isRunning { get; private set; }

		// Starts from an empty path, so a new target never follows an old target's points.
		public Seek_Target_Object_Position(NavMeshAgent agent, GameObject obj, GameObject target, ASTERS_Unity.path_controller path)
		{
			this.agent = agent;
			this.obj = obj;
			this.target = target;
			this.path = path;
			path.reset();
		}

		protected virtual Vector3 target_point()
		{
			return target.transform.position;
		}

		public IEnumerator get_coroutine()
		{
			isRunning = true;
			if (path.get_head() == null || path.get_next_node() == null)
			{
				NavMeshPath navMeshPath = new NavMeshPath();
				NavMesh.CalculatePath(obj.transform.position, target_point(), NavMesh.AllAreas, navMeshPath);
				path.reset();
				path.import_path(navMeshPath, path);
				path.check_two_points_ahead();
			}

			path.move_next_node(obj, agent);
			isRunning = false;
			yield break;
		}
	}
}
