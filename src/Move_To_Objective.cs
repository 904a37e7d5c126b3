using System;
using System.Collections;
using UnityEngine;
using UnityEngine.AI;

namespace ASTERS
{
	/// <summary>
	/// Before the event: walks to a random point within 10 units of where the agent stood when the
	/// action was made, and picks a new one once within 1 unit of it.
	/// </summary>
	public class Move_To_Objective : MonoBehaviour, Action_State_Interface
	{
		private NavMeshAgent agent;
		private Vector3 origin;
		private Vector3 objective;
		public bool isRunning { get; private set; }

		public static Move_To_Objective create_Move_To_Objective(NavMeshAgent agent, GameObject obj)
		{
			Move_To_Objective action = obj.AddComponent<Move_To_Objective>();
			action.agent = agent;
			action.origin = obj.transform.position;
			action.objective = action.pick_objective();
			return action;
		}

		private Vector3 pick_objective()
		{
			float angle = UnityEngine.Random.Range(0f, 2 * MathF.PI);
			float distance = UnityEngine.Random.Range(0f, 10f);
			return origin + new Vector3(MathF.Cos(angle), 0, MathF.Sin(angle)) * distance;
		}

		public IEnumerator get_coroutine()
		{
			isRunning = true;
			if (Vector3.Distance(transform.position, objective) < 1)
			{
				objective = pick_objective();
			}

			agent.SetDestination(objective);
			isRunning = false;
			yield break;
		}
	}
}
