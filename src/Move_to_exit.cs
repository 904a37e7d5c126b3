/*
 * Each run of get_coroutine points the NavMeshAgent at whatever find_closest_exit returns from
 * Manager.Instance.list_of_exits, which Manager.Start fills, so runs need the manager started.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.AI;

namespace ASTERS
{
	/// <summary>
	/// Walks to the exit closest to the agent; Civilian.OnTriggerEnter removes it there.
	/// </summary>
	public class Move_to_exit : MonoBehaviour, Action_State_Interface
	{
		private NavMeshAgent agent;
		private IAgent_abstract self;
		public bool isRunning { get; private set; }

		public static Move_to_exit create_move_to_exit(NavMeshAgent agent, GameObject obj)
		{
			Move_to_exit action = obj.AddComponent<Move_to_exit>();
			action.agent = agent;
			action.self = obj.GetComponent<IAgent_abstract>();
			return action;
		}

		public IEnumerator get_coroutine()
		{
			// The body ends before any yield, so isRunning is false again when the first step
			// returns.
			isRunning = true;
			agent.SetDestination(self.find_closest_exit(Manager.Instance.list_of_exits).transform.position);
			isRunning = false;
			yield break;
		}
	}
}
