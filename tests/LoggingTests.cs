/*
 * Checks that one run with a manager, a shooter and two civilians writes a single log file. Its
 * rows keep a fixed field layout and ascending times even under a comma-decimal culture. Also
 * checks that the agent registry and the job queue throw on an unknown id, a repeated id and
 * removal from an empty queue.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace ASTERS.Tests
{
	public class LoggingTests : SceneTest
	{
		[Fact]
		public void one_file_holds_every_agent_in_the_order_queued()
		{
			// On a machine that writes decimals with a comma, the rows keep their fields.
			CultureInfo culture = CultureInfo.CurrentCulture;
			// German formatting writes decimals with a comma, so any number formatted by the
			// current culture would add commas to a row and change the field count checked below.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			manager();
			walker<Shooter>("shooter", new Vector3(0, 0, 15));
			walker<Civilian>("civilian", Vector3.zero);
			walker<Civilian>("civilian", new Vector3(3, 0, 0));
			Engine.Run(1.5f);
			// The culture is put back right after the run, so later parsing and assertions use the
			// machine's own setting.
			CultureInfo.CurrentCulture = culture;

			string file = Assert.Single(Directory.GetFiles("Logs"));
			string[] rows = File.ReadAllLines(file);
			// Every row starts "1, 2", then one of three ids, then a parenthesised triple split by
			// semicolons, then the room and state.
			Assert.All(rows, row => Assert.Matches(@"^1, 2, (100|200|201), \(\S+; \S+; \S+\) , testRoom, testState, ", row));
			Assert.Contains(rows, row => row.StartsWith("1, 2, 100, "));
			Assert.Contains(rows, row => row.StartsWith("1, 2, 200, "));
			// The current time follows the three positions.
			float[] times = rows.Select(row => float.Parse(row.Split(", ")[12], CultureInfo.InvariantCulture)).ToArray();
			// Rows are written in non-decreasing time order.
			Assert.Equal(times.OrderBy(t => t), times);
			// A comma-decimal number anywhere in a row would raise this count above 20.
			Assert.All(rows, row => Assert.Equal(20, row.Split(',').Length));
			// Each agent's first snapshot is kept, whichever Buffer starts last.
			Assert.Equal(3, times.Count(t => t == times[0]));
		}

		[Fact]
		public void registry_and_queue_refuse_what_they_cannot_do()
		{
			DataStore data = new DataStore();
			Assert.Throws<KeyNotFoundException>(() => data.getDataAgent(7));
			GameObject agent = new GameObject("agent");
			data.addNewAgent(7, agent);
			// Adding id 7 a second time is refused instead of replacing the first entry.
			Assert.Throws<System.ArgumentException>(() => data.addNewAgent(7, agent));
			Assert.Throws<System.InvalidOperationException>(() => new jobsQueue().remove());
		}
	}
}
