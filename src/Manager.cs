using UnityEngine;

namespace ASTERS
{
	/// <summary>
	/// The scene's singleton: the agent registry, the exits, the shooter and whether the event has
	/// started.
	/// </summary>
	public class Manager : MonoBehaviour
	{
		public static Manager Instance { get; private set; }
		public DataStore data;
		public bool Running;
		public bool TriggerAvent;
		public GameObject[] list_of_exits;
		public Transform shooter;

		void Awake()
		{
			Instance = this;
			data = new DataStore();
			Running = true;
		}

		void Start()
		{
			list_of_exits = GameObject.FindGameObjectsWithTag("exit");
			shooter = GameObject.FindGameObjectWithTag("shooter").transform;
		}
	}
}
