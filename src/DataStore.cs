using System;
using System.Collections.Generic;
using UnityEngine;

namespace ASTERS
{
	public class DataStore
	{
		//keeps track of all agents running in the map assigning them an id on creation

		//all data loggers are stored here and are addressed by the agent
		public DateTime startTime;
		public DateTime emdTime;
		private DataUnitCivilians dd;

		public Dictionary<int, DataAgent> agentDictionary;
		
		public int Agent_count { get; set; }
		
		public int Shooter_count { get; set; }
		public Transform Shooter_T { get; set; }
		
	
		public DataStore()
		{
			agentDictionary = new Dictionary<int, DataAgent>();
			startTime = DateTime.Now;
		}
		

	
		public void increase_civ_count()
		{
			this.Agent_count++;
		}
		public void increase_shooter_count()
		{
			this.Shooter_count++;
		}
		//	only once for each agent

		public DataAgent addNewAgent(int id, GameObject g)
		{
			DataAgent d = new DataAgent(id , g.transform, g);

			agentDictionary.Add(id, d);
			return d;
		}

		public DataAgent getDataAgent(int id)
		{
			// Throws KeyNotFoundException for an id that was never registered.
			return agentDictionary[id];
		}

		public override string ToString()
		{
			return "Start Time = " + startTime + " data civ = : " + dd;
		}

		public StoredData getData(int agentcount, int shooterCount, DateTime startTime, DateTime endTime)
		{
			return new StoredData(agentcount,shooterCount,startTime,endTime);
		}
	}

	public class StoredData {
		
		public StoredData(int agentcount, int shooterCount, DateTime startTime, DateTime endTime)
		{
			agentNum = agentcount;
			shooterNum = shooterCount;
			this.startTime = startTime;
			this.endTime = endTime;
		}
		
		public int agentNum;
		public int shooterNum;
		public DateTime startTime;
		public DateTime endTime;

	}
}
