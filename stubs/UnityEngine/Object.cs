// Plain stand-in for the Unity engine: objects, components and behaviours of a scene laid out in code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		/// <summary>
		/// A GameObject takes its components with it; the object leaves the world at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
			{
				obj.destroyed = true;
			}
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.components.Where(c => !c.gone).OfType<T>().ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		internal bool started;
		internal bool gone => destroyed || gameObject.destroyed;

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public string tag
		{
			get => gameObject.tag;
			set => gameObject.tag = value;
		}

		public bool CompareTag(string tag)
		{
			return gameObject.CompareTag(tag);
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// The stand-in has no hierarchy: it looks on the same object.
		/// </summary>
		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Runs the routine at once up to its first yield; the frame loop resumes it.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.start(this, routine);
		}

		public void StopCoroutine(IEnumerator routine)
		{
			Engine.stop(this, routine);
		}

		public void StopAllCoroutines()
		{
			Engine.stop(this, null);
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int resumeFrame;
		internal Coroutine waitFor;
		internal bool done;

		internal Coroutine()
		{
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T) AddComponent(typeof(T));
		}

		/// <summary>
		/// Adds what [RequireComponent] names first, then calls the new component's Awake at once.
		/// </summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (!components.Exists(required.type.IsInstanceOfType))
				{
					AddComponent(required.type);
				}
			}

			Component component = (Component) Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Engine.components.Add(component);
			Engine.send(component, "Awake");
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(g => !g.destroyed && g.CompareTag(tag)).ToArray();
		}
	}

	/// <summary>
	/// Position only: there is no rotation here, so right and forward are the world axes.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 right => new Vector3(1, 0, 0);
		public Vector3 forward => new Vector3(0, 0, 1);
	}
}
