/*
 * xUnit scenarios that lay a scene out through SceneTest's helpers, drive Engine's fixed 0.02 s
 * frames and check the shooter's id, the event switching on at 20 s and the chase, the player's
 * keyboard walk and scene change at an exit, and the sight check past a wall.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using Xunit;

namespace ASTERS.Tests
{
	public class AgentTests : SceneTest
	{
		[Fact]
		public void shooter_starts_the_event_at_20_seconds_and_chases_the_closest_civilian()
		{
			manager();
			exit(new Vector3(0, 0, -40));
			Shooter shooter = walker<Shooter>("shooter", new Vector3(0, 0, 15));
			Civilian closest = walker<Civilian>("civilian", new Vector3(5, 0, 5));
			Civilian other = walker<Civilian>("civilian", new Vector3(-8, 0, 0));
			closest.GetComponent<NavMeshAgent>().speed = 0;
			other.GetComponent<NavMeshAgent>().speed = 0;
			// 19.9 s is 995 frames, still short of the 20 s start; the next 0.4 s (20 frames)
			// crosses it.
			Engine.Run(19.9f);

			Assert.Equal(100, shooter.Agent_Id);
			Assert.Same(shooter.gameObject, Manager.Instance.data.getDataAgent(100).agentGameObject);
			Assert.False(Manager.Instance.TriggerAvent);
			Engine.Run(0.4f);
			Assert.True(Manager.Instance.TriggerAvent);
			// At the default speed of 3.5, 4 s covers 14 units, more than the 11.2 from (0,0,15)
			// to the civilian at (5,0,5); the other civilian is 17 away.
			Engine.Run(4);
			Assert.InRange(Vector3.Distance(shooter.transform.position, closest.transform.position), 0f, 0.1f);
		}

		[Fact]
		public void player_walks_by_keyboard_and_loads_the_next_scene_at_an_exit()
		{
			manager();
			walker<Shooter>("shooter", new Vector3(0, 0, 15));
			exit(new Vector3(0, 0, -6));
			Player player = place("player", new Vector3(0, 1, -10), typeof(Player)).GetComponent<Player>();
			Engine.Step();
			Assert.Equal(1001, player.Agent_Id);

			Input.SetAxis("Vertical", 1);
			// Lifted to y = 2 so that the step below shows y being brought back to 1.
			player.transform.position = new Vector3(0, 2, -10);
			Engine.Step();
			Assert.Equal(1, player.transform.position.y);
			Assert.True(player.transform.position.z > -10);
			Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
			Engine.Run(1);
			Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		}

		[Fact]
		public void an_agent_away_from_the_origin_sees_what_is_in_front_and_not_what_is_hidden()
		{
			Civilian agent = walker<Civilian>("civilian", new Vector3(10, 0, 10));
			Vector3 target = place("target", new Vector3(10, 0, 16), typeof(Collider)).transform.position;
			Assert.True(agent.Object_Detection_tag(agent.transform, target, "target"));

			// The wall's sphere sits halfway along the 6-unit line to the target, so the ray meets
			// it first.
			place("wall", new Vector3(10, 0, 13), typeof(Collider));
			Assert.False(agent.Object_Detection_tag(agent.transform, target, "target"));
		}
	}
}
