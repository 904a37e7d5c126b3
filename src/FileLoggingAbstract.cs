using System;
using System.IO;
using UnityEngine;

namespace ASTERS
{
	/// <summary>
	/// Writes the rows of a run to one file, Logs/ under the working directory, named from the
	/// run's start time.
	/// </summary>
	public abstract class FileLoggingAbstract : MonoBehaviour
	{
		public string path = "";

		public void CreateText()
		{
			path = Path.Combine(Directory.GetCurrentDirectory(), "Logs",
				Manager.Instance.data.startTime.ToString("yyyy-MM-dd_HH-mm-ss-fff") + ".csv");
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			if (!File.Exists(path))
			{
				File.WriteAllText(path, "");
			}
		}

		public void printToFile(int shooterCount, int agentCount, DataUnitAbstract unit)
		{
			File.AppendAllText(path, shooterCount + ", " + agentCount + ", " + unit + Environment.NewLine);
		}
	}
}
