using UnityEngine;
using System.Collections;

namespace ASTERS
{
	/// <summary>
	/// Base for scripted agents. It holds the agent id and current state and wraps StartCoroutine
	/// and StopCoroutine. It also provides a tag-checked line-of-sight raycast, a closest-exit
	/// search and a one-second idle coroutine.
	/// </summary>
	public abstract class IAgent_abstract : MonoBehaviour,IAgent
	{
		public bool isRunning;
		public State current_state;
		public int Agent_Id;
		public abstract int Check_state();

		public void Stop_c(IEnumerator current_coroutine)
		{
			StopCoroutine(current_coroutine);
		}

		public void Start_c(IEnumerator current_coroutine)
		{
			StartCoroutine(current_coroutine);
		}
		public void Exit()
		{
			StopAllCoroutines();
		}
		
		public bool Object_Detection_tag(Transform origin, Vector3 destincation, string s)
		{
			var direction = destincation - origin.position;
			var g_position = origin.position;
			RaycastHit hit;
			// The ray starts at this object's position but uses the direction and length measured
			// from origin; the two match when origin is this object's transform.
			if (Physics.Raycast(transform.position, direction, out hit,
				    Vector3.Distance(g_position, destincation)))
			{
				if (hit.collider.tag == s)
				{
					Debug.DrawRay(transform.position, direction, Color.green);
					return true;
				}
			}

			return false;
		}
		public GameObject find_closest_exit(GameObject[] list_ex)
		{

			//function finds closest exit to the agent

			GameObject closest_exit = null;
			float distance = Mathf.Infinity;
			Vector3 position = transform.position;
			foreach (var go in list_ex)
			{
				Vector3 diff = go.transform.position - position;
				// Squared distances give the same order as real distances without a square root.
				// An empty array returns null.
				float curDistance = diff.sqrMagnitude;
				if (curDistance < distance)
				{


					closest_exit = go;
					distance = curDistance;

				}


			}

			return closest_exit;
		}
		
		/// <summary>
		/// Idle state
		/// </summary>
		/// <returns></returns>
		public IEnumerator wait_coroutine()
		{
			yield return new WaitForSeconds(1f);

		}
		
	}
}
