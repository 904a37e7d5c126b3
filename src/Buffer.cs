/*
 * Samples its agent's data every 0.1 real seconds while the manager is running and adds each
 * sample to one static jobsQueue. It also starts a print coroutine that writes queued rows to the
 * file path whenever that coroutine is not already running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ASTERS
{
	public class Buffer : FileLoggingAbstract
	{
		public DataAgent thisAgent { get; set; }
		public static jobsQueue jobs;
		private bool printIsRunning;
		private int count;
		
		
		// Start is called before the first frame update
		private void Start()
		{
			if (path == "")
			{
				CreateText();
			}

			count = 0;
			// One queue serves every agent's Buffer: a later Buffer keeps the rows already queued.
			if (jobs == null)
			{
				jobs = new jobsQueue();
			}
			startBufferCorutine();
		}
		public void startBufferCorutine()
		{
			StartCoroutine(Buffer_coroutine());
		}

		/// <summary>
		/// Each sample copies the agent's container and its position at that moment into a new
		/// DataUnit.
		/// </summary>
		private IEnumerator Buffer_coroutine()
		{
			while (Manager.Instance.Running)
			{
				addJob(new DataUnit(thisAgent.buildCivDataunit(), thisAgent.agentGameObject.transform));
				yield return new WaitForSecondsRealtime(.100f);
			}

			yield return new WaitForSecondsRealtime(1);
		}


		public void addJob(DataUnitAbstract dd)
		{
			jobs.add(dd);
			if (!printIsRunning)
			{
				StartCoroutine(printCoroutine());
			}
		}

		public DataUnitAbstract removeJobs()
		{
			return jobs.remove();
		}

		private IEnumerator printCoroutine()
		{
			printIsRunning = true;
			// There is no yield inside the loop, so the queue drains within a single frame. Rows
			// queued before Time.time passes 1, or while the file does not exist, wait until a
			// later addJob.
			while (
				Time.time > 1 && System.IO.File.Exists(path) && jobs.count() != 0)
			{
				DataUnitAbstract dataUnitToPrint = removeJobs();
				printToFile(Manager.Instance.data.Shooter_count, Manager.Instance.data.Agent_count, dataUnitToPrint);
			}

			printIsRunning = false;
			yield return null;
		}
	}

}
