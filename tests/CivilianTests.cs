/*
 * xUnit scenarios for Civilian: roaming before the event, leaving by the closer of two exits while
 * a wall hides the shooter, fleeing a visible shooter along a refined path, and Select_state
 * choosing a seek toward the exit. Most set Manager.Instance.TriggerAvent by hand after one step
 * instead of running 20 s to the event.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace ASTERS.Tests
{
	public class CivilianTests : SceneTest
	{
		private static readonly Vector3 closer_exit = new Vector3(6, 0, 0);

		// Two exits, and a shooter behind a wall.
		private static Civilian hidden_from_shooter()
		{
			manager();
			exit(closer_exit);
			// From the civilian at the origin this exit is 12 units away, twice the 6 of
			// closer_exit.
			exit(new Vector3(-12, 0, 0));
			place("shooter", new Vector3(0, 0, 20), typeof(Collider));
			// A radius-4 sphere at z = 10 lies across the line from the origin to the shooter at z
			// = 20, so a ray from the civilian meets the wall first.
			place("wall", new Vector3(0, 0, 10), typeof(Collider)).GetComponent<Collider>().radius = 4;
			Civilian civilian = walker<Civilian>("civilian", Vector3.zero);
			// One step runs each component's Start before the event is switched on.
			Engine.Step();
			Manager.Instance.TriggerAvent = true;
			return civilian;
		}

		[Fact]
		public void pursues_an_objective_before_the_event()
		{
			manager();
			place("shooter", new Vector3(0, 0, 20), typeof(Collider));
			Vector3 start = new Vector3(5, 0, 5);
			Civilian civilian = walker<Civilian>("civilian", start);
			Engine.Run(3);

			Assert.Equal(200, civilian.Agent_Id);
			Assert.Same(civilian.gameObject, Manager.Instance.data.getDataAgent(200).agentGameObject);
			Assert.Equal(5, civilian.current_state.Id);
			// Objectives lie within 10 units of the start, and 3 s of walking must have moved it
			// at least half a unit.
			Assert.InRange(Vector3.Distance(civilian.transform.position, start), 0.5f, 10f);
		}

		[Fact]
		public void walks_to_the_closer_exit_and_leaves_by_it()
		{
			Civilian civilian = hidden_from_shooter();
			Vector3 last = civilian.transform.position;
			// 250 frames are 5 s; the loop stops once the civilian is removed, so last keeps its
			// position from the frame before removal.
			for (int i = 0; i < 250 && Object.FindObjectsOfType<Civilian>().Length > 0; i++)
			{
				last = civilian.transform.position;
				Engine.Step();
			}

			Assert.Equal(1, civilian.current_state.Id);
			Assert.Empty(Object.FindObjectsOfType<Civilian>());
			Assert.InRange(Vector3.Distance(last, closer_exit), 0f, 1.6f);
		}

		[Fact]
		public void flees_a_visible_shooter_along_a_refined_path()
		{
			manager();
			Vector3 shooter_start = new Vector3(0, 0, 8);
			place("shooter", shooter_start, typeof(Collider));
			Civilian civilian = walker<Civilian>("civilian", Vector3.zero);
			Engine.Step();
			float before = Vector3.Distance(civilian.transform.position, shooter_start);
			Manager.Instance.TriggerAvent = true;
			Engine.Step();
			// Engine.Step clears Debug.lines at its start, so the count below sees only the
			// segments drawn in this last step.
			Engine.Step();

			Assert.Equal(0, civilian.current_state.Id);
			// Drawlist links the civilian to the head and each node to the next in black: more
			// than two links mean points were inserted before the flee target.
			Assert.True(Debug.lines.Count(l => l.color.Equals(Color.black)) > 2);
			Engine.Run(2);
			// The flee target is 10 units straight away from the shooter; 2 s at speed 3.5 allow
			// up to 7 units, so the gap should grow by more than 5.
			Assert.True(Vector3.Distance(civilian.transform.position, shooter_start) > before + 5);
		}

		[Fact]
		public void select_state_seeks_the_closest_exit_along_the_path()
		{
			Civilian civilian = hidden_from_shooter();
			civilian.Select_state(civilian.current_state);

			Assert.Equal(1, civilian.current_state.Id);
			Assert.IsType<Seek_Target_Object_Position>(civilian.current_state.get_action());
			float before = Vector3.Distance(civilian.transform.position, closer_exit);
			// Twenty frames are 0.4 s, room for 1.4 units at speed 3.5, so the test asks for at
			// least 1 unit closer.
			for (int i = 0; i < 20; i++)
			{
				civilian.Select_state(civilian.current_state);
				Engine.Step();
			}

			Assert.True(Vector3.Distance(civilian.transform.position, closer_exit) < before - 1);
		}
	}
}
