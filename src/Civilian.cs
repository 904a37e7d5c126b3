/*
 * Drives a civilian NavMeshAgent through a per-frame state check. check_state returns OBJECTIVE
 * until the manager's TriggerAvent is set. After that it returns DANGER while a raycast reaches
 * the shooter and SEEK_EXIT otherwise. testState compares that answer with current_state: it
 * restarts the same action when that action is idle, and on a change it destroys the old script
 * and installs the new action. Start registers the agent in the shared data store. Entering an
 * "exit" trigger destroys the civilian.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.AI;



namespace ASTERS
{
	public class Civilian : IAgent_abstract
	{

		State_Controller controller;


		private NavMeshAgent agent;
		private Animator ani;
		private ASTERS_Unity.path_controller current_path;
		Action_State_Interface test;
		private bool seenShooter;

		// Start is called before the first frame update
		void Start()
		{
			Debug.Log("onstart");
			agent = GetComponent<NavMeshAgent>();
			ani = GetComponentInChildren<Animator>();
			

			//assigns a global id to the agent and adds the agent to the data dict.
			controller = new State_Controller();
			// Example: with Agent_count at 3, the id is 203 and the count becomes 4.
			Agent_Id = 200 + Manager.Instance.data.Agent_count;
			Manager.Instance.data.increase_civ_count();
			Manager.Instance.data.addNewAgent(Agent_Id, this.gameObject);
			current_path = new ASTERS_Unity.path_controller();
			// Every civilian starts in the objective state.
			current_state = new State(Move_To_Objective.create_Move_To_Objective(agent,this.gameObject),(int) States.OBJECTIVE);
			this.isRunning = false;

			StartCoroutine(Select_State_coroutine());
			
		}

		// Update is called once per frame
		void Update()
		{
			// The animator's "speed" parameter follows the current NavMeshAgent speed.
			ani.SetFloat("speed", Vector3.Magnitude(agent.velocity));

			current_path.DebugDrawColoredRectangle(this.gameObject.transform.position, 1, Color.yellow);
			current_path.Drawlist(this.gameObject);
		}
		/// <summary>
		/// behaving coroutine
		/// </summary>
		/// <returns></returns>
		IEnumerator Select_State_coroutine()
		{

			while (Manager.Instance.Running == true)
			{
				testState();
				// A zero-second wait resumes on the next frame, so the state is checked about once
				// per frame.
				yield return new WaitForSeconds(0f);
			}

		}

		/// <summary>
		/// Starts the current state's coroutine only when its action is not already running.
		/// </summary>
		public void tttState()
		{
			if (!current_state.get_action().isRunning)
			{

				StartCoroutine(current_state.getCoroutine());
			}
		}
		public void testState()
		{
			//checks weather the current state is compatible, if so run the same state,
			//otherwise check new state and switch to it
			States n = check_state();
			// When the state is unchanged, the running check keeps the same action from being
			// started twice at once.
			if ((int) n == current_state.Id && !current_state.get_action().isRunning)
			{
				
				Start_c(current_state.get_action().get_coroutine());
			}
			else if ((int) n != current_state.Id)
			{
				if (n == States.DANGER)
				{
					seenShooter = true;
				
					// Any exception from Destroy is swallowed, so the state switch still goes
					// ahead.
					try
					{
						Destroy(current_state._currentScript);
					}
					catch (Exception)
					{
					
						
					}
					current_state.set_state(Flee_Danger.Create_Flee_Danger(agent,gameObject, current_path), (int) States.DANGER);
					StartCoroutine(current_state.getCoroutine());

				}else if (n == States.OBJECTIVE)
				{
					try
					{
						Destroy(current_state._currentScript);
					}
					catch (Exception)
					{
						
					}

					current_state.set_state(Move_To_Objective.create_Move_To_Objective(agent, gameObject), (int) States.OBJECTIVE);
					Start_c(current_state.getCoroutine());
				}
				else if (n == States.SEEK_EXIT)
				{
					try
					{
						Destroy(current_state._currentScript);
					}
					catch (Exception)
					{
					}
					current_state.set_state(Move_to_exit.create_move_to_exit(agent, gameObject),(int) States.SEEK_EXIT);
						Start_c(current_state.getCoroutine());
				}
			}
		}
		

		

		public void selectTest()
		{
			
		}

		/// <summary>
		/// Returns only OBJECTIVE, DANGER or SEEK_EXIT; the other States values never come from
		/// here.
		/// </summary>
		public States check_state()
		{
			if (!Manager.Instance.TriggerAvent)
			{
			
			
				return States.OBJECTIVE;
			}
			

			if (check_if_gunman_is_visible() != -1)
			{
				
				return States.DANGER;


			}
			return States.SEEK_EXIT;
		}



		/// <summary>
		/// Makes the same decision as testState against the State passed in, but installs the
		/// Flee_Danger_State and Seek_Target_Object_Position actions, the second aimed at the
		/// closest exit.
		/// </summary>
		public void Select_state(State current_state)
		{
			States n = check_state();
			if (current_state.Id == (int)n && !current_state.get_action().isRunning)
			{
				Start_c(current_state.get_action().get_coroutine());
			}
			else if (current_state.Id != (int)n)
			{
				if (n == States.DANGER)
				{
					current_state.set_state(new Flee_Danger_State(agent,this.gameObject,current_path),(int) States.DANGER);
				}else
				{
					current_state.set_state(new Seek_Target_Object_Position (agent,this.gameObject,find_closest_exit(Manager.Instance.list_of_exits),current_path), (int) States.SEEK_EXIT);
				}
			}
		}
	
			

		

		/// <summary>
		/// The ray has unlimited length and stops at the first collider, so anything between the
		/// agent and the shooter makes this return -1. Otherwise it returns the distance, which is
		/// at least 0.
		/// </summary>
		private float check_if_gunman_is_visible()
		{
			Vector3 target_pos = Manager.Instance.shooter.position;
			Vector3 agent_pos = transform.position;
			RaycastHit hit;
			if (Physics.Raycast(agent_pos, target_pos - agent_pos, out hit, Mathf.Infinity) && hit.collider.gameObject.name == "shooter")
			{

				return Vector3.Distance(target_pos, agent_pos);

			}
			else
			{
				return -1;
			}
		}



		void OnTriggerEnter(Collider other)
		{
			if (other.gameObject.CompareTag("exit"))
			{
				Destroy(this.gameObject);
			}
		}




		/////////////

		private int check_for_group()
		{
			return 1;
		}
		//distence to exit
		private int get_distence_to_exit()
		{
			return 1;


		}

		public int can_move()
		{
			return 1;

		}

	

		public override int Check_state()
		{
			return 1;
		}

		/// <summary>
		/// Explicit values make the cast (int)n match the integer Id stored in State.
		/// </summary>
		public enum States
		{
			DANGER = 0,
			SEEK_EXIT = 1,
			RANDOM = 2,
			WAIT = 3,
			TEST = 4,
			OBJECTIVE = 5,
			SIGNS = 6
		}
	}
}
