/*
 * Tests operation screens and data loaders with no live servers. Where a server answer is needed,
 * WithWebServer points WebClient's configuration and heat-log proxies at a loopback SOAP server
 * for the duration of one action. It marks the client connected and then restores the URLs and the
 * flag. The tests cover offline error reporting of the loaders, chart memento round trips and
 * scale updates, and how heat trends load their default set and their data. They also cover quick
 * date ranges, the overview's heat-number format and the alarm button's blink after acknowledge.
 * User settings are changed through reflection and put back in finally blocks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Burners.Alarms;
using Burners.Data.Entities;
using Burners.DataClient;
using Burners.UI;
using Burners.UI.Compounds;
using Burners.UI.Model;
using Burners.UI.Screens;
using Kernel.Message;
using Xunit;
using AlarmsScreen = Burners.UI.Screens.Alarms;

namespace Burners.Tests.HMI
{
	// The operation screens' rules, offline (no web server, ConnMgr or Modbus); WinForms needs an X display.
	[Collection("HMI model")]
	public class OperationJobsTests
	{
		/// <summary>
		/// Finds only private fields declared on the owner's exact runtime type; a wrong name
		/// throws.
		/// </summary>
		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		private static string WebServerNotAvailable
		{
			get
			{
				// Read from the resource class, so the expected text follows the resource instead
				// of a copied literal.
				Type messages = typeof(HeatSheetsLoader).Assembly.GetType("Burners.UI.Properties.Messages");
				return (string)messages.GetProperty("WebServerNotAvailable", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null, null);
			}
		}

		[Fact]
		public void LoadersReportTheWebServerUnavailableWhenOffline()
		{
			SynchronizationContext context = SynchronizationContext.Current;
			// With a plain SynchronizationContext, anything posted to the current context runs on
			// the thread pool instead of waiting for a message loop this test never pumps. The
			// caller's context is restored in finally.
			SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
			try
			{
				MessageEventArg heats = null, samples = null;
				HeatSheetsLoader heatsLoader = new HeatSheetsLoader();
				SlagSamplesLoader samplesLoader = new SlagSamplesLoader();
				using (ManualResetEvent heatsDone = new ManualResetEvent(false), samplesDone = new ManualResetEvent(false))
				{
					heatsLoader.MessageEvent += (s, e) => { heats = e; heatsDone.Set(); };
					samplesLoader.MessageEvent += (s, e) => { samples = e; samplesDone.Set(); };
					// The request returns at once and is not null; the outcome arrives later
					// through MessageEvent.
					Assert.NotNull(heatsLoader.RequestHeatSheetsTable(new[] { "StartTime", "HeatStatus.POn" }, DateTime.UtcNow.AddDays(-7), DateTime.UtcNow));
					Assert.NotNull(samplesLoader.RequestSlagSamplesTable(new HeatSheet[0]));
					// Up to 10 s each; because of &&, samples are not waited on if heats time out.
					Assert.True(heatsDone.WaitOne(10000) && samplesDone.WaitOne(10000));
				}
				Assert.Equal(MessageType.Error, heats.Type);
				Assert.Equal(WebServerNotAvailable, heats.Message);
				Assert.Equal(MessageType.Error, samples.Type);
				Assert.Equal(WebServerNotAvailable, samples.Message);
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(context);
			}
		}

		[Fact]
		public void PencilSetsComeBackFromTheirSavedChartMemento()
		{
			VarsManager vars = new VarsManager();
			vars.Add("HeatStatus.POn");
			vars.AddPaths("HeatStatus.POn", "HeatStatus.POn");
			vars.Add("HeatStatus.MWh");
			vars.AddPaths("HeatStatus.MWh", "HeatStatus.MWh");
			PencilSetCollection sets = new PencilSetCollection();
			sets.Add(new PencilSet(vars.GetByPath("HeatStatus.POn"), Pencil.CreateSymbolLineTrend("HeatStatus.POn", Color.Green)));
			sets.Add(new PencilSet(vars.GetByPath("HeatStatus.MWh"), Pencil.CreateSymbolLineTrend("HeatStatus.MWh", Color.Red)));

			// What the web server stores (SaveMemento) and gives back (GetMemento).
			byte[] saved = MessageHandler.Serialize(ChartMementoModel.CreateMemento("LocalTimestamp", ChartType.Trend, sets));
			ChartMementoModel loaded = new ChartMementoModel(MessageHandler.Unserialize(saved));

			Assert.Equal("LocalTimestamp", loaded.XPath);
			Assert.Equal(ChartType.Trend, loaded.ChartType);
			PencilSet[] back = loaded.PencilSets.ToArray();
			Assert.Equal(new[] { "HeatStatus.POn" }, back[0].Paths);
			Assert.Equal(new[] { "HeatStatus.MWh" }, back[1].Paths);
			// Compared as ARGB because Color equality also compares the colour's name, not only
			// its value.
			Assert.Equal(Color.Red.ToArgb(), back[1].Pencils[0].Line.Color.ToArgb());
		}

		// A chart's memento set back on it holds its header/status flags both inside Options and beside them; the
		// memento it gives then (EnergyAndMassBalance's chart click, the dialog's close) is read again.
		[Fact]
		public void ChartMementoReadsAFlagHeldInOptionsAndAsPropertyOnceWithThePropertyValue()
		{
			CustomChartControl chart = new CustomChartControl(new VarsManager(), "Default", true, CustomChartControl.CustomChartControlOptions.None);
			chart.SetMemento(ChartMementoModel.CreateMemento("LocalTimestamp", ChartType.Trend, new PencilSetCollection()));
			// Setting the chart's own memento back makes CreateMemento hold the header and status
			// flags both in Options and as separate properties.
			chart.SetMemento(chart.CreateMemento());
			Composite memento = chart.CreateMemento();
			bool shown = !chart.IsHeaderVisible;
			// Only the property copy is flipped, so the assertion shows which copy
			// ChartMementoModel reads.
			memento.Properties["IsHeaderVisible"] = shown;

			ChartMementoModel opened = new ChartMementoModel(memento);

			Assert.Equal(shown, opened.Options["IsHeaderVisible"]);
		}

		// EnergyAndMassBalance's Screen Scales sets the edited scale on the chart's pencil set, then calls UpdateView.
		[Fact]
		public void ChartUpdateViewTakesTheScaleSetOnItsPencilSet()
		{
			CustomChartControl chart = new CustomChartControl(new VarsManager(), "Default", true, CustomChartControl.CustomChartControlOptions.None);
			PencilSetCollection sets = new PencilSetCollection();
			sets.Add(new PencilSet(new VarConfig("HeatStatus.MWh", 0, 100, 10, "0.0", "MWh"), Pencil.CreateLineTrend("HeatStatus.MWh", Color.Red)));
			chart.SetMemento(ChartMementoModel.CreateMemento("LocalTimestamp", ChartType.Trend, sets));

			// The pencil set is looked up by its path and its range narrowed from 0–100 to 0–80.
			chart.PencilSets["HeatStatus.MWh"].PencilSet.SetConfiguration(new VarConfig("HeatStatus.MWh", 0, 80, 10, "0.0", "MWh"));
			chart.UpdateView();

			// UpdateView must carry the new maximum to the first Y axis: 80, not the memento's
			// 100.
			Assert.Equal(80, Field<ZedGraph.ZedGraphControl>(chart, "graph").GraphPane.YAxisList[0].Scale.Max);
		}

		// The web client's proxies point at a loopback server, marked connected, while the test runs.
		private static void WithWebServer(Func<string, string, string> reply, Action test)
		{
			using (LoopbackSoapServer web = new LoopbackSoapServer(reply))
			{
				object[] proxies = { Field<object>(WebClient.Instance, "_configuration"), Field<object>(WebClient.Instance, "_heatLogs") };
				// The current URLs are kept so the finally block can restore them.
				object[] urls = proxies.Select(p => p.GetType().GetProperty("Url").GetValue(p, null)).ToArray();
				FieldInfo connected = typeof(WebClient).GetField("_connected", BindingFlags.Instance | BindingFlags.NonPublic);
				try
				{
					foreach (object proxy in proxies)
						proxy.GetType().GetProperty("Url").SetValue(proxy, web.Url + proxy.GetType().Name + ".asmx", null);
					connected.SetValue(WebClient.Instance, true);
					test();
				}
				finally
				{
					// After the test the client is marked disconnected, as the offline tests
					// expect.
					connected.SetValue(WebClient.Instance, false);
					for (int i = 0; i < proxies.Length; i++)
						proxies[i].GetType().GetProperty("Url").SetValue(proxies[i], urls[i], null);
				}
			}
		}

		// The default state only names the system set: its pencils are the server's memento of that name, and the heats
		// are requested again with their paths.
		[Fact]
		public void HeatTrendsDefaultStateLoadsTheNamedSystemSetFromTheServerAndRequestsItsPaths()
		{
			VarsManager vars = new VarsManager();
			vars.Add("HeatStatus.POn");
			vars.AddPaths("HeatStatus.POn", "HeatStatus.POn");
			PencilSetCollection sets = new PencilSetCollection();
			sets.Add(new PencilSet(vars.GetByPath("HeatStatus.POn"), Pencil.CreateSymbolLineTrend("POn", Color.Green)));
			// The server's answer: the serialized memento, Base64-encoded inside a
			// GetMomentoResult element.
			string memento = "<GetMomentoResult>" + Convert.ToBase64String(MessageHandler.Serialize(ChartMementoModel.CreateMemento("LocalTimestamp", ChartType.Trend, sets))) + "</GetMomentoResult>";
			string asked = null;
			ManualResetEvent requested = new ManualResetEvent(false);
			WithWebServer((method, body) =>
			{
				if (method == "GetMomento") asked = body;
				// The heat request asks for StartTime followed by the pencil path POn; seeing
				// those columns in a body sets the event.
				if (body.Contains("<columns>StartTime, POn</columns>")) requested.Set();
				return method == "GetMomento" ? memento : "";
			}, () =>
			{
				using (HeatsTrends trends = new HeatsTrends())
				{
					// The default state names only the system set, so it triggers a GetMomento
					// call for that name.
					trends.SetMemento(trends.DefaultState);
					Assert.Contains("<name>HeatSheet.BurnersEnergy</name>", asked);
					// Single throws unless exactly one pencil set was loaded.
					Assert.Equal(new[] { "POn" }, Field<PencilSetCollection>(trends, "_psetCollection").Single().Paths);
					Assert.True(requested.WaitOne(10000));
				}
			});
		}

		// A heat the server gives without a start time adds no point to any series, so each keeps one per LocalTimestamp.
		[Fact]
		public void HeatTrendsLeaveOutAHeatWithoutStartTime()
		{
			Table heats = new Table("HeatLogs");
			heats.Columns.Add("POn", typeof(double));
			heats.Columns.Add("StartTime", typeof(DateTime));
			// Three heats; the middle one leaves StartTime unset.
			foreach (DateTime? start in new DateTime?[] { DateTime.UtcNow.AddHours(-3), null, DateTime.UtcNow.AddHours(-1) })
			{
				DataLine line = heats.NewDataLine();
				line["POn"] = 40.0;
				if (start != null) line["StartTime"] = start.Value;
				heats.Add(line);
			}
			MemoryStream table = new MemoryStream();
			heats.Serialize(table);
			// The table is returned serialized and Base64-encoded, as the server sends it.
			string result = "<GetHeatLogTableByTimeStampVer2Result>" + Convert.ToBase64String(table.ToArray()) + "</GetHeatLogTableByTimeStampVer2Result>";
			Composite paths = new Composite();
			paths.Properties.Add("Paths", new[] { "POn" });
			SerieCollection series = new SerieCollection();
			using (ManualResetEvent loaded = new ManualResetEvent(false))
			using (HeatsTrendsChartDataSource source = new HeatsTrendsChartDataSource(new HeatSheetsLoader(), new DateRange(DateTime.Now.AddDays(-1), DateTime.Now), new VarsManager(), series))
			{
				WithWebServer((method, body) => method == "GetHeatLogTableByTimeStampVer2" ? result : "", () =>
				{
					// Both the completion and the error callback set the event, so a failure shows
					// in the counts instead of hanging the wait.
					source.RequestDataAsync(paths, (s, e) => loaded.Set(), (s, e) => loaded.Set());
					Assert.True(loaded.WaitOne(10000));
				});
				// The three heats give two points per series, because the heat without a start
				// time is skipped.
				Assert.Equal(2, series["LocalTimestamp"].Count);
				Assert.Equal(2, series["POn"].Count);
			}
		}

		[Fact]
		public void QuickRangesStartAtTheDayWeekMonthAndYearOfTheirEnd()
		{
			DateTime to = new DateTime(2026, 12, 16, 14, 30, 0);   // a Wednesday
			Assert.Equal(new DateTime(2026, 12, 16), DateRange.GetFromDate(to, "Today"));
			// WTD goes back from a Wednesday to the Sunday three days earlier, at midnight.
			Assert.Equal(new DateTime(2026, 12, 13), DateRange.GetFromDate(to, "WTD"));
			Assert.Equal(new DateTime(2026, 12, 1), DateRange.GetFromDate(to, "MTD"));
			Assert.Equal(new DateTime(2026, 1, 1), DateRange.GetFromDate(to, "YTD"));
			// A null range name gives the start of the end's day, the same as Today.
			Assert.Equal(new DateTime(2026, 12, 16), DateRange.GetFromDate(to, null));
		}

		// UserSettings is internal to Burners.UI: its Default is set through reflection; the old value comes back.
		private static object Setting(string name, object value)
		{
			// The assembly is reached through Overview because UserSettings cannot be named from
			// here.
			Type type = typeof(Overview).Assembly.GetType("Burners.UI.UserSettings");
			object settings = type.GetProperty("Default", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null, null);
			object old = type.GetProperty(name).GetValue(settings, null);
			type.GetProperty(name).SetValue(settings, value, null);
			return old;
		}

		[Fact]
		public void OverviewShowsTheHeatNumberWithThePrefixAndDigitsOfTheUserSettings()
		{
			// Must come before Setting: the reload on ScreenManager's first use would otherwise
			// overwrite the values set below.
			Assert.NotNull(ScreenManager.Instance);   // its first use reloads the user settings
			object prefix = Setting("HeatNumberPrefix", "H");
			// Stored as a short, the type the setting holds.
			object digits = Setting("HeatNumberMinDigits", (short)7);
			try
			{
				using (Overview overview = new Overview())
				{
					Burners.Widgets.Data.StringDisplay shown = Field<Burners.Widgets.Data.StringDisplay>(overview, "dplyHeatNumber2");
					Field<Burners.Widgets.Data.NumericDisplay>(overview, "dplyHeatNumber").Value = 123456L;
					// The display posts ValueChanged to its context; the handler is called here in line.
					overview.GetType().GetMethod("dplyHeatNumber_ValueChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(overview, new object[] { null, EventArgs.Empty });
					// The prefix "H" followed by 123456 padded to 7 digits gives "H0123456".
					Assert.Equal("H0123456", shown.Value);
				}
			}
			finally
			{
				Setting("HeatNumberPrefix", prefix);
				Setting("HeatNumberMinDigits", digits);
			}
		}

		[Fact]
		public void AcknowledgeAllStopsTheBlinkAndOnlyNewerAlarmsBlinkAgain()
		{
			ScreenManager screens = ScreenManager.Instance;
			screens.ShowScreen("Alarms");
			AlarmsScreen alarms = screens.MainScreen.Body.Controls.OfType<AlarmsScreen>().Single();
			System.Windows.Forms.Timer blink = Field<System.Windows.Forms.Timer>(screens.MainScreen, "tmrBlinkAlarmBtn");
			MethodInfo received = typeof(MainScreen).GetMethod("Logger_MessageReceived", BindingFlags.Instance | BindingFlags.NonPublic);
			// A rescan event at Information priority, replayed below to make MainScreen look again
			// at the logged alarms.
			AlarmsReceivedEventArgs rescan = new AlarmsReceivedEventArgs(Priority.Information);

			AlarmsLogger.Instance.Publish(Priority.Critical, DateTime.UtcNow, "Tests", "High CO concentration", "", false);
			// The blink is started directly, as a new Critical alarm would start it.
			screens.MainScreen.BlinkAlarmButton(Priority.Critical);
			Assert.True(blink.Enabled);

			DateTime before = DateTime.UtcNow;
			// Acknowledge all stops the blink timer and stamps LastAknowledgeTime no earlier than
			// before.
			alarms.GetType().GetMethod("btnAknowledgeAll_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(alarms, new object[] { null, EventArgs.Empty });
			Assert.False(blink.Enabled);
			Assert.True(UIClient.Instance.LastAknowledgeTime >= before);

			// A rescan of the logged alarms blinks only for one newer than the acknowledge.
			received.Invoke(screens.MainScreen, new object[] { null, rescan });
			Assert.False(blink.Enabled);
			// Timestamped a minute ahead, so it is newer than the acknowledge and the next rescan
			// starts the blink again.
			AlarmsLogger.Instance.Publish(Priority.Warning, DateTime.UtcNow.AddMinutes(1), "Tests", "Sample recommended", "", false);
			received.Invoke(screens.MainScreen, new object[] { null, rescan });
			Assert.True(blink.Enabled);
			// The timer is stopped so later tests in the collection do not start with it running.
			screens.MainScreen.StopBlinkAlarmButton();
		}
	}
}
