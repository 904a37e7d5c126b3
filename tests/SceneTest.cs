using System.IO;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

// The stand-in's world is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ASTERS.Tests
{
	/// <summary>
	/// Each test lays out its small scene as the example does, on a cleared world, and the log
	/// files of its run are deleted after it.
	/// </summary>
	public abstract class SceneTest : System.IDisposable
	{
		protected SceneTest()
		{
			Engine.Reset();
			// The rows queue is static, and a new run starts without the last run's rows.
			Buffer.jobs = null;
		}

		public void Dispose()
		{
			if (Directory.Exists("Logs"))
			{
				Directory.Delete("Logs", true);
			}
		}

		// Named and tagged alike, as Civilian reads the shooter's name and Manager its tag.
		protected static GameObject place(string name, Vector3 position, params System.Type[] parts)
		{
			GameObject g = new GameObject(name);
			g.tag = name;
			g.transform.position = position;
			foreach (System.Type part in parts)
			{
				g.AddComponent(part);
			}

			return g;
		}

		protected static void exit(Vector3 position)
		{
			Collider trigger = place("exit", position, typeof(Collider)).GetComponent<Collider>();
			trigger.radius = 1;
			trigger.isTrigger = true;
		}

		protected static T walker<T>(string name, Vector3 position) where T : IAgent_abstract
		{
			return place(name, position, typeof(Collider), typeof(NavMeshAgent), typeof(Animator), typeof(T)).GetComponent<T>();
		}

		protected static void manager()
		{
			place("manager", Vector3.zero, typeof(Manager));
		}
	}
}
