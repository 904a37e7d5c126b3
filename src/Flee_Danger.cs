using System.Collections;
using UnityEngine;
using UnityEngine.AI;

namespace ASTERS
{
	/// <summary>
	/// The component that Civilian switches to on seeing the shooter; it runs a Flee_Danger_State
	/// on the civilian's path.
	/// </summary>
	public class Flee_Danger : MonoBehaviour, Action_State_Interface
	{
		private Flee_Danger_State flee;
		public bool isRunning => flee.isRunning;

		public static Flee_Danger Create_Flee_Danger(NavMeshAgent agent, GameObject obj, ASTERS_Unity.path_controller path)
		{
			Flee_Danger action = obj.AddComponent<Flee_Danger>();
			action.flee = new Flee_Danger_State(agent, obj, path);
			return action;
		}

		public IEnumerator get_coroutine()
		{
			return flee.get_coroutine();
		}
	}
}
