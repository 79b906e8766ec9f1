/*
 * Tests of the DataClient singletons (ModelManager, WebClient, UIClient, ModbusClient) and of
 * ClientListener, each run against a peer in this process: a loopback socket, the Modbus TCP
 * slave, a loopback SOAP server or a port nobody listens on. The singletons are process-wide, so
 * their state carries from one test to the next. Several tests swap private fields through
 * reflection and put the old values back in finally. Results that arrive on other threads are
 * polled with WaitFor.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Burners.Data.Entities;
using Burners.DataClient;
using Burners.Diagnostics;
using Burners.LogPackage;
using Burners.Widgets.Data;
using Kernel.Message;
using Modbus.Data;
using Modbus.Device;
using NCalc;
using Xunit;
using WebClient = Burners.DataClient.WebClient;

namespace Burners.Tests.DataClient
{
	public class DataClientJobsTests
	{
		/// <summary>
		/// Only holds what it is given: ModelManager.Subscribe writes the current value into Value,
		/// and so do later SetValue calls until Unsubscribe.
		/// </summary>
		private class Display : IDataDisplay
		{
			public event EventHandler ValueChanged;
			public object Value { get; set; }
			public string DataSourcePath { get; set; }
		}

		/// <summary>
		/// Polls every 50 ms for up to ms milliseconds, so the default 8000 allows at most 160
		/// sleeps. It then calls done once more, so a condition that came true during the last
		/// sleep still counts.
		/// </summary>
		private static bool WaitFor(Func<bool> done, int ms = 8000)
		{
			for (int t = 0; t < ms && !done(); t += 50)
				Thread.Sleep(50);
			return done();
		}

		[Fact]
		public void ModelPathSetGetAndBoundDisplayIsNotifiedUntilUnsubscribed()
		{
			ModelManager mm = ModelManager.Instance;
			Display display = new Display { DataSourcePath = "CurrentHeat.HeatNumber" };
			mm.Subscribe(display);
			// Subscribing pushes the value at once, before any SetValue.
			Assert.Equal(mm.GetValue("CurrentHeat.HeatNumber"), display.Value);

			mm.SetValue("CurrentHeat.HeatNumber", 20261213L);
			Assert.Equal(20261213L, mm.GetValue("CurrentHeat.HeatNumber"));
			Assert.Equal(20261213L, display.Value);

			mm.Unsubscribe(display);
			mm.SetValue("CurrentHeat.HeatNumber", 0L);
			// After Unsubscribe the display keeps the last value it got, even though the model now
			// holds 0.
			Assert.Equal(20261213L, display.Value);
			// An unknown key under an existing frame fails the path walk, so the call throws and
			// does not return null.
			Assert.Throws<PathNotFoundException>(() => mm.GetValue("CurrentHeat.NoSuchKey"));
		}

		// As ModbusClient does per sample: the series fill the parameters from the package, then the
		// model gets each result at its path (created on demand); a non-finite result is stored as 0.
		[Fact]
		public void ExpressionsOverAPackageLandInTheModelAndNonFiniteResultsAreZero()
		{
			// Three short fields at map registers 40001..40003, so the package words 12, 34 and 0
			// become HeatNumber1, HeatNumber2 and HeatWt.
			PackageDefinition def = new PackageDefinition("<BurnersModbusMap><object name='HeatStatus' startAddress='40001' logged='y'>" +
				"<field type='s' datatype='short'>HeatStatus.HeatNumber1</field><field type='s' datatype='short'>HeatStatus.HeatNumber2</field>" +
				"<field type='s' datatype='short'>HeatStatus.HeatWt</field></object></BurnersModbusMap>");
			IPackage pack = new Package(2, def, new ushort[] { 12, 34, 0 });
			Dictionary<string, Expression> expressions = new Dictionary<string, Expression>();
			expressions.Add("ExpressionVariables.Test.Heat", new Expression("[HeatStatus.HeatNumber1]*10000+[HeatStatus.HeatNumber2]"));
			expressions.Add("ExpressionVariables.Test.PerTon", new Expression("[HeatStatus.HeatNumber1]/[HeatStatus.HeatWt]"));
			// Every parameter is declared with a double before loading, so both expressions know
			// all three names.
			foreach (Expression e in expressions.Values)
				foreach (string p in new[] { "HeatStatus.HeatNumber1", "HeatStatus.HeatNumber2", "HeatStatus.HeatWt" })
					e.Parameters[p] = 0.0;

			new SerieCollection().LoadExpressionsFromPackage(expressions, pack, ModelManager.Instance.HmiModel);
			ModelManager.Instance.LoadExpressionsFromPackage(expressions, pack);

			// 12 * 10000 + 34 = 120034.
			Assert.Equal(120034.0, ModelManager.Instance.GetDoubleValue("ExpressionVariables.Test.Heat"));
			// 12 / 0 gives an infinite double, which the model stores as 0.
			Assert.Equal(0.0, ModelManager.Instance.GetDoubleValue("ExpressionVariables.Test.PerTon"));
		}

		// The built-in per-burner expressions read the burner's own registers ("Burners.B2.GasCons");
		// the total gas adds the preheat and melting gas.
		[Fact]
		public void ABurnersFreeO2AndMWhAndTheTotalGasAreComputedFromTheRegisters()
		{
			StringBuilder map = new StringBuilder("<BurnersModbusMap><object name='B2' startAddress='40001' logged='y'>");
			foreach (string f in new[] { "Burners.B2.O2mainCons", "Burners.B2.O2shroudCons", "Burners.B2.GasCons", "Burners.B2.CarbonCons", "HeatStatus.HeatWt", "Energy.GasPreheat", "Energy.GasMelting" })
				map.Append("<field type='s' datatype='short'>" + f + "</field>");
			// Fields in order: O2main 50, O2shroud 10, Gas 20, Carbon 0, HeatWt 100, GasPreheat 7,
			// GasMelting 30.
			IPackage pack = new Package(2, new PackageDefinition(map.Append("</object></BurnersModbusMap>").ToString()), new ushort[] { 50, 10, 20, 0, 100, 7, 30 });
			// Loads the built-in expressions into ModelManager.Expressions, which the series then
			// evaluate over the package.
			ModelManager.Instance.ReloadBuiltInExpressionSeries();
			SerieCollection series = new SerieCollection();
			series.LoadExpressionsFromPackage(ModelManager.Instance.Expressions, pack, ModelManager.Instance.HmiModel);

			Assert.Equal(20000.0, series["ExpressionVariables.Burners.B2FreeO2"][0], 6);
			// Index 0 is the first and only sample. MWh here is the gas register 20 times
			// 0.294117.
			Assert.Equal(20 * 0.294117, series["ExpressionVariables.Burners.B2MWh"][0], 6);
			// GasPreheat 7 + GasMelting 30 = 37.
			Assert.Equal(37.0, series["ExpressionVariables.Energy.TotalGas"][0]);
		}

		// The cost recalculation and the reprocess of the calculated variables end on a pool thread: a call
		// the server does not take (none listens) is logged.
		[Fact]
		public void AFailedCostRecalculationOrReprocessIsLogged()
		{
			// Binding to port 0 takes a free port; stopping the listener leaves it unused, so
			// every call to that URL is refused.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/HeatLogs.asmx";
			free.Stop();
			// The private SOAP proxy of the singleton is fetched so its URL can be pointed at the
			// dead port and restored in finally.
			var heatLogs = (Burners.DataClient.HeatLogsService.HeatLogs)typeof(WebClient).GetField("_heatLogs", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(WebClient.Instance);
			string oldUrl = heatLogs.Url;
			DateTime start = DateTime.UtcNow;
			// A sorted set makes the check independent of which pool thread logs first, and a
			// message logged twice counts once.
			SortedSet<string> logged = new SortedSet<string>();
			try
			{
				heatLogs.Url = url;
				WebClient.Instance.RecalculateCosts(start.AddDays(-1), start);
				WebClient.Instance.ReprocessCalculatedVariables();
				WebClient.Instance.ReprocessCalculatedVariablesFrom(start.AddDays(-1));
				Assert.True(WaitFor(() =>
				{
					foreach (DataLine line in Logger.Instance.GetMessages())
						if ("UI.WebClient".Equals(line["Source"]) && (DateTime)line["TimeStamp"] >= start)
							logged.Add((string)line["Message"]);
					return logged.Count == 3;
				}));
				// The expected order is alphabetical, matching the sorted set.
				Assert.Equal(new[] { "On ProcessExternalLogs", "On ProcessExternalLogsFrom", "On RecalculateOperationCosts" }, logged);
			}
			finally
			{
				heatLogs.Url = oldUrl;
			}
		}

		// Tables from the server are put in the user's units on the way in: the water-leak timeline's heats and
		// events keep their text columns (the leak panels) as sent.
		[Fact]
		public void HeatsWithTheirWaterLeakEventsComeInWithTheirTextColumns()
		{
			Composite model = Burners.Model.WaterLeakEventModel.Model;
			// Text with commas and a trailing blank, so any numeric or trimming conversion on the
			// way in would change it.
			model.Properties["LeakPanel"] = "3, 7, ";
			Composite sent = new Composite("HeatWLEvents");
			sent.Add("Data", Burners.Model.WaterLeakEventModel.ToTable(model));
			// Answers every SOAP call with the serialized composite, Base64-encoded inside the
			// result element.
			LoopbackSoapServer web = new LoopbackSoapServer((method, body) => "<GetHeatWLEventsTableResult>" + Convert.ToBase64String(MessageHandler.Serialize(sent)) + "</GetHeatWLEventsTableResult>");
			var heatLogs = (Burners.DataClient.HeatLogsService.HeatLogs)typeof(WebClient).GetField("_heatLogs", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(WebClient.Instance);
			string oldUrl = heatLogs.Url;
			FieldInfo defs = typeof(UIClient).GetField("_packDefinitions", BindingFlags.NonPublic | BindingFlags.Instance);
			object oldDefs = defs.GetValue(UIClient.Instance);
			var oldUom = WebClient.Instance.UOMManager;
			IVarsManager oldVars = WebClient.Instance.VarsManager;
			try
			{
				heatLogs.Url = web.Url + "HeatLogs.asmx";
				PackageDefinition def = new PackageDefinition("<BurnersModbusMap><object name='HeatStatus' startAddress='40001' logged='y'><field type='s' datatype='short'>HeatStatus.HeatWt</field></object></BurnersModbusMap>");
				// Two identical definitions replace the client's; both hold HeatWt.
				defs.SetValue(UIClient.Instance, new[] { def, def });
				// A unit manager with a single mass scale and a fresh VarsManager give the
				// incoming conversion something to work with.
				WebClient.Instance.UOMManager = new global::CommonUtilities.UOM.UOMManager("<uom><scale type='mass'><unit name='ton'/></scale></uom>");
				WebClient.Instance.VarsManager = new VarsManager();
				Table got = (Table)WebClient.Instance.GetHeatWLEvents(new[] { "LeakPanel" }, DateTime.UtcNow.AddDays(-1), DateTime.UtcNow)["Data"];
				// Row 0 keeps the leak-panel text exactly as the server sent it.
				Assert.Equal("3, 7, ", got[0]["LeakPanel"]);
			}
			finally
			{
				WebClient.Instance.UOMManager = oldUom;
				WebClient.Instance.VarsManager = oldVars;
				defs.SetValue(UIClient.Instance, oldDefs);
				heatLogs.Url = oldUrl;
				web.Dispose();
			}
		}

		// A ping tick waits briefly for the configuration proxy; one that finds it busy (another tick's ping
		// still under way) leaves the connection state to that ping.
		[Fact]
		public void APingTickThatFindsTheProxyBusyLeavesTheConnectionStateAlone()
		{
			BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;
			System.Timers.Timer ping = (System.Timers.Timer)typeof(WebClient).GetField("_tmrPing", field).GetValue(WebClient.Instance);
			// Connected starts false, so any tick that wrongly sets the state shows up in the
			// assertion.
			typeof(WebClient).GetField("_connected", field).SetValue(WebClient.Instance, false);
			// Holding the monitor of the configuration proxy for the whole second makes every tick
			// find it busy.
			lock (typeof(WebClient).GetField("_configuration", field).GetValue(WebClient.Instance))
			{
				// At 200 ms over a 1000 ms sleep, about five ticks fire while the lock is held.
				ping.Interval = 200;
				Thread.Sleep(1000);
				// The normal rate is restored before the lock is released, so later tests are not
				// flooded with ticks.
				ping.Interval = WebClient.PingRate;
				Assert.False(WebClient.Instance.Connected);
			}
		}

		[Fact]
		public void ClientListenerJoinsAMessageSplitAcrossReadsAndPostsFramedMessages()
		{
			// Port 0 with a separately accepted peer socket gives the test direct control of the
			// other end of the listener's connection.
			TcpListener server = new TcpListener(IPAddress.Loopback, 0);
			server.Start();
			using (TcpClient client = new TcpClient())
			using (ClientListener listener = new ClientListener())
			{
				client.Connect(IPAddress.Loopback, ((IPEndPoint)server.LocalEndpoint).Port);
				Socket peer = server.AcceptSocket();
				List<Composite> received = new List<Composite>();
				listener.Client = client.Client;
				listener.CanSend = true;
				listener.MessageReceived += (s, e) => { lock (received) received.Add(e.Message); };
				listener.Start();

				Composite first = new Composite("UpgradeMessage");
				first.Properties.Add("Message", new string('x', 5000));
				// A 5000-character property makes the body longer than the 1000 bytes of the first
				// send.
				byte[] body = MessageHandler.Serialize(first);
				byte[] frame = new byte[4 + body.Length];
				// Framing is a 4-byte length in the machine's byte order, followed by the body.
				BitConverter.GetBytes(body.Length).CopyTo(frame, 0);
				body.CopyTo(frame, 4);
				byte[] second = MessageHandler.Serialize(new Composite("AlarmMessage"));
				peer.Send(frame, 0, 1000, SocketFlags.None);
				// The pause lets the listener read only the first 1000 bytes, so it has to keep a
				// partial frame and join the rest.
				Thread.Sleep(350);
				peer.Send(frame, 1000, frame.Length - 1000, SocketFlags.None);
				// The second message's length and body go in separate sends, giving another split
				// boundary.
				peer.Send(BitConverter.GetBytes(second.Length));
				peer.Send(second);

				// Both messages must arrive in the order they were sent.
				Assert.True(WaitFor(() => { lock (received) return received.Count == 2; }));
				Assert.Equal("UpgradeMessage", received[0].Name);
				Assert.Equal(first.Properties["Message"], received[0].Properties["Message"]);
				Assert.Equal("AlarmMessage", received[1].Name);

				Composite request = new Composite("TrendsRequest");
				request.Properties.Add("HmiTimeNow", DateTime.UtcNow);
				listener.PostMessage(request);
				byte[] len = new byte[4];
				// A timeout makes a missing reply fail the test instead of hanging it.
				peer.ReceiveTimeout = 5000;
				Assert.Equal(4, peer.Receive(len));
				byte[] got = new byte[BitConverter.ToInt32(len, 0)];
				// Receive may return fewer bytes than asked, so the body is read in a loop until
				// complete.
				for (int n = 0; n < got.Length; )
					n += peer.Receive(got, n, got.Length - n, SocketFlags.None);
				Assert.Equal("TrendsRequest", MessageHandler.Unserialize(got).Name);
				listener.Stop();
				peer.Close();
			}
			server.Stop();
		}

		// A save of one setting (the alarms acknowledge time) keeps the others: the next start (a new
		// settings instance reading the saved file) finds the server address and connection name this one uses.
		[Fact]
		public void SavingTheAcknowledgeTimeKeepsTheServerAddressForTheNextStart()
		{
			string serverIP = UIClient.Instance.ServerIP, connectionName = UIClient.Instance.ConnectionName;
			// Setting this one value is expected to save the settings file.
			UIClient.Instance.LastAknowledgeTime = DateTime.UtcNow;
			// The true argument allows the non-public constructor; the new instance reads what the
			// save wrote.
			ApplicationSettingsBase next = (ApplicationSettingsBase)Activator.CreateInstance(
				typeof(UIClient).Assembly.GetType("Burners.DataClient.Properties.Settings"), true);
			Assert.Equal(serverIP, next["ServerIP"]);
			Assert.Equal(connectionName, next["ConnectionName"]);
		}

		// A map of 130 registers from 40001 is read in blocks of 120 and 10; bit 0 of map register
		// first+17 picks the unit system, and a change switches the package definition.
		[Fact]
		public void ModbusClientReadsRegisterBlocksIntoTheModelAndFollowsTheUnitSystemBit()
		{
			// Test.R0..R124 occupy map registers 40001..40125, so Test.R(i) sits at 40001 + i.
			StringBuilder map = new StringBuilder("<BurnersModbusMap><object name='Test' startAddress='40001' logged='y'>");
			for (int i = 0; i < 125; i++)
				map.Append("<field type='s' datatype='ushort'>Test.R" + i + "</field>");
			// HeatNumber1..4 sit at 40126..40129 and HeatSeqNo at 40130, giving 130 registers in
			// all.
			map.Append("</object><object name='HeatStatus' startAddress='40126' logged='y'>");
			for (int i = 1; i <= 4; i++)
				map.Append("<field type='s' datatype='short'>HeatStatus.HeatNumber" + i + "</field>");
			map.Append("<field type='s' datatype='short'>HeatStatus.HeatSeqNo</field></object></BurnersModbusMap>");
			PackageDefinition[] defs = { new PackageDefinition(map.ToString()), new PackageDefinition(map.ToString()) };

			DataStore data = DataStoreFactory.CreateDefaultDataStore();
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			ModbusSlave slave = ModbusTcpSlave.CreateTcp(1, listener);
			slave.DataStore = data;
			slave.Listen();
			// Item n of HoldingRegisters is protocol address n - 1, which is map register 40000 +
			// n. So item 101 is 40101, which is Test.R100.
			data.HoldingRegisters[101] = 4321;
			// Item 125 + i is register 40125 + i, which is HeatNumber(i): the values 1, 2, 3, 4.
			for (int i = 1; i <= 4; i++)
				data.HoldingRegisters[125 + i] = (ushort)i;
			// Item 18 is register 40018, which is first + 17. Bit 0 set selects defs[1].
			data.HoldingRegisters[18] = 1;

			UIClient ui = UIClient.Instance;
			// Installs the two identical definitions, so the switch shows up only as a change of
			// the instance passed to UOMChanged.
			typeof(UIClient).GetField("_packDefinitions", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ui, defs);
			ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(UIClient).Assembly
				.GetType("Burners.DataClient.Properties.Settings").GetProperty("Default").GetValue(null, null);
			// Points ModbusClient at the loopback slave through the default settings instance it
			// reads.
			settings["ServerIP"] = "127.0.0.1";
			settings["ModbusPort"] = ((IPEndPoint)listener.LocalEndpoint).Port;
			List<PackageDefinition> changes = new List<PackageDefinition>();
			UIClient.UOMEventHandler onChange = (s, d) => { lock (changes) changes.Add(d); };
			ui.UOMChanged += onChange;
			ModelManager mm = ModelManager.Instance;
			// Loads the map so the model has paths for every field before the first sample.
			mm.LoadModbusMap(map.ToString()); // as UIClient.LoadIOMaps does
			try
			{
				ModbusClient.Instance.Connect();
				ModbusClient.Instance.Start();
				Assert.True(WaitFor(() => { lock (changes) return changes.Count == 1; }));
				Assert.Same(defs[1], changes[0]);
				// The expected heat number holds 1, 2, 3 and 4 as four-digit groups: 1 0002 0003
				// 0004.
				Assert.True(WaitFor(() => mm.GetBoolValue("Alarms.ModbusOnline") && mm.Contains("ExpressionVariables.HeatNumber")
					&& mm.GetDoubleValue("ExpressionVariables.HeatNumber") == 1000200030004.0));
				Assert.Equal(4321, mm.GetIntValue("Test.R100"));
				Assert.Equal(4, mm.GetIntValue("HeatStatus.HeatNumber4"));
				Assert.Equal(1000200030004L, mm.CurrentHeatNumber);

				// Clearing bit 0 must switch back to defs[0] and set the index to 0.
				data.HoldingRegisters[18] = 0;
				Assert.True(WaitFor(() => { lock (changes) return changes.Count == 2; }));
				Assert.Same(defs[0], changes[1]);
				Assert.Equal(0, ui.PackageDefinitionIdx);
			}
			finally
			{
				// Stopping the listener last ends the slave's accept thread once the client has
				// disconnected.
				ui.UOMChanged -= onChange;
				Thread.Sleep(1500);
				ModbusClient.Instance.Stop();
				ModbusClient.Instance.Disconnect();
				listener.Stop();
			}
		}
	}
}
