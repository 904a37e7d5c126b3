// Plain stand-in for the Unity engine: the frame loop that Unity runs over a loaded scene.
// Only the stand-in has this class; a host program lays a scene out in code and calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		// Fixed so that runs repeat; real-time waits use the same clock.
		internal const float frameTime = 0.02f;
		internal const int seed = 1;
		internal static int frame;
		internal static int levelStartFrame;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>
		/// Clears the world, the clock, the scene index, the axes and the random seed.
		/// </summary>
		public static void Reset()
		{
			objects.Clear();
			components.Clear();
			coroutines.Clear();
			touching.Clear();
			Debug.lines.Clear();
			Input.axes.Clear();
			Random.generator = new System.Random(seed);
			SceneManager.activeIndex = 0;
			frame = 0;
			levelStartFrame = 0;
		}

		public static void Run(float seconds)
		{
			for (int i = (int) Math.Round(seconds / frameTime); i > 0; i--)
			{
				Step();
			}
		}

		public static void Step()
		{
			frame++;
			Debug.lines.Clear();
			// By index, so that a component added in a Start is started in the same frame.
			for (int i = 0; i < components.Count; i++)
			{
				if (!components[i].started)
				{
					components[i].started = true;
					send(components[i], "Start");
				}
			}

			every("FixedUpdate");
			check_triggers();
			every("Update");
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (!c.done && frame >= c.resumeFrame && (c.waitFor == null || c.waitFor.done))
				{
					advance(c);
				}
			}

			foreach (GameObject g in objects)
			{
				g.components.RemoveAll(c => c.gone);
			}
			components.RemoveAll(c => c.gone);
			objects.RemoveAll(g => g.destroyed);
			coroutines.RemoveAll(c => c.done || c.owner.gone);
		}

		private static void every(string message)
		{
			foreach (Component c in components.ToArray())
			{
				if (c.started)
				{
					send(c, message);
				}
			}
		}

		/// <summary>
		/// Calls the method of that name on the component's class, private ones too, as Unity does.
		/// </summary>
		internal static void send(Component component, string message, params object[] args)
		{
			MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		/// <summary>
		/// OnTriggerEnter goes to both objects in the first frame that two spheres overlap while one
		/// of them is a trigger.
		/// </summary>
		private static void check_triggers()
		{
			Collider[] colliders = components.OfType<Collider>().ToArray();
			for (int i = 0; i < colliders.Length; i++)
			{
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Collider a = colliders[i];
					Collider b = colliders[j];
					if (!(a.isTrigger || b.isTrigger) ||
					    Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius)
					{
						touching.Remove((a, b));
					}
					else if (touching.Add((a, b)))
					{
						tell(a.gameObject, b);
						tell(b.gameObject, a);
					}
				}
			}
		}

		private static void tell(GameObject g, Collider other)
		{
			foreach (Component c in g.components.ToArray())
			{
				send(c, "OnTriggerEnter", other);
			}
		}

		internal static Coroutine start(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			advance(c);
			return c;
		}

		/// <summary>
		/// null waits one frame, a wait that much time but never less than one frame, and a nested
		/// routine or Coroutine until it ends.
		/// </summary>
		private static void advance(Coroutine c)
		{
			c.waitFor = null;
			if (!c.routine.MoveNext())
			{
				c.done = true;
				return;
			}

			c.resumeFrame = frame + 1;
			switch (c.routine.Current)
			{
				case IEnumerator nested:
					c.waitFor = start(c.owner, nested);
					break;
				case Coroutine other:
					c.waitFor = other;
					break;
				case WaitForSeconds wait:
					c.resumeFrame = frame + Math.Max(1, (int) Math.Ceiling(wait.seconds / frameTime - 0.001f));
					break;
			}
		}

		internal static void stop(MonoBehaviour owner, IEnumerator routine)
		{
			foreach (Coroutine c in coroutines)
			{
				if (c.owner == owner && (routine == null || c.routine == routine))
				{
					c.done = true;
				}
			}
		}
	}
}
