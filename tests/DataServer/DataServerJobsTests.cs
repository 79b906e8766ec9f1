/*
 * Drives DataLogger's private DoEventLog through reflection, one call per simulated scan. Each
 * scan passes a cloned copy of a 680-register array, with a clock that moves one second per call.
 * The logger's two web-service proxies are redirected to a loopback SOAP server. Its callback
 * Record appends each method name to a shared list, plus the heat number or zipped flag where the
 * call carries one. LoadMap reads the register map once from the output directory and installs it
 * in ModbusServer.Instance before any logger is built. Each test then compares the recorded call
 * order with the one expected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Burners.DataServer;
using Burners.LogPackage;
using Xunit;

namespace Burners.Tests.DataServer
{
	// The DataLogger's event detection (DoEventLog, run on every 1 s scan) on register scans laid out as the register
	// map (run/Web/BurnersObjectsMap.xml): data[i] is register 40001+i. Its web-service proxies are pointed at a
	// loopback listener that records the SOAP calls and answers each with an empty response.
	public class DataServerJobsTests : IDisposable
	{
		/// <summary>
		/// Indices into data. Since data[i] is register 40001+i, SeqNo is register 40001 and
		/// CarbCount is register 40349. HeatNumber3 and HeatNumber4 together give the heat number:
		/// 12 and 3456 are recorded as 123456.
		/// </summary>
		private const int SeqNo = 0, HeatSeqNo = 1, HeatNumber3 = 4, HeatNumber4 = 5, CarbCount = 348, SlagCount = 451;

		/// <summary>
		/// Being static, the map is read and installed in ModbusServer once, before the first test
		/// instance is built, and all tests share it.
		/// </summary>
		private static readonly PackageDefinition Map = LoadMap();
		private readonly LoopbackSoapServer web;
		private readonly List<string> calls = new List<string>();
		/// <summary>
		/// Activator with nonPublic true can build the logger even where its constructor is not
		/// public. Each test instance gets its own logger, so event state does not carry over
		/// between tests.
		/// </summary>
		private readonly DataLogger logger = (DataLogger)Activator.CreateInstance(typeof(DataLogger), true);
		/// <summary>
		/// Large enough for the highest index written (451); all registers start at zero.
		/// </summary>
		private readonly ushort[] data = new ushort[680];
		private DateTime time = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		private static PackageDefinition LoadMap()
		{
			PackageDefinition map = new PackageDefinition(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BurnersObjectsMap.xml")));
			// Both slots of ModbusServer's private definition array get the same map, so a lookup
			// at either index reaches it.
			typeof(ModbusServer).GetField("_packDefinition", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ModbusServer.Instance, new PackageDefinition[] { map, map });
			return map;
		}

		public DataServerJobsTests()
		{
			web = new LoopbackSoapServer(Record);
			foreach (string field in new[] { "_heatLogsService", "_eventLogsService" })
			{
				object proxy = typeof(DataLogger).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(logger);
				// Each proxy's URL ends in its own field name, so the two services are told apart
				// on the loopback server.
				proxy.GetType().GetProperty("Url").SetValue(proxy, web.Url + field);
			}
		}

		public void Dispose()
		{
			web.Dispose();
		}

		private string Record(string method, string body)
		{
			// Locked because Calls reads the list while the listener may still be adding to it.
			lock (calls)
				calls.Add(method + (method == "SetHeatNumber" ? " " + Between(body, "<heatNumber>", "<") : method == "AddHeatLogBuffer" ? " " + Between(body, "<zipped>", "<") : ""));
			return "";
		}

		private static string Between(string s, string start, string end)
		{
			int i = s.IndexOf(start) + start.Length;
			return s.Substring(i, s.IndexOf(end, i) - i);
		}

		// One scan: the registers as they are now, seen one second after the last scan.
		private void Scan(params int[] writes)
		{
			// Arguments come in index/value pairs; an odd count throws on writes[i + 1]. Values
			// are cast to ushort, so -1 would be stored as 65535.
			for (int i = 0; i < writes.Length; i += 2)
				data[writes[i]] = (ushort)writes[i + 1];
			time = time.AddSeconds(1);
			// The clone gives DoEventLog a snapshot that later writes to data do not change.
			typeof(DataLogger).GetMethod("DoEventLog", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(logger, new object[] { time, new Package(2, Map, (ushort[])data.Clone()) });
		}

		private string[] Calls()
		{
			lock (calls)
				return calls.Where(c => c != "ProcessHeatExternalLogs").ToArray(); // sent asynchronously
		}

		[Fact]
		public void HeatOnTheRegistersIsLoggedWithItsNumberCarbonEstimationAndSlagSample()
		{
			// An all-zero first scan sets the baseline the next scans are compared against.
			Scan();
			Scan(HeatSeqNo, 1, SeqNo, 1);
			Scan(HeatNumber3, 12, HeatNumber4, 3456, SeqNo, 2);
			Scan(CarbCount, 1, SeqNo, 3);
			Scan(SlagCount, 1, SeqNo, 4);
			Scan(HeatSeqNo, 2, SeqNo, 5);
			Assert.Equal(new[] {
				"SetHeatResume", "AddHeatLogBuffer true", "AddNewHeatLog",
				"SetHeatNumber 123456", "SaveCarbEstim", "SaveSlagSample",
				"SetHeatResume", "AddHeatLogBuffer true", "AddNewHeatLog" }, Calls());
		}

		[Fact]
		public void EventsAreLookedForOnlyWhenSeqNoChangesAndCountersResetOrJumpingFromZeroRaiseNone()
		{
			Scan();
			Scan(HeatSeqNo, 1, CarbCount, 1);
			Assert.Empty(Calls());
			// Changes made while SeqNo stood still are picked up once it moves: the heat start and
			// the carbon count are both reported in this scan.
			Scan(SeqNo, 1);
			Assert.Equal(new[] { "SetHeatResume", "AddHeatLogBuffer true", "AddNewHeatLog", "SaveCarbEstim" }, Calls());
			// Counters falling back to zero raise no call.
			Scan(CarbCount, 0, HeatSeqNo, 0, SeqNo, 2);
			// Jumps from zero (0→5, 0→3) raise nothing either; only the step 5→6 that follows
			// counts.
			Scan(CarbCount, 5, SlagCount, 3, SeqNo, 3);
			Assert.Equal(4, Calls().Length);
			Scan(CarbCount, 6, SeqNo, 4);
			Assert.Equal("SaveCarbEstim", Calls().Last());
		}
	}
}
