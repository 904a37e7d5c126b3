using UnityEngine;
using UnityEngine.AI;

namespace ASTERS
{
	/// <summary>
	/// The same walk as Seek_Target_Object_Position, toward a point 10 units from the agent
	/// straight away from the shooter.
	/// </summary>
	public class Flee_Danger_State : Seek_Target_Object_Position
	{
		public Flee_Danger_State(NavMeshAgent agent, GameObject obj, ASTERS_Unity.path_controller path)
			: base(agent, obj, null, path)
		{
		}

		protected override Vector3 target_point()
		{
			Vector3 position = obj.transform.position;
			return position + (position - Manager.Instance.shooter.position).normalized * 10;
		}
	}
}
