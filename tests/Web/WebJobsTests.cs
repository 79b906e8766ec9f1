using System;
using System.IO;
using System.Linq;
using System.Threading;
using Burners.Data.DataAccess;
using Burners.LogPackage;
using Burners.Model;
using Burners.Web;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using Kernel.Message;
using Xunit;

namespace Burners.Tests.Web
{
	// The web services as the SOAP proxies of 010, 002, 013 and 015 reach them, called in-process on a web root of their own.
	public class WebJobsTests : IDisposable
	{
		private static readonly DateTime Start = new DateTime(2024, 3, 5, 10, 0, 0, DateTimeKind.Utc);
		private readonly string _root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "web-" + Guid.NewGuid().ToString("N"))).FullName;

		public WebJobsTests()
		{
			WebRoot.Path = _root;
		}

		public void Dispose()
		{
			Directory.Delete(_root, true);
		}

		private static byte[] Bytes(Table table)
		{
			MemoryStream ms = new MemoryStream();
			table.Serialize(ms);
			return ms.ToArray();
		}

		private static Table ToTable(byte[] buffer)
		{
			Table table = new Table();
			table.Unserialize(new MemoryStream(buffer));
			return table;
		}

		[Fact]
		public void HeatEndSavesResumeAndZippedPackageFoundByTimeAndSpan()
		{
			HeatLogs heatLogs = new HeatLogs();
			heatLogs.AddNewHeatLog(Start);
			heatLogs.SetHeatNumber(Start, 12340042L);
			Table resume = HeatLogsUtils.New;
			DataLine line = resume.NewDataLine();
			line["EndTime"] = Start.AddHours(1);
			line["Duration"] = 3590.0;
			line["MWh"] = 41.5;
			resume.Add(line);
			heatLogs.SetHeatResume(Start, Bytes(resume));

			byte[] raw = Enumerable.Range(0, 2000).Select(i => (byte)i).ToArray();
			MemoryStream zipped = new MemoryStream();
			DeflaterOutputStream deflater = new DeflaterOutputStream(zipped, new Deflater(3));
			deflater.Write(raw, 0, raw.Length);
			deflater.Finish();
			Composite log = new Composite("HeatLog");
			log.Properties.Add("StartTime", Start);
			log.Properties.Add("Duration", 3600.4);
			log.Add("RawData", new Binary() { Memory = zipped.ToArray() });
			heatLogs.AddHeatLogBuffer(true, MessageHandler.Serialize(log));

			Table heat = ToTable(heatLogs.GetHeatLogTableByTimestamp(Start.AddMinutes(5)));
			Assert.Equal(12340042.0, Convert.ToDouble(heat[0]["HeatNumber"]));
			Assert.Equal(41.5, Convert.ToDouble(heat[0]["MWh"]));
			Assert.Equal(raw, ((Binary)MessageHandler.Unserialize(heatLogs.GetHeatLogPackage(Start))["RawData"]).Memory);
			// The span lookup rebuilds the file name from the heat row's Duration.
			Assert.Single(heatLogs.GetHeatLogPackages(Start.AddMinutes(-1), Start.AddHours(2)));
			Assert.NotNull(heatLogs.GetLastHeatLogPackage());
		}

		[Fact]
		public void CarbonEstimationEventIsSavedAndReadBack()
		{
			Table carb = CarbonEstimationUtils.New;
			DataLine line = carb.NewDataLine();
			line["SampleCount"] = (ushort)3;
			line["Timestamp"] = Start;
			line["HeatNumber"] = 12340042L;
			line["PPMSample"] = 520.0;
			carb.Add(line);
			new EventLogs().SaveCarbEstim(Bytes(carb));

			Table read = ToTable(new EventLogs().GetCarbEstimExtendedFilteredTable("HeatNumber, PPMSample", Start.AddMinutes(-1), Start.AddMinutes(1), -1, 0));
			Assert.Equal(520.0, Convert.ToDouble(read.Single()["PPMSample"]));
		}

		[Fact]
		public void DiagnosticsBatchIsStoredAndReadBack()
		{
			Table logs = new Table("Logs") { Columns = new ColumnSet() };
			logs.Columns.Add("TimeStamp", typeof(DateTime));
			logs.Columns.Add("Priority", typeof(int));
			logs.Columns.Add("Source", typeof(string));
			logs.Columns.Add("Message", typeof(string));
			logs.Columns.Add("InnerData", typeof(string));
			logs.Columns.Add("Display", typeof(bool));
			logs.Columns.Add("Count", typeof(int));
			DateTime now = DateTime.UtcNow;
			for (int i = 0; i < 2; i++)
			{
				DataLine line = logs.NewDataLine();
				line["TimeStamp"] = now.AddSeconds(i - 5);
				line["Priority"] = 3;
				line["Source"] = "Win.DataLogger";
				line["Message"] = "message " + i;
				line["InnerData"] = "";
				line["Display"] = true;
				line["Count"] = 1;
				logs.Add(line);
			}
			Composite batch = new Composite("Diagnostics");
			batch.Add("Logs", logs);
			new Burners.Web.Diagnostics().AddLogs(MessageHandler.Serialize(batch));

			string[] lines = new Burners.Web.Diagnostics().GetLogBefore(now, 50);
			Assert.Equal(2, lines.Length);
			Assert.All(lines, l => Assert.Contains("$Win.DataLogger$message ", l));
		}

		[Fact]
		public void ModelIsDefaultUntilSavedAndResetGivesDefaultAgain()
		{
			Configuration configuration = new Configuration();
			Composite model = MessageHandler.Unserialize(configuration.GetModel(OperationCostsModel.ModelName));
			Assert.Equal(0.0, (double)((Collection)model["CostFactors"])["MWh"]);
			((Collection)model["CostFactors"])["MWh"] = 55.5;
			Assert.True(configuration.SaveModel(OperationCostsModel.ModelName, MessageHandler.Serialize(model)));
			Assert.Equal(55.5, (double)((Collection)MessageHandler.Unserialize(configuration.GetModel(OperationCostsModel.ModelName))["CostFactors"])["MWh"]);
			Assert.True(configuration.ResetModel(OperationCostsModel.ModelName));
			Assert.Equal(0.0, (double)((Collection)MessageHandler.Unserialize(configuration.GetModel(OperationCostsModel.ModelName))["CostFactors"])["MWh"]);
			Assert.Throws<ArgumentException>(() => configuration.GetModel("NoSuchModel"));
		}

		[Fact]
		public void MementoIsSavedListedReadAndDeleted()
		{
			Configuration configuration = new Configuration();
			Composite memento = new Composite("PencilSets");
			memento.Properties.Add("Owner", "operator");
			configuration.SaveMomento("HeatsTrendsPencilSetCollections", "Mine", MessageHandler.Serialize(memento));
			Assert.Equal(new[] { "Mine" }, configuration.GetMomentoNames("HeatsTrendsPencilSetCollections"));
			Assert.Equal("operator", MessageHandler.Unserialize(configuration.GetMomento("HeatsTrendsPencilSetCollections", "Mine")).Properties["Owner"]);
			Assert.True(configuration.DeleteMemento("HeatsTrendsPencilSetCollections", "Mine"));
			Assert.False(configuration.DeleteMemento("HeatsTrendsPencilSetCollections", "Mine"));
			Assert.Null(configuration.GetMomento("HeatsTrendsPencilSetCollections", "Mine"));
		}

		[Fact]
		public void RegisterMapPlacesTheRegistersDataLoggerReadsByIndex()
		{
			foreach (string postfix in new[] { "", "International" })
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BurnersObjectsMap" + postfix + ".xml"), Path.Combine(_root, "BurnersObjectsMap" + postfix + ".xml"));
			PackageDefinition map = new PackageDefinition(new Configuration().GetSpecificXMLMap(""));
			PackageDefinition international = new PackageDefinition(new Configuration().GetSpecificXMLMap("International"));
			Assert.Equal(map.VariablesName, international.VariablesName);
			Assert.True(map.FieldsCount > 675);

			ushort[] registers = new ushort[map.FieldsCount];
			registers[0] = 7;                // HeatStatus.SeqNo
			registers[17] = 1 | 16;          // UOM word: International, off-gas module status
			registers[667] = 64;             // Smart Furnace offline alarm bit
			registers[674] = 9;              // Smart Furnace heartbeat
			Package pack = new Package(2, map, registers);
			Assert.Equal(7, pack.GetValue("HeatStatus.SeqNo", 0));
			Assert.Equal(1, pack.GetValue("SystemStatus.InternationalUnits", 0));
			Assert.Equal(1, pack.GetValue("SystemStatus.OffGasModuleStatus", 0));
			Assert.Equal(1, pack.GetValue("Alarms.SmartFceNotActive", 0));
			Assert.Equal(9, pack.GetValue("SystemStatus.SmartFceSeqNo", 0));
			Assert.Null(new Configuration().GetSpecificXMLMap("Missing"));
		}

		[Fact]
		public void RecalculateCostsRunsInBackgroundAndReportsItsStatus()
		{
			HeatLogs heatLogs = new HeatLogs();
			Table resume = HeatLogsUtils.New;
			DataLine line = resume.NewDataLine();
			line["EndTime"] = Start.AddHours(1);
			line["MWh"] = 40.0;
			line["HeatWt"] = 100.0;
			resume.Add(line);
			heatLogs.SetHeatResume(Start, Bytes(resume));
			Composite costs = OperationCostsModel.Model;
			((Collection)costs["CostFactors"])["MWh"] = 50.0;
			new Configuration().SaveModel(OperationCostsModel.ModelName, MessageHandler.Serialize(costs));

			Assert.Equal("Operation Costs started.", heatLogs.RecalculateOperationCosts(Start.AddMinutes(-1), Start.AddHours(2)));
			DataLine status = null;
			for (int i = 0; i < 100 && (status == null || (short)status["Status"] != (short)AsyncProcessStatus.STOPED); i++)
			{
				Thread.Sleep(100);
				status = ((Table)MessageHandler.Unserialize(heatLogs.GetAllAsyncProcStatus(DateTime.UtcNow))["Status"]).Single(l => (string)l["Name"] == "Operation Costs");
			}
			Assert.Equal("Done.", status["Description"]);
			Table heat = ToTable(heatLogs.GetHeatLogTableByTimestamp(Start));
			Assert.Equal(2000.0, Convert.ToDouble(heat[0]["MWhCost"]));
			Assert.Equal(20.0, Convert.ToDouble(heat[0]["TotalCostPerTon"]));
		}

		[Fact]
		public void DiagnosticsCleanUpDeletesTheOldestMonthsBeyondTwelve()
		{
			DateTime month = DateTime.UtcNow;
			for (int i = 0; i < 14; i++, month = month.AddMonths(-1))
				Directory.CreateDirectory(Path.Combine(_root, "Diagnostics", month.ToString("yyyy"), month.ToString("MM")));
			new Burners.Web.Diagnostics().CleanUp();
			Assert.False(Directory.Exists(Path.Combine(_root, "Diagnostics", month.AddMonths(1).ToString("yyyy"), month.AddMonths(1).ToString("MM"))));
			Assert.False(Directory.Exists(Path.Combine(_root, "Diagnostics", month.AddMonths(2).ToString("yyyy"), month.AddMonths(2).ToString("MM"))));
			Assert.True(Directory.Exists(Path.Combine(_root, "Diagnostics", month.AddMonths(3).ToString("yyyy"), month.AddMonths(3).ToString("MM"))));
		}
	}
}
