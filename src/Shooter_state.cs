using System;
using System.Collections;
using UnityEngine;
using UnityEngine.AI;

namespace ASTERS
{
	/// <summary>
	/// After the event: walks to the civilian closest to the shooter; with none left it does
	/// nothing.
	/// </summary>
	public class Shooter_state : MonoBehaviour, Action_State_Interface
	{
		private NavMeshAgent agent;
		private IAgent_abstract self;
		public bool isRunning { get; private set; }

		public static Shooter_state create_Shooter_state(NavMeshAgent agent, GameObject obj)
		{
			Shooter_state action = obj.AddComponent<Shooter_state>();
			action.agent = agent;
			action.self = obj.GetComponent<IAgent_abstract>();
			return action;
		}

		public IEnumerator get_coroutine()
		{
			isRunning = true;
			GameObject closest = self.find_closest_exit(Array.ConvertAll(FindObjectsOfType<Civilian>(), c => c.gameObject));
			if (closest != null)
			{
				agent.SetDestination(closest.transform.position);
			}

			isRunning = false;
			yield break;
		}
	}
}
