using UnityEngine;
using UnityEngine.AI;

namespace ASTERS
{
	/// <summary>
	/// The host's part: Unity would load the scene; here it is laid out in code and its frames run.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			foreach (float x in new[] { 20f, -20f })
			{
				GameObject exit = place("exit", new Vector3(x, 0, 0));
				exit.tag = "exit";
				Collider trigger = exit.AddComponent<Collider>();
				trigger.radius = 1;
				trigger.isTrigger = true;
			}

			// Civilian's sight check reads the name, Player's and Manager's the tag.
			GameObject shooter = place("shooter", new Vector3(0, 0, 15));
			shooter.tag = "shooter";
			walker(shooter).AddComponent<Shooter>();

			// The wall hides the shooter from some civilians at first.
			place("wall", new Vector3(0, 0, 8)).AddComponent<Collider>().radius = 4;

			foreach (Vector3 spot in new[] { new Vector3(3, 0, 0), new Vector3(-3, 0, 0), new Vector3(0, 0, 3), new Vector3(0, 0, -3) })
			{
				walker(place("civilian", spot)).AddComponent<Civilian>();
			}

			place("player", new Vector3(0, 1, -10)).AddComponent<Player>();
			new GameObject("manager").AddComponent<Manager>();

			// The event starts at 20 s of level time.
			Engine.Run(40);
			System.Console.WriteLine("civilians still in the scene: " + Object.FindObjectsOfType<Civilian>().Length);
			System.Console.WriteLine("log file: " + shooter.GetComponent<Buffer>().path);
		}

		private static GameObject place(string name, Vector3 position)
		{
			GameObject g = new GameObject(name);
			g.transform.position = position;
			return g;
		}

		// What Civilian and Shooter find beside them.
		private static GameObject walker(GameObject g)
		{
			g.AddComponent<Collider>();
			g.AddComponent<NavMeshAgent>();
			g.AddComponent<Animator>();
			return g;
		}
	}
}
