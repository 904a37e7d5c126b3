/*
 * Runs the shooter agent, which has a single action state. Start registers it with id 100 plus
 * Shooter_count. A coroutine runs every 0.2 s: once the time since level load passes
 * TriggerAfterTimeHasPassed it sets the manager's TriggerAvent, which switches civilians out of
 * their objective state. Until then each pass starts a one-second wait; after that it restarts the
 * action whenever it is idle. FixedUpdate publishes the shooter's transform and also raises the
 * trigger once Time.time passes 25.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.AI;

namespace ASTERS
{
	public class Shooter : IAgent_abstract
	{
		private NavMeshAgent agent;
		private Animator ani;
		public Transform spawn;
		public int TriggerAfterTimeHasPassed;
		private ASTERS_Unity.path_controller current_path;
		

		// Start is called before the first frame update
		void Start()
		{
			current_path = new ASTERS_Unity.path_controller();
			agent = GetComponent<NavMeshAgent>();
			ani = GetComponent<Animator>();

			Agent_Id = 100 + Manager.Instance.data.Shooter_count;
			Manager.Instance.data.increase_shooter_count();
			Manager.Instance.data.addNewAgent(Agent_Id, this.gameObject);

			// The 20 set here replaces any inspector value before the coroutine first reads it.
			TriggerAfterTimeHasPassed = 20;
			current_state = new State(Shooter_state.create_Shooter_state(agent,this.gameObject));
			this.isRunning = false;
			StartCoroutine(Select_State_coroutine());
			
		}

		// Update is called once per frame
		void Update()
		{
			current_path.DebugDrawColoredRectangle(this.gameObject.transform.position, 2, Color.red);
			}
		void FixedUpdate()
		{

			Manager.Instance.data.Shooter_T = this.gameObject.transform;
			if (Time.time > 25)
			{
				Manager.Instance.TriggerAvent = true;
			}


		}
		/// <summary>
		/// behaving coroutine
		/// </summary>
		/// <returns></returns>
		IEnumerator Select_State_coroutine()
		{
			while (Manager.Instance.Running == true)
			{
				if (Time.timeSinceLevelLoad > TriggerAfterTimeHasPassed)
				{
					Manager.Instance.TriggerAvent = true;
				}
				Select_state();
				yield return new WaitForSeconds(0.2f);
			}
			Debug.Log("leaving shooter Select_State_coroutine");
			
		}

		public override int Check_state()
		{
			return 2;
		}

		public void Select_state()
		{
			if (Manager.Instance.TriggerAvent == false)
			{
				// A new wait coroutine starts on each 0.2 s pass until the trigger is raised.
				StartCoroutine(wait_coroutine());
			}
			else if (!current_state.get_action().isRunning)
			{
				StartCoroutine(current_state.getCoroutine());
			}
		}


	




		// helper function to find a rundome spawn point to spawn 
		Transform set_random_spawn()
		{
			GameObject[] spawns = Manager.Instance.list_of_exits;
			// The int Range excludes the maximum, so the index runs from 0 to Length - 1.
			int rnd = UnityEngine.Random.Range(0, spawns.Length);
			return spawns[rnd].transform;
		}
	}
}
