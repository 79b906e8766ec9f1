/*
 * Runs the log processor end to end on sample files in the build output's LogProcessor/Data
 * folder. It covers reading heat logs and binary logs, writing rpd or rph outputs, filling SQLite
 * databases from a config or a script, verifying configs and scripts, round-tripping the XML
 * configuration and running the command-line program. The constructor gives each test its own temp
 * folder and Dispose removes it, so one test's outputs and databases don't meet another's.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using LogProcessor.Core;
using LogProcessor.Core.Configuration;
using LogProcessor.Core.Db.SQLite;
using LogProcessor.Rph.IO;
using Xunit;
using LP = LogProcessor.Processor;

namespace Burners.Tests.LogProcessor
{
	public class LogProcessorJobsTests : IDisposable
	{
		private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogProcessor", "Data");
		private readonly string _dir = Path.Combine(Path.GetTempPath(), "lp-" + Guid.NewGuid().ToString("N"));
		private readonly string[] _rph = { Path.Combine(Data, "heat1001.rph"), Path.Combine(Data, "heat1002.rph") };

		public LogProcessorJobsTests()
		{
			Directory.CreateDirectory(_dir);
		}

		public void Dispose()
		{
			Directory.Delete(_dir, true);
		}

		private static string DataText(string name)
		{
			return File.ReadAllText(Path.Combine(Data, name));
		}

		/// <summary>
		/// A null writer name passes no writer; the database-only and verify tests use that.
		/// </summary>
		private static ILogProcessor Create(string reader, string writer)
		{
			return LP.CreateLogProcessor(LP.GetReader(reader, null), writer == null ? null : LP.GetWriter(writer, null), true);
		}

		private static RphLogReader ReadRph(string path)
		{
			RphLogReader reader = new RphLogReader(path);
			reader.Read();
			return reader;
		}

		/// <summary>
		/// Counts the rows of FinalView in the given SQLite file. The tests expect one row per
		/// input sample, for example 5 + 4 = 9 for the two heat files.
		/// </summary>
		private static int FinalViewRows(string db)
		{
			using (SQLiteDbManager manager = new SQLiteDbManager(db))
			{
				return manager.GetData("FinalView").Tables[0].Rows.Count;
			}
		}

		[Fact]
		public void RphWithConfigGivesOneRpdPerDayWithAppendColumnsAndTheDatabase()
		{
			string db = Path.Combine(_dir, "rph.sqlite");
			using (ILogProcessor p = Create("rph", "rpd"))
			{
				p.ProcessFromConfiguration(LogProcessorConfiguration.LoadXML(DataText("rph-config.xml")), _dir, db, false, _rph);
				// 20240301.rpd after the first input (5 rows), then both days' files (5 + 4).
				Assert.Contains(" 14 row(s) written", p.GetSummary());
			}

			RphLogReader day2 = ReadRph(Path.Combine(_dir, "20240302.rpd"));
			// The config's append columns follow the input columns, and Timestamp comes last.
			Assert.Equal(new[] { "Temp.A", "O2.Flow", "Root", "FlowSq", "Hot", "Timestamp" }, day2.Columns.Select(c => c.Name));
			Assert.Equal(4, day2.Samples.Count);
			Assert.Equal(35f, day2.Samples[0][2]);
			Assert.Equal(49f, day2.Samples[0][3]);
			Assert.Equal(new DateTime(2024, 3, 2, 8, 3, 0), day2.Samples[3][5]);
			Assert.Equal(5, ReadRph(Path.Combine(_dir, "20240301.rpd")).Samples.Count);
			// The database holds each sample once, 5 from the first day and 4 from the second,
			// although 14 rows were written to the rpd files in all.
			Assert.Equal(9, FinalViewRows(db));
		}

		[Fact]
		public void RphToRphBatchWritesEachInputBackWithItsOwnRows()
		{
			using (ILogProcessor p = Create("rph", "rph"))
			{
				// ":memory:" gives SQLite an in-memory database, so only the rph outputs reach
				// disk. Each one is written back into _dir under its input's file name.
				p.ProcessBatchFromConfiguration(LogProcessorConfiguration.LoadXML(DataText("rph-config.xml")), _dir, ":memory:", false, _rph);
				Assert.Contains(" 9 row(s) written", p.GetSummary());
			}

			RphLogReader heat = ReadRph(Path.Combine(_dir, "heat1001.rph"));
			Assert.Equal(5, heat.Samples.Count);
			Assert.Equal(new object[] { 1600f, 2f, 40f, 4f, 1f, new DateTime(2024, 3, 1, 10, 0, 0) }, heat.Samples[0]);
		}

		[Fact]
		public void ReprocessRewritesOutputsFromAFilledDatabaseWithANewScript()
		{
			string db = Path.Combine(_dir, "rph.sqlite");
			using (ILogProcessor p = Create("rph", "rpd"))
			{
				// With no output folder, this step only fills the database. RewriteScript then
				// reads that database with the new script and writes the rpd files, whose columns
				// now follow the script rather than the config.
				p.ProcessFromConfiguration(LogProcessorConfiguration.LoadXML(DataText("rph-config.xml")), null, db, false, _rph);
				Assert.True(p.RewriteScript(DataText("rph-script.sql"), db, _dir, _rph));
			}

			RphLogReader day1 = ReadRph(Path.Combine(_dir, "20240301.rpd"));
			Assert.Equal(new[] { "Temp.A", "Root", "FlowSq", "Timestamp" }, day1.Columns.Select(c => c.Name));
			Assert.Equal(36f, day1.Samples[4][1]);
		}

		[Fact]
		public void VerifyTellsGoodFromBrokenConfigAndScript()
		{
			string generated = Path.Combine(_dir, "gen.sql");
			using (ILogProcessor p = Create("rph", null))
			{
				// Given a path, VerifyConfig writes the script it generates from the config. The
				// VerifyScript check below reads that file, so this call has to come first.
				Assert.True(p.VerifyConfig(Path.Combine(Data, "rph-config.xml"), generated, ":memory:", _rph));
				Assert.False(p.VerifyConfig(Path.Combine(Data, "rph-config-broken.xml"), null, ":memory:", _rph));
				Assert.True(p.VerifyScript(File.ReadAllText(generated), ":memory:", _rph));
				Assert.False(p.VerifyScript(DataText("broken-script.sql"), ":memory:", _rph));
			}
		}

		[Fact]
		public void UnreadableInputIsSkippedAndTheOthersAreProcessed()
		{
			string bad = Path.Combine(_dir, "bad.rph");
			// A three-byte file that can't be read as a heat log sits between the two good inputs.
			// The test expects their 5 + 4 = 9 rows to still arrive.
			File.WriteAllBytes(bad, new byte[] { 1, 2, 3 });
			string db = Path.Combine(_dir, "rph.sqlite");
			using (ILogProcessor p = Create("rph", null))
			{
				p.ProcessBatch(global::LogProcessor.Core.Db.SchemaViewsDefinition.CreateFromScript(DataText("rph-script.sql")), null, db, new[] { _rph[0], bad, _rph[1] });
			}

			Assert.Equal(9, FinalViewRows(db));
		}

		[Fact]
		public void BurnersLogWithScriptGivesLogsWithHeatNumberAndFinalView()
		{
			string log = Path.Combine(Data, "burners.bin");
			string db = Path.Combine(_dir, "burners.sqlite");
			// Here the reader is picked by the ".bin" extension instead of by name.
			using (ILogProcessor p = LP.CreateLogProcessor(LP.GetReaderByExtension(".bin", null), null, true))
			{
				p.Process(global::LogProcessor.Core.Db.SchemaViewsDefinition.CreateFromScript(DataText("burners-script.sql")), null, db, new[] { log });
			}

			using (SQLiteDbManager manager = new SQLiteDbManager(db))
			{
				Assert.Equal(3, manager.GetData("Logs").Tables[0].Rows.Count);
				// Burner.Gas is a short register with div 10: the sample's 10.5 stays 10.5.
				System.Data.DataRow row = manager.GetData("FinalView").Tables[0].Rows[1];
				Assert.Equal(120345L, Convert.ToInt64(row["HeatNumber"]));
				Assert.Equal(21.0, Convert.ToDouble(row["GasX2"]), 6);
				Assert.Equal(new DateTime(2024, 3, 1, 10, 0, 1), Convert.ToDateTime(row["Timestamp"]));
			}
		}

		[Fact]
		public void Px3LogWithScriptGivesLogsAndFinalView()
		{
			string log = Path.Combine(Data, "px3.bin");
			string db = Path.Combine(_dir, "px3.sqlite");
			using (ILogProcessor p = Create("px3", null))
			{
				p.ProcessBatch(global::LogProcessor.Core.Db.SchemaViewsDefinition.CreateFromScript(DataText("px3-script.sql")), null, db, new[] { log });
			}

			using (SQLiteDbManager manager = new SQLiteDbManager(db))
			{
				System.Data.DataTable view = manager.GetData("FinalView").Tables[0];
				Assert.Equal(new[] { 2.0, 3.0, 4.0 }, view.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToDouble(r["Root"])));
				Assert.Equal(3, manager.GetData("Logs").Tables[0].Columns.Count);
			}
		}

		[Fact]
		public void ConfigurationXmlRoundTripsAndBadXmlIsLoggedBeforeThrowing()
		{
			LogProcessorConfiguration cfg = LogProcessorConfiguration.LoadXML(DataText("rph-config.xml"));
			StringBuilder xml = new StringBuilder();
			using (XmlWriter w = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				cfg.WriteXml(w);
			}

			LogProcessorConfiguration back = LogProcessorConfiguration.LoadXML(xml.ToString());
			// Each column is compared as its name, SQL name, type and aggregation joined into one
			// string, so a field dropped by WriteXml shows up as a mismatch.
			Assert.Equal(cfg.Columns.Select(c => c.Name + c.SqlName + c.ColumnType + c.Aggregation), back.Columns.Select(c => c.Name + c.SqlName + c.ColumnType + c.Aggregation));
			Assert.Equal(cfg.AppendColumns.Select(c => c.Expression + c.Aggregation), back.AppendColumns.Select(c => c.Expression + c.Aggregation));
			Assert.Equal(typeof(DateTime), back.Columns[2].ColumnType);

			global::LogProcessor.Core.IO.MemoryEventLogger log = new global::LogProcessor.Core.IO.MemoryEventLogger();
			// The memory logger collects what the configuration loader reports. The unclosed root
			// element makes LoadXML throw an XmlException, and at least one error must have been
			// logged by then.
			EventLogManager.RegisterLogger(log);
			Assert.ThrowsAny<XmlException>(() => LogProcessorConfiguration.LoadXML("<LogProcessorConfiguration>"));
			Assert.NotEmpty(log.ErrorLogs);
		}

		[Fact]
		public void CommandLineVerifiesAndPrintsUsageWithoutArguments()
		{
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogProcessor.exe");
			Assert.Contains("Parameters:", Run(exe, ""));
			// The file names are relative because Run starts the program in the Data folder.
			string output = Run(exe, "-script rph-script.sql --verify -source rph heat1001.rph");
			Assert.Contains("[Info] OK", output);
		}

		private static string Run(string exe, string args)
		{
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Data };
			using (Process process = Process.Start(start))
			{
				// Standard output is read to the end before WaitForExit, so a child that fills the
				// pipe buffer can't stall while the test waits for it to exit.
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return output;
			}
		}
	}
}
