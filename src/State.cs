using System.Collections;
using UnityEngine;

namespace ASTERS
{
	/// <summary>
	/// An agent's current state: the action it runs and the id of that state.
	/// </summary>
	public class State
	{
		private Action_State_Interface action;
		public int Id { get; private set; }
		// The action when it is a component, so that it can be destroyed before a switch.
		public MonoBehaviour _currentScript => action as MonoBehaviour;

		public State(Action_State_Interface action, int id)
		{
			set_state(action, id);
		}

		public State(Action_State_Interface action) : this(action, 0)
		{
		}

		public void set_state(Action_State_Interface action, int id)
		{
			this.action = action;
			Id = id;
		}

		public Action_State_Interface get_action()
		{
			return action;
		}

		public IEnumerator getCoroutine()
		{
			return action.get_coroutine();
		}
	}

	public class State_Controller
	{
	}
}
