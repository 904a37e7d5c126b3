/*
 * Describes the data recorded for each agent. dataAgentContainer holds the live record. DataUnit
 * and DataUnitCivilians copy it, together with the agent's current position and Time.time, into a
 * row snapshot. positionInfo turns each position into text with the invariant culture, so the
 * decimal separator is the same on every machine. DataUnitAbstract carries the fields shared by
 * all snapshot types.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using UnityEngine;

namespace ASTERS
{
	//general data unit for all agents


/// <summary>
/// a struct that holds the data collected by the dataCollector script
/// </summary>
	public struct dataAgentContainer
	{
		/// <summary>
		/// As a struct, the container is copied when it is assigned or returned, so changes made to
		/// a copy do not reach the stored one.
		/// </summary>
		public dataAgentContainer(
			GameObject agentGameObject, 
			Transform agentStartTransform, 
			Transform agentEndTransform,
			int agentId, 
			int exitId, 
			float timeOfExit,
			bool SuccessfullyEscaped, 
			bool seenShooter,
			bool deadState,
			string room, 
			string state,
			string node,
			float StartTime, 
			float EndTime, 
			float currentTime)
		{
			this.agentGameObject = agentGameObject;
			this.agentStartTransform = agentStartTransform;
			this.agentEndTransform = agentEndTransform;
			this.agentId = agentId;
			this.exitId = exitId;
			this.timeOfExit = timeOfExit;
			this.SuccessfullyEscaped = SuccessfullyEscaped;
			this.seenShooter = seenShooter;
			this.deadState = deadState;
			this.room = room;
			this.state = state;
			this.node = node;
			this.currentTime = currentTime;
			this.StartTime = StartTime;
			this.EndTime = EndTime;
			
		}

		/// <summary>
		/// Numeric fields start at -1 and strings at placeholder labels. Start and end both refer
		/// to the same Transform object, so reading either one later gives the object's position at
		/// that moment.
		/// </summary>
		public dataAgentContainer(Transform t, int agentId, GameObject obj)
		{
			agentGameObject = obj;
			agentStartTransform = t;
			agentEndTransform = t;
			this.agentId = agentId;
			this.exitId = -1;
			this.timeOfExit = -1;
			this.SuccessfullyEscaped = false;
			this.seenShooter = false;
			this.deadState = false;
			this.room = "testRoom";
			this.state = "testState";
			this.node = "testNode";
			this.currentTime = -1;
			this.StartTime = -1;
			this.EndTime = -1;



		}



		public GameObject agentGameObject { get; set; }
		public Transform agentStartTransform { get; set; }
		public Transform agentEndTransform { get; set; }
		public int		agentId { get; set; }
		public int		exitId { get; set; }
		public float		timeOfExit { get; set; }
		public bool		SuccessfullyEscaped { get; set; }
		public bool		seenShooter { get; set; }
		public bool		deadState { get; set; }
		public string	room { get; set; }
		public string		state { get; set; }
		public string		node { get; set; }
		public float		currentTime { get; set; }
		public float		StartTime { get; set; }
		public float		EndTime { get; set; }
	
	}


	public abstract class DataUnitAbstract
    {
        

        //contains all role agent information, agent positions , agent variables
        //and data they collect or send

        public float currentTime { get; set; }
        public float StartTime { get; set; }
        public float EndTime { get; set; }
        public positionInfo agentTransform { get; set; }
        public positionInfo agentStartTransform { get; set; }
        public positionInfo agentEndTransform { get; set; }
        public float timeSinceTheStart { get; set; }
        public int exitId { get; set; }
        public double timeOfExit { get; set; }
        public bool SuccessfullyEscaped { get; set; }
        public bool seenShooter { get; set; }
        public bool deadState { get; set; }
        public string room { get; set; }
        public string state { get; set; }
        public string node { get; set; }
        public int agentId { get; set; }

        /// <summary>
        /// Reads T.position when called, so the snapshot keeps the position of that moment even
        /// after the object moves.
        /// </summary>
        public positionInfo TransformToPositionInfo(Transform T, string room, string state) //location on the map
        {
            return new positionInfo(T.position, room,state);
        }
        public positionInfo TransformToPositionInfo(Transform T) //location on the map
        {
            // The labels are the literal words "room" and "state", not the agent's values.
            return new positionInfo(T.position,"room","state");
        }

    }
	
	
	//contains position information. prints in a a set way with room and state; 
	public class positionInfo
	{
		public positionInfo(Vector3 p, string r, string s)
		{
			position = p;
			this.room = r;
			this.state = s;
		}

		/// <summary>
		/// Only this constructor sets rotaion; the others leave it at the Quaternion default.
		/// </summary>
		public positionInfo(Vector3 p, string s, Quaternion q)
		{
			this.position = p;
			this.rotaion = q;
			this.state = s;
			this.room = null;
		}

		public positionInfo(Vector3 p)
		{
			this.position = p;
			this.room = null;
			this.state = null;
		}

		public positionInfo(Vector3 p, string s)
		{
			this.position = p;
			this.room = null;
			this.state = s;
		}
		private Vector3 position;
		public Quaternion rotaion;
		private string room;
		private string state;

		public override string ToString()
		{
			return "aaaaaaaaa wrong toString";
		}

		public string ToString(string p, string r, string s)
		{
			// Each value is printed after the label passed in, for example "pos : (1.0, 2.0, 3.0),
			// r : testRoom, s : testState".
			return p + " : " + position + ", " + r + " : " + room + ", " + s + " : " + state;
		}

		public string ToStringTemp()
		{
			// Semicolons inside the brackets keep the three coordinates from splitting the
			// comma-separated row. For example, (1.5, 0, 2) with testRoom and testState gives
			// "(1.5; 0; 2) , testRoom, testState". A null room or state prints as empty text.
			return "(" + position.x.ToString(CultureInfo.InvariantCulture) + "; " + position.y.ToString(CultureInfo.InvariantCulture) + "; " +
			       position.z.ToString(CultureInfo.InvariantCulture) + ") , " + room + ", " + state;
		}
	}

	// individual DataUnit for each agent_civilian
	public class DataUnitCivilians : DataUnitAbstract
	{
		
		/// <summary>
		/// currentTime is Time.time at construction, not the container's currentTime. timeOfExit
		/// widens from float to double.
		/// </summary>
		public DataUnitCivilians(dataAgentContainer data, Transform agentCurrntT) //location on the map
		{
			
			agentTransform = new positionInfo(agentCurrntT.position, data.room, data.state);
			agentStartTransform = TransformToPositionInfo(data.agentStartTransform, data.room, data.state);
			agentEndTransform = TransformToPositionInfo(data.agentEndTransform, data.room, data.state);
			this.exitId = data.exitId;
			this.timeOfExit = data.timeOfExit;
			this.SuccessfullyEscaped = data.SuccessfullyEscaped;
			this.seenShooter = data.seenShooter;
			this.deadState = data.deadState;
			this.currentTime = Time.time;
			this.StartTime = data.StartTime;
			this.EndTime = data.EndTime;
			this.agentId = data.agentId;
			this.node = data.node;
			this.room = data.room;
			this.state = data.state;
		}

		public override string ToString()
		{
			// The row has 18 comma-separated fields: the id, three fields for each of the three
			// positions, then 8 scalars. The bools print as True or False.
			return this.agentId + ", " + agentTransform.ToStringTemp() + ", " + agentStartTransform.ToStringTemp() + ", " +
			       agentEndTransform.ToStringTemp() + ", " +
			       currentTime.ToString(CultureInfo.InvariantCulture) + ", " + StartTime.ToString(CultureInfo.InvariantCulture) + ", " + EndTime.ToString(CultureInfo.InvariantCulture) + ", " +
			       this.exitId + ", " + this.SuccessfullyEscaped + ", " + this.timeOfExit.ToString(CultureInfo.InvariantCulture) + ", " + this.seenShooter +
			       ", " + this.deadState;
		}
	}

	public class DataUnit : DataUnitAbstract
	{

		/// <summary>
		/// Builds the same snapshot as DataUnitCivilians, and its ToString gives the same 18-field
		/// row; Buffer creates this type.
		/// </summary>
		public DataUnit(dataAgentContainer data, Transform agentCurrntT) //location on the map
		{
			
			agentTransform = new positionInfo(agentCurrntT.position, data.room, data.state);
			agentStartTransform = TransformToPositionInfo(data.agentStartTransform, data.room, data.state);
			agentEndTransform = TransformToPositionInfo(data.agentEndTransform, data.room, data.state);
			this.exitId = data.exitId;
			this.timeOfExit = data.timeOfExit;
			this.SuccessfullyEscaped = data.SuccessfullyEscaped;
			this.seenShooter = data.seenShooter;
			this.deadState = data.deadState;
			this.currentTime = Time.time;
			this.StartTime = data.StartTime;
			this.EndTime = data.EndTime;
			this.agentId = data.agentId;
			this.node = data.node;
			this.room = data.room;
			this.state = data.state;
		}

		public override string ToString()
		{
			return this.agentId + ", " + agentTransform.ToStringTemp() + ", " + agentStartTransform.ToStringTemp() + ", " +
			       agentEndTransform.ToStringTemp() + ", " +
			       currentTime.ToString(CultureInfo.InvariantCulture) + ", " + StartTime.ToString(CultureInfo.InvariantCulture) + ", " + EndTime.ToString(CultureInfo.InvariantCulture) + ", " +
			       this.exitId + ", " + this.SuccessfullyEscaped + ", " + this.timeOfExit.ToString(CultureInfo.InvariantCulture) + ", " + this.seenShooter +
			       ", " + this.deadState;
		}
	}

	public class DataUnitPlayer : DataUnitAbstract
	{
		/// <summary>
		/// Builds a snapshot from separate transforms instead of a container. agentId is not
		/// assigned, so it stays 0.
		/// </summary>
		public DataUnitPlayer(Transform agentCurrntT, Transform agentStartT, Transform agentEndT, int exitId, double timeOfExit,
			bool SuccessfullyEscaped, bool seenShooter, bool deadState, float StartTime, float EndTime, string Node, string room,
			string state)
		{
		
			agentTransform = TransformToPositionInfo(agentCurrntT, room, state);
			agentStartTransform = TransformToPositionInfo(agentStartT, room, state);
			agentEndTransform = TransformToPositionInfo(agentEndT, room, state);
			this.exitId = exitId;
			this.timeOfExit = timeOfExit;
			this.SuccessfullyEscaped = SuccessfullyEscaped;
			this.seenShooter = seenShooter;
			this.deadState = deadState;
			this.currentTime = Time.time;
			this.StartTime = StartTime;
			this.EndTime = EndTime;
			this.node = Node;
			this.room = room;
			this.state = state;
		}

       public override string ToString()
       {
           // A player snapshot prints as a single space, not as a data row.
           return " ";
       }

		public void updateDataUnit()
		{
			Debug.Log("ADA");
		}

	}

	public class DataUnitShooter : DataUnitAbstract
	{
		/// <summary>
		/// A list of per-target records; nothing here creates or fills it.
		/// </summary>
		private List<tartgetInformation> targetAgentInformation;


		public void updateDataUnit()
		{
		}

	}


	// holds data that is linked to the data  shooter has collected
	public class tartgetInformation : MonoBehaviour
	{
		private int targetId;
		private Time targetTime;
		private bool cought;
		
	}

}
