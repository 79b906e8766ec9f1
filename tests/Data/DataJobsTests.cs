/*
 * Runs integration tests of the data layer. SQLite repositories for heat logs, event logs,
 * diagnostics, alarms and external logs are built in a per-test temporary folder and filled at
 * fixed offsets from T0. HeatWithTwoHeats is the shared setup: heat 1001 runs from T0 to T0+50
 * min, heat 1002 from T0+1 h to T0+2 h. The later tests work in memory on series, NCalc
 * expressions over a Modbus-mapped package, attached variable managers and condition filtering of
 * series.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using Burners.Data.DataAccess;
using Burners.Data.Entities;
using Burners.LogPackage;
using Kernel.Message;
using NCalc;
using Xunit;

namespace Burners.Tests.Data
{
	public class DataJobsTests : IDisposable
	{
		private static readonly DateTime T0 = new DateTime(2021, 3, 4, 10, 0, 0, DateTimeKind.Utc);
		/// <summary>
		/// xUnit makes a new instance for each test, so each test gets its own folder and stores
		/// never share files. Dispose deletes the folder with everything in it.
		/// </summary>
		private readonly string _root = Path.Combine(Path.GetTempPath(), "BurnersData" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			if (Directory.Exists(_root))
				Directory.Delete(_root, true);
		}

		private DataAccessContext Ctx(string folder)
		{
			return new DataAccessContext(Path.Combine(_root, folder));
		}

		/// <summary>
		/// Builds a one-row heat resume with EndTime, Duration in seconds and POn. The other
		/// columns of the HeatLogsUtils layout stay unset.
		/// </summary>
		private static Table Resume(DateTime end, double duration, double pOn)
		{
			Table t = HeatLogsUtils.New;
			DataLine line = t.NewDataLine();
			line["EndTime"] = end;
			line["Duration"] = duration;
			line["POn"] = pOn;
			t.Add(line);
			return t;
		}

		/// <summary>
		/// NewHeatLog is called only for the first start. Heat 1002 is recorded by number and
		/// resume alone.
		/// </summary>
		private IHeatLogsRepository HeatWithTwoHeats()
		{
			IHeatLogsRepository heats = RepositoryFactory.CreateHeatLogsRepository(DataSourceType.SQLite, Ctx("HeatLogs"));
			heats.NewHeatLog(T0);
			heats.SaveHeatNumber(T0, 1001);
			heats.SaveHeatResume(T0, Resume(T0.AddMinutes(50), 3000, 12.5));
			heats.SaveHeatNumber(T0.AddHours(1), 1002);
			heats.SaveHeatResume(T0.AddHours(1), Resume(T0.AddHours(2), 3600, 20));
			return heats;
		}

		[Fact]
		public void HeatLogPackageFileIsSavedAndFoundByTime()
		{
			IHeatLogsRepository heats = HeatWithTwoHeats();
			Composite package = new Composite("TrendsPackage");
			package.Properties.Add("Version", 2);
			package.Properties.Add("StartTime", T0);
			package.Properties.Add("Duration", 3000.0);
			// The package covers T0 plus 3000 s, which is T0+50 min and matches heat 1001's
			// resume. So T0+20 min lies inside it and T0+70 min outside.
			heats.SaveHeatLogFile(package);

			Assert.Equal(2, MessageHandler.Unserialize(heats.GetPackage(T0)).Properties["Version"]);
			Assert.True(heats.ContainsPackage(T0.AddMinutes(20)));
			Assert.False(heats.ContainsPackage(T0.AddMinutes(70)));
			// The span is given later time first and still finds the one package.
			Assert.Single(heats.GetPackages(T0.AddHours(3), T0.AddMinutes(-5)));
			Assert.Equal(T0, heats.GetPackageStartTime(T0.AddMinutes(20)));
			Assert.Equal(T0.AddMinutes(50), heats.GetPackageEndTime(T0.AddMinutes(20)));
		}

		[Fact]
		public void PastHeatIsFoundAtItsStartAndGetsOnlyItsOwnPackage()
		{
			// 010 stamps a heat's end with the clock, a moment after the next heat started.
			IHeatLogsRepository heats = RepositoryFactory.CreateHeatLogsRepository(DataSourceType.SQLite, Ctx("HeatLogs"));
			for (int i = 0; i < 3; i++)
			{
				// Heats start at T0, T0+30 and T0+60 min, each plus 123 ms. Each heat ends 30 min
				// 11 ms after its start, which is 11 ms after the next heat starts, so consecutive
				// heats overlap by 11 ms.
				DateTime start = T0.AddMinutes(30 * i).AddMilliseconds(123);
				heats.NewHeatLog(start);
				heats.SaveHeatNumber(start, 1001 + i);
				heats.SaveHeatResume(start, Resume(start.AddMinutes(30).AddMilliseconds(11), 1800, i));
				Composite package = new Composite("HeatLog");
				package.Properties.Add("StartTime", start);
				package.Properties.Add("Duration", 1800.0);
				heats.SaveHeatLogFile(package);
			}

			DateTime second = T0.AddMinutes(30).AddMilliseconds(123);
			// At the second heat's exact start the lookup gives 1002, although heat 1001's end
			// lies 11 ms later. HeatNumber comes back as a double.
			Assert.Equal(1002.0, heats.GetLogsTable(second)[0]["HeatNumber"]);
			// The first package ends exactly at this span's start and the third overlaps its end
			// by 11 ms. Still, only the second heat's package is returned.
			Assert.Single(heats.GetPackages(second, second.AddMinutes(30).AddMilliseconds(11)));
		}

		[Fact]
		public void HeatsWhoseStartsDifferOnlyInTheFractionAreComparedInTimeOrder()
		{
			// Heats started at ":00" and ":00.015": at ":00.010" the first one runs.
			IHeatLogsRepository heats = RepositoryFactory.CreateHeatLogsRepository(DataSourceType.SQLite, Ctx("HeatLogs"));
			// The two starts are 15 ms apart. T0+10 ms lies between them, so heat 1001 is running
			// then, and the heat after T0 is 1002.
			heats.SaveHeatNumber(T0, 1001);
			heats.SaveHeatNumber(T0.AddMilliseconds(15), 1002);

			Assert.Equal(1001.0, heats.GetLogsTable(T0.AddMilliseconds(10))[0]["HeatNumber"]);
			Assert.Equal(1002.0, heats.GetNextHeat(T0)[0]["HeatNumber"]);
		}

		[Fact]
		public void HeatResumeIsReadBackByTimeSpanAndByHeatNumber()
		{
			IHeatLogsRepository heats = HeatWithTwoHeats();

			// A span starting inside heat 1001 gets it only when partly inside heats count.
			Table whole = heats.GetLogsTable("HeatNumber, POn", T0.AddMinutes(30), T0.AddHours(3), false);
			// With partial false, only heats wholly inside the span count, so heat 1001 (T0 to
			// T0+50 min) is left out of a span that starts at T0+30 min. With true, both heats
			// come back in start order, with POn 12.5 and then 20.
			Assert.Equal(1002.0, Assert.Single(whole)["HeatNumber"]);
			Table partial = heats.GetLogsTable("HeatNumber, POn", T0.AddMinutes(30), T0.AddHours(3), true);
			Assert.Equal(new[] { 12.5, 20.0 }, new[] { (double)partial[0]["POn"], (double)partial[1]["POn"] });
			Assert.Equal(2, heats.CountLogsTable(T0.AddMinutes(30), T0.AddHours(3), true));

			// The long overload looks a heat up by its number and gives heat 1002's start, T0+1 h.
			// An unknown number gives null, not an empty table.
			Assert.Equal(T0.AddHours(1), heats.GetLogsTable(1002L)[0]["StartTime"]);
			Assert.Equal(T0.AddHours(1), heats.GetLastHeatStartTime(1002));
			Assert.Equal(1001.0, heats.GetPreviousHeat(T0.AddHours(1))[0]["HeatNumber"]);
			Assert.Equal(1002.0, heats.GetNextHeat(T0)[0]["HeatNumber"]);
			Assert.Null(heats.GetLogsTable(999L));
		}

		[Fact]
		public void WaterLeakEventsMarkTheLeakActiveUntilFixed()
		{
			IHeatLogsRepository heats = HeatWithTwoHeats();
			Table events = WaterLeakEventUtils.New;
			// Two events are added: type 1 at T0+10 min during heat 1001, and type 2 at T0+70 min
			// during heat 1002.
			foreach (var e in new[] { Tuple.Create(10, 1), Tuple.Create(70, 2) })
			{
				DataLine line = events.NewDataLine();
				line["Timestamp"] = T0.AddMinutes(e.Item1);
				line["HeatNumber"] = e.Item1 < 60 ? 1001L : 1002L;
				line["EventType"] = e.Item2;
				events.Add(line);
			}
			Assert.Equal(2, heats.SaveWaterLeakEvent(events));

			// As the test reads the types, type 1 starts a leak and type 2 ends it. The leak is
			// active at T0+30 min, not at T0+80 min after the second event, and not at T0, before
			// any event.
			Assert.True(heats.IsWaterLeakActive(T0.AddMinutes(30)));
			Assert.False(heats.IsWaterLeakActive(T0.AddMinutes(80)));
			Assert.False(heats.IsWaterLeakActive(T0));
			// One row per heat, with its event type in LeakEvent: 1 for heat 1001 and 2 for heat
			// 1002.
			Table data = (Table)heats.GetHeatsWLEvents(new[] { "HeatSheet.HeatNumber" }, T0, T0.AddHours(3))["Data"];
			Assert.Equal(new[] { 1L, 2L }, new[] { (long)data[0]["LeakEvent"], (long)data[1]["LeakEvent"] });
			// Deleting by timestamp removes the one event at T0+10 min and returns how many rows
			// were removed.
			Assert.Equal(1, heats.DeleteWaterLeakEvent(T0.AddMinutes(10)));
			Assert.Single(heats.GetWaterLeakEvents(T0, T0.AddHours(3)));
		}

		[Fact]
		public void CarbonEstimationAndSlagSamplesAreQueriedAcrossYearlyFiles()
		{
			// Writes heats 1001 and 1002 to the HeatLogs folder, whose durations the slag join
			// below reports, and then releases that repository.
			HeatWithTwoHeats().Dispose();
			IEventLogsRepository events = RepositoryFactory.CreateEventLogsRepository(DataSourceType.SQLite, Ctx("EventLogs"));
			Table carb = CarbonEstimationUtils.New;
			Table slag = SlagSampleUtils.New;
			// The first sample is a year earlier than the others, so the full-span queries must
			// read across yearly files.
			DateTime[] times = { T0.AddYears(-1), T0.AddMinutes(10), T0.AddMinutes(20), T0.AddMinutes(70) };
			for (int i = 0; i < times.Length; i++)
			{
				foreach (Table t in new[] { carb, slag })
				{
					DataLine line = t.NewDataLine();
					line["SampleCount"] = (ushort)(i + 1);
					line["Timestamp"] = times[i];
					line["HeatNumber"] = i < 3 ? 1001L : 1002L;
					if (t == carb)
					{
						line["HeatCarbonSampleCount"] = (double)(i + 1);
						// Sample 3 has a PPMSample of 0. The full-span result holds only 500, 501
						// and 503, so rows with zero PPM are left out. NotFirstSample then drops
						// the first sample, leaving 2 rows.
						line["PPMSample"] = i == 2 ? 0.0 : 500.0 + i;
					}
					else
						line["FeO"] = 30.0 + i;
					t.Add(line);
				}
			}
			events.SaveCarbEstimEvent(carb);
			events.SaveSlagSampleEvent(slag);

			Table all = events.GetCarbEstimTable("SampleCount, PPMSample", T0.AddYears(-2), T0.AddYears(1));
			Assert.Equal(new[] { 500.0, 501.0, 503.0 }, new[] { (double)all[0]["PPMSample"], (double)all[1]["PPMSample"], (double)all[2]["PPMSample"] });
			Table notFirst = events.GetCarbEstimTable("SampleCount", T0.AddYears(-2), T0.AddYears(1), -1, CarbEstimSampleFilter.NotFirstSample);
			Assert.Equal(2, notFirst.Count);

			Table joined = events.GetSlagAndHeatSampleTable(new List<string> { "SlagSample.FeO", "HeatSheet.Duration" }, T0, T0.AddHours(3));
			// Between T0 and T0+3 h there are three slag samples, at +10, +20 and +70 min; the
			// year-old one falls outside. Each sample is joined to its heat's Duration, 3000 for
			// 1001 and 3600 for 1002. The result names the column by its short name and keeps the
			// qualified name in Properties.
			Assert.Equal(3, joined.Count);
			Assert.Equal(new[] { 31.0, 3000.0 }, new[] { (double)joined[0]["FeO"], (double)joined[0]["Duration"] });
			Assert.Equal(3600.0, joined[2]["Duration"]);
			Assert.Equal("HeatSheet.Duration", joined.Properties["Duration"]);
			// Heat 1002's slag sample is the fourth one, so its SampleCount is 4.
			Assert.Equal(4L, events.GetSlagSampleEvent(1002L, T0)[0]["SampleCount"]);
		}

		/// <summary>
		/// Builds a serialized log message: a Composite named after the table that holds a one-row
		/// Table with priority 2. Both AddLog and AddAlarm take this form.
		/// </summary>
		private static byte[] Logs(string table, DateTime ts, string message)
		{
			Table logs = new Table(table);
			logs.Columns = new ColumnSet();
			foreach (string c in new[] { "Source", "Message", "InnerData" })
				logs.Columns.Add(c, typeof(string));
			logs.Columns.Add("TimeStamp", typeof(DateTime));
			logs.Columns.Add("Priority", typeof(int));
			logs.Columns.Add("Display", typeof(bool));
			logs.Columns.Add("Count", typeof(int));
			DataLine line = logs.NewDataLine();
			line["TimeStamp"] = ts;
			line["Priority"] = 2;
			line["Source"] = "Test";
			line["Message"] = message;
			line["InnerData"] = "";
			line["Display"] = true;
			line["Count"] = 1;
			logs.Add(line);
			Composite c2 = new Composite(table);
			c2.Add(table, logs);
			return MessageHandler.Serialize(c2);
		}

		[Fact]
		public void DiagnosticsAndAlarmsAreAddedAndReadBackBeforeATime()
		{
			IDiagnosticsRepository diag = RepositoryFactory.CreateDiagnosticsRepository(DataSourceType.SQLite, Ctx("Diagnostics"));
			diag.AddLog(Logs("Logs", T0.AddMinutes(-70), "older"));
			diag.AddLog(Logs("Logs", T0, "first"));
			diag.AddLog(Logs("Logs", T0.AddSeconds(30), "last"));
			diag.AddLog(Logs("Logs", T0.AddMinutes(5), "newer"));
			// Newest first: the hour's entries before the time, then the earlier hours'.
			string[] before = diag.GetLogBefore(T0.AddMinutes(1), 10);
			// Entries come back as '$'-separated fields: timestamp first, priority name second,
			// message fourth. The oldest entry's timestamp, T0 minus 70 minutes, is written in
			// compact UTC form with milliseconds and a Z.
			Assert.Equal("20210304T085000.000Z", before[2].Split('$')[0]);
			Assert.Equal(new[] { "last", "first", "older" }, Array.ConvertAll(before, l => l.Split('$')[3]));
			// The priority is written as the name that each store's own Priority enum gives to the
			// value 2.
			Assert.Equal(Enum.GetName(typeof(Burners.Diagnostics.Priority), 2), before[2].Split('$')[1]);

			IAlarmsRepository alarms = RepositoryFactory.CreateAlarmsRepository(DataSourceType.SQLite, Ctx("Alarms"));
			alarms.AddAlarm(Logs("Alarms", T0.AddMinutes(-10), "alarm"));
			string[] a = alarms.GetAlarmsBefore(T0, 5);
			Assert.Equal(new[] { "alarm", Enum.GetName(typeof(Burners.Alarms.Priority), 2) }, new[] { Assert.Single(a).Split('$')[3], a[0].Split('$')[1] });
			// Within an hour, too, only the alarms before the time come back, newest first.
			foreach (int minute in new[] { 1, 2, 3 })
				alarms.AddAlarm(Logs("Alarms", T0.AddMinutes(minute), "a" + minute));
			// From T0+2.5 min, a3 at T0+3 min is excluded. a2 and a1 come first, newest first,
			// followed by the earlier alarm.
			Assert.Equal(new[] { "a2", "a1", "alarm" }, Array.ConvertAll(alarms.GetAlarmsBefore(T0.AddMinutes(2.5), 5), l => l.Split('$')[3]));
		}

		[Fact]
		public void ExternalLogsResumeIsStoredAndJoinedToTheHeats()
		{
			IHeatLogsRepository heats = HeatWithTwoHeats();
			string dir = Path.Combine(_root, "ExternalLogs");
			Directory.CreateDirectory(dir);
			// Creates the output.sqlite file that the external logs repository reads. It holds a
			// Logs table with one row per heat (O2 7.5 for 1001, 9 for 1002) and a FinalView over
			// that table.
			using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(dir, "output.sqlite")))
			{
				conn.Open();
				new SQLiteCommand("CREATE TABLE Logs (Timestamp TEXT, HeatNumber NUMERIC, O2 NUMERIC);" +
					"INSERT INTO Logs VALUES ('2021-03-04 10:05:00', 1001, 7.5), ('2021-03-04 11:05:00', 1002, 9);" +
					"CREATE VIEW FinalView AS SELECT * FROM Logs;", conn).ExecuteNonQuery();
			}
			IExternalLogsRepository ext = RepositoryFactory.CreateExternalLogsRepository(DataSourceType.SQLite, Ctx("ExternalLogs"));
			Table resume = ext.GetResumeTable();
			Assert.Equal(2, resume.Count);
			// Once the resume is inserted, O2 is listed as an external variable for that year and
			// can be joined to the heats.
			ext.InsertResumeTable(resume);

			Assert.Contains("O2", heats.GetExternalVariables(2021));
			// The extended query puts O2 next to each heat, in start order.
			Table t = heats.GetHeatLogsTableExtended("HeatNumber, POn", "O2", T0, T0.AddHours(3), true);
			Assert.Equal(new[] { 7.5, 9.0 }, new[] { (double)t[0]["O2"], (double)t[1]["O2"] });
			// The heat trends name an external column with the "ExternalLog." prefix.
			Assert.Equal(9.0, heats.GetLogsTableVer2("HeatNumber,ExternalLog.O2", T0.AddMinutes(30), T0.AddHours(3), false)[0]["ExternalLog.O2"]);
		}

		[Fact]
		public void SeriesAggregateDiscretizeAndEvaluateExpressionsOverAPackage()
		{
			// The serie holds up to 10 samples. The aggregate, created before the Add, sees all
			// five: min 1, max 9, sum 20, average 4, last 9.
			Serie s = new Serie("x", 10);
			AggregateSerie agg = new AggregateSerie(s);
			s.Add(new double[] { 1, 2, 3, 5, 9 });
			Assert.Equal(new[] { 1.0, 9.0, 20.0, 4.0, 9.0 }, new[] { agg.Min, agg.Max, agg.Sum, agg.Avg, agg.Last });
			// The results match three equal-width bins over 1..9, with edges near 3.67 and 6.33.
			// The bins hold 1, 2 and 3 (count 3, average 2), then 5, then 9.
			DiscretizedSerie bins = new DiscretizedSerie("bins", s, DiscretizedType.Count, 3);
			Assert.Equal(new[] { 3.0, 1.0, 1.0 }, bins.Items);
			Assert.Equal(new[] { 2.0, 5.0, 9.0 }, new DiscretizedSerie("avg", s, DiscretizedType.Avg, 3).Items);
			// A full serie drops its oldest sample for a new one.
			Serie full = new Serie("full", 3);
			full.Add(new double[] { 1, 2, 3 });
			full.Add(4.0);
			Assert.Equal(new[] { 2.0, 3.0, 4.0 }, full.Items);

			// One object starts at register 40001. Temp is a signed 16-bit value divided by 10 and
			// Count is an unsigned one, so each sample takes two words.
			const string map = "<BurnersModbusMap><object name='Status' startAddress='40001' logged='y'>" +
				"<field type='s' datatype='int2' div='10'>Temp</field><field type='s' datatype='ushort'>Count</field></object></BurnersModbusMap>";
			// The words form two samples. 65526 read as a signed value is -10, so Temp is 25.0 and
			// then -1.0, while Count is 3 and then 4. The products are 75 and -4.
			ushort[] words = { 250, 3, 65526, 4 };
			byte[] raw = new byte[words.Length * 2];
			Buffer.BlockCopy(words, 0, raw, 0, raw.Length);
			TimePackage pack = new TimePackage(2, new PackageDefinition(map));
			pack.AddSamples(raw, T0, T0.AddSeconds(1));
			Expression expr = new Expression("[Temp] * [Count]", EvaluateOptions.None);
			expr.Parameters["Temp"] = 0.0;
			expr.Parameters["Count"] = 0.0;
			// The processor hands its finished package to this callback. done is read right after
			// ProcessExpressions returns, so the test expects the callback to have run by then.
			SeriesProcessor done = null;
			new SeriesProcessor(pack, null, null, "Timestamp", "LocalTimestamp", p => done = p)
				.ProcessExpressions(new Dictionary<string, Expression> { { "Product", expr } }, null);
			Assert.Equal(new[] { 75.0, -4.0 }, done.Series["Product"].Items);
			Assert.Equal(new[] { 25.0, -1.0 }, done.Series["Temp"].Items);
			Assert.Equal(2, done.Series["Timestamp"].Count);
		}

		// As ScreenManager does with the server's vars config and the user's local one.
		[Fact]
		public void AttachedVarsManagerWinsOnASharedIdAndNeitherSourceChanges()
		{
			// Both managers define the same id Temp, with different limits and paths.
			var server = new VarsManager();
			server.Add("Temp", 0, 100, 10, "0", "C");
			server.AddPath("Temp", "HeatStatus.Temp");
			server.Add("Gas", 0, 50, 5, "0.0", "Nm3");
			var local = new VarsManager();
			local.Add("Temp", 0, 2000, 100, "0", "F");
			local.AddPath("Temp", "HeatStatus.TempF");

			// In the combined view, the attached local manager wins on Temp: its limit is 2000 and
			// only its path resolves to Temp. Gas is defined only on the server and still shows
			// through.
			IVarsManager both = server.AttachVarsManager(local);
			Assert.Equal(2000.0, both["Temp"].MaxLimit);
			Assert.Equal("Temp", both.GetId("HeatStatus.TempF"));
			Assert.Null(both.GetId("HeatStatus.Temp"));
			Assert.Equal(50.0, both["Gas"].MaxLimit);

			// Changing Gas through the combined view leaves the server's Gas and Temp unchanged
			// and adds nothing to local.
			both["Gas"].MaxLimit = 60;
			Assert.Equal(50.0, server["Gas"].MaxLimit);
			Assert.Equal(100.0, server["Temp"].MaxLimit);
			Assert.False(local.Contains("Gas"));
		}

		[Fact]
		public void ConditionExpressionFiltersTheSamplesOfEveryTrackedSerie()
		{
			// Temp holds 10..50 and Gas holds 1..5 at the same indexes. The tracker applies one
			// condition to every subscribed serie and keeps a sample index only where the
			// condition holds.
			var temp = new FilteredSerie(new Serie("Temp", new double[] { 10, 20, 30, 40, 50 }));
			var gas = new FilteredSerie(new Serie("Gas", new double[] { 1, 2, 3, 4, 5 }));
			var tracker = new FilteredSerieTracker();
			tracker.Subscribe(temp);
			tracker.Subscribe(gas);

			var over = new ConditionDescription("Temp") { Condition = ">=", Value1 = 20 };
			// The btwn bounds are given high first and still select 2 to 4. Combined with Temp >=
			// 20, indexes 1 to 3 remain, giving Temp 20, 30, 40 and Gas 2, 3, 4.
			var between = new ConditionDescription("Gas") { Condition = "btwn", Value1 = 4, Value2 = 2 };
			var expression = new ConditionExpression();
			string error;
			// The elements come in fours: an opening slot, the condition, a closing slot and a
			// joining operator. Empty strings fill the unused slots, and "and" joins the two
			// conditions here.
			Assert.True(expression.UpdateExpression(new List<IConditionElement> {
				new OperatorConditionElement(""), over, new OperatorConditionElement(""), new OperatorConditionElement("and"),
				new OperatorConditionElement(""), between, new OperatorConditionElement(""), new OperatorConditionElement("") }, out error));
			Assert.Equal(new[] { "Temp", "Gas" }, expression.Parameters);
			tracker.SetConditionExpression(expression);
			Assert.Equal(new[] { 2.0, 3.0, 4.0 }, gas.Items);
			Assert.Equal(new[] { 20.0, 30.0, 40.0 }, temp.Items);

			// Saved and read back, it filters the same; disabled, it keeps every sample.
			var ms = new MemoryStream();
			expression.Serialize(ms);
			var copy = new ConditionExpression();
			copy.Unserialize(new MemoryStream(ms.ToArray()));
			tracker.SetConditionExpression(copy);
			// The copy read back from the stream keeps 3 of Temp's samples. With Enabled false,
			// all 5 come back.
			Assert.Equal(3, temp.Count);
			copy.Enabled = false;
			tracker.SetConditionExpression(copy);
			Assert.Equal(5, temp.Count);

			// An opening parenthesis with no closing one fails to update, and so do two conditions
			// with no joining operator.
			Assert.False(expression.UpdateExpression(new List<IConditionElement> {
				new OperatorConditionElement("("), over, new OperatorConditionElement(""), new OperatorConditionElement("") }, out error));
			Assert.False(expression.UpdateExpression(new List<IConditionElement> {
				new OperatorConditionElement(""), over, new OperatorConditionElement(""), new OperatorConditionElement(""),
				new OperatorConditionElement(""), between, new OperatorConditionElement(""), new OperatorConditionElement("") }, out error));
		}

		[Fact]
		public void ChartReadsALongFilteredSeriePointByPointInLinearTime()
		{
			// A chart reads Count and each point of its CustomPointPairList, which reads the series'
			// Count and indexer: a copy per access froze a user heat chart of a 30-minute heat.
			double[] samples = new double[20000];
			// The Y values 0..19999 sum to 19999 × 20000 / 2.
			for (int i = 0; i < samples.Length; i++)
				samples[i] = i;
			var tracker = new FilteredSerieTracker();
			var x = new FilteredSerie(new Serie("Timestamp", samples));
			var y = new FilteredSerie(new Serie("MWh", samples));
			tracker.Subscribe(x);
			tracker.Subscribe(y);
			var points = new CustomPointPairList(x, y);
			var watch = System.Diagnostics.Stopwatch.StartNew();
			double sum = 0;
			for (int i = 0; i < points.Count; i++)
				sum += points[i].Y;
			Assert.Equal(19999.0 * 20000 / 2, sum);
			// With 20000 points, a linear pass ends far below 2 s. Copying both series on each
			// access would cost about 20000 × 20000 element copies.
			Assert.True(watch.Elapsed < TimeSpan.FromSeconds(2), watch.Elapsed.ToString());
		}
	}
}
