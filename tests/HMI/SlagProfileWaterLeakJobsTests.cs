/*
 * Drives the slag-analysis, analysis-profile and water-leak parts of the HMI through their own
 * controls and models, reaching private handlers and fields by reflection where no public entry
 * exists. Each test instance makes a fresh temporary directory, points the static WebRoot.Path at
 * it so the WebConfiguration and WebEventLogs saves land there, and deletes it in Dispose. Helpers
 * build condition elements, filter a fixed FeO/MgO sample set through a tracker, walk a control
 * tree and raise mouse events. Tests that change private state of the WebClient or UIClient
 * singletons put it back in finally blocks, so later tests are not affected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Burners.Data.Entities;
using Burners.DataClient;
using Burners.LogPackage;
using Burners.Model;
using Burners.UI.Compounds;
using Burners.UI.Compounds.Infrastructure;
using Burners.UI.Compounds.ProfileAnalysis;
using Burners.UI.Compounds.WaterLeak;
using Burners.UI.Model;
using Kernel.Message;
using Xunit;
using ZedGraph;
using WebConfiguration = Burners.Web.Configuration;
using WebEventLogs = Burners.Web.EventLogs;
using WebRoot = Burners.Web.WebRoot;

namespace Burners.Tests.HMI
{
	// Jobs of the slag analysis, analysis profile and water-leak screens, through the HMI's own classes.
	public class SlagProfileWaterLeakJobsTests : IDisposable
	{
		/// <summary>
		/// The "N" format writes the Guid as 32 hex digits without dashes, so each instance gets
		/// its own directory name and parallel instances don't share files.
		/// </summary>
		private readonly string _root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "hmislag-" + Guid.NewGuid().ToString("N"))).FullName;

		public SlagProfileWaterLeakJobsTests()
		{
			// WebRoot.Path is static, so this setting holds for everything that runs after it in
			// the process, not only for this instance.
			WebRoot.Path = _root;
		}

		public void Dispose()
		{
			// The recursive delete removes profile.bin and anything the server classes wrote under
			// the root.
			Directory.Delete(_root, true);
		}

		private static OperatorConditionElement Op(string op)
		{
			return new OperatorConditionElement(op);
		}

		private static ConditionDescription Cond(string path, string condition, double value)
		{
			return new ConditionDescription(path) { Condition = condition, Value1 = value };
		}

		// The samples of FeO that the condition keeps, as the slag performance chart filters its series.
		private static double[] KeptFeO(ConditionExpression condition)
		{
			FilteredSerie feo = new FilteredSerie(new Serie("FeO", new double[] { 25, 22, 15, 30 }));
			FilteredSerie mgo = new FilteredSerie(new Serie("MgO", new double[] { 12, 8, 5, 9 }));
			// Both series join the same tracker before the condition is set, so one condition can
			// test FeO and MgO at the same sample index.
			FilteredSerieTracker tracker = new FilteredSerieTracker();
			tracker.Subscribe(feo);
			tracker.Subscribe(mgo);
			// With "FeO > 20 and MgO < 10": sample 0 (25, 12) fails on MgO, sample 1 (22, 8)
			// passes, sample 2 (15, 5) fails on FeO, sample 3 (30, 9) passes, leaving FeO {22,
			// 30}.
			tracker.SetConditionExpression(condition);
			// The FeO series' Items hold only the samples the condition kept.
			return feo.Items;
		}

		private static IEnumerable<T> All<T>(Control parent) where T : Control
		{
			// Depth first, parent before children; a match is yielded and still searched, so
			// controls of type T nested inside another T are found too.
			foreach (Control c in parent.Controls)
			{
				if (c is T)
					yield return (T)c;
				foreach (T t in All<T>(c))
					yield return t;
			}
		}

		[Fact]
		public void ConditionsPanelElementsBuildTheExpressionThatFiltersSamples()
		{
			ConditionExpression saved = new ConditionExpression();
			string error;
			// UpdateExpression returns false and fills error when the element list does not form a
			// valid expression; this list must pass for the test to go on.
			Assert.True(saved.UpdateExpression(new List<IConditionElement> {
				Op(""), Cond("FeO", ">", 20), Op(""), Op("and"), Op(""), Cond("MgO", "<", 10), Op(""), Op("") }, out error));

			using (ConditionsPanel panel = new ConditionsPanel())
			{
				int changes = 0;
				// Counts every raise of ConditionChanged, so the refused edit below can be shown
				// to raise none.
				panel.ConditionChanged += delegate { changes++; };
				panel.SetConditionExpression(saved);
				Assert.Equal("FeO > 20 and MgO < 10", panel.ConditionExpression.ToString());
				// Only samples 1 and 3 meet both parts of the condition, as traced in KeptFeO.
				Assert.Equal(new double[] { 22, 30 }, KeptFeO(panel.ConditionExpression));

				// The operator button rotates "and" to "or": the expression follows.
				RotatorButton and = All<RotatorButton>(panel).First(b => b.Tag.ToString() == "and");
				// The rotator is found by its tag "and" and then moved to the index of its "or"
				// entry.
				and.SelectedElementIndex = and.SelectIndexOf("or");
				Assert.Equal("FeO > 20 or MgO < 10", panel.ConditionExpression.ToString());
				// With "or" every sample passes: sample 2 has FeO 15 but MgO 5 < 10, and sample 0
				// has FeO 25 > 20.
				Assert.Equal(new double[] { 25, 22, 15, 30 }, KeptFeO(panel.ConditionExpression));

				// An opening parenthesis without its closing one is refused: no change is told and
				// the last valid expression stays.
				int before = changes;
				// The first rotator that offers "(" and has an empty tag; index 1 is then selected
				// on it.
				RotatorButton open = All<RotatorButton>(panel).First(b => b.TextElements.Contains("(") && b.Tag.ToString() == "");
				open.SelectedElementIndex = 1;
				Assert.Equal(before, changes);
				Assert.Equal("FeO > 20 or MgO < 10", panel.ConditionExpression.ToString());
			}

			// The condition dialog opens an element as it stands: ">=" stays ">=", "<>" stays "<>".
			foreach (string condition in new[] { ">=", "<>" })
			{
				ConditionDescription element = new ConditionDescription("FeO") { Condition = condition, Value1 = 20 };
				// Only constructing the dialog is tested; it is disposed right away, and the
				// element's Condition must still read as it was set.
				using (new Burners.UI.Dialogs.ConditionDefinitionDialog(new string[0], null, element))
					Assert.Equal(condition, element.Condition);
			}
		}

		private static void AssertSameProfile(AnalysisProfileModel profile, Composite model)
		{
			// Rebuilds a profile from the composite, as opening one does, and compares its fields
			// with the values the test set.
			AnalysisProfileModel back = new AnalysisProfileModel(model);
			Assert.Equal("Slag by FeO", back.Name);
			Assert.Equal("two rph heats", back.Description);
			RphChartDataSource source = Assert.IsType<RphChartDataSource>(back.DataSource);
			Assert.Equal(profile.DataSource.Id, source.Id);
			Assert.Equal(new[] { "heat1001.rph", "heat1002.rph" }, source.GetFiles());
			IChartMemento chart = back.Charts.Values.Single();
			Assert.Equal(profile.Charts.Keys.Single(), chart.Id);
			Assert.Equal(source.Id, chart.DataSourceId);
			// The page title is stored as a property of the layout table named "P1".
			Assert.Equal("Page 1", ((Table)back.LayoutModel["P1"]).Properties["Title"]);
		}

		[Fact]
		public void AnalysisProfileSavedOnTheServerAndInAFileOpensTheSame()
		{
			// The profile is tied to the rph data source through that source's name.
			AnalysisProfileModel profile = new AnalysisProfileModel(RphChartDataSource.DataSourceName);
			profile.Name = "Slag by FeO";
			profile.Description = "two rph heats";
			((RphChartDataSource)profile.DataSource).SetFiles(new[] { "heat1001.rph", "heat1002.rph" });
			profile.NewChartMemento();
			profile.LayoutModel.Add("P1", AnalysisProfileModel.PageLayoutModel("P1", "Page 1", 0));

			// Server: saved under its file name, found again in the list the open dialog shows.
			WebConfiguration server = new WebConfiguration();
			// The profile is stored under its FileName, and ListAnalysisProfiles returns a
			// composite keyed by those file names.
			server.SaveAnalysisProfile(profile.FileName, MessageHandler.Serialize(profile.GetModel()));
			Composite list = MessageHandler.Unserialize(server.ListAnalysisProfiles());
			AssertSameProfile(profile, (Composite)list[profile.FileName]);
			server.DeleteAnalysisProfile(profile.FileName);
			// Once deleted, the listed composite holds no frames.
			Assert.Empty(MessageHandler.Unserialize(server.ListAnalysisProfiles()).Cast<FrameBase>());

			// File: the .bin that Save As writes and Open reads.
			string file = Path.Combine(_root, "profile.bin");
			// The file holds the same MessageHandler serialization the server gets, so both routes
			// must rebuild the same profile.
			File.WriteAllBytes(file, MessageHandler.Serialize(profile.GetModel()));
			using (FileStream fs = File.OpenRead(file))
			{
				AssertSameProfile(profile, MessageHandler.Unserialize(fs) as Composite);
			}
		}

		// A mouse event as the control gets it from the window system.
		private static void Mouse(Control control, string on, MouseButtons button, int x, int y)
		{
			// Calls Control's protected OnMouseDown, OnMouseMove or OnMouseUp by name, so the
			// control's own handlers run as for a real event; the click count is 1 and the wheel
			// delta 0.
			typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
		}

		[Fact]
		public void RightClickOnATrendChartAddsARulerThatALeftDragMoves()
		{
			AnalysisProfileModel profile = new AnalysisProfileModel(RphChartDataSource.DataSourceName);
			IChartMemento memento = profile.NewChartMemento();
			using (ProfileChart chart = new ProfileChart(memento, new ChartDataSourceAdapter(profile.DataSource, memento)))
			{
				GraphPane pane = chart.Chart.GraphPane;
				// A date x axis and a fixed plot rectangle from x 50 to 350 keep pixels 150 and
				// 250 inside the plot, where a larger pixel maps to a later date.
				chart.Chart.XAxisType = AxisType.Date;
				pane.Chart.Rect = new System.Drawing.RectangleF(50, 20, 300, 200);
				Ruler created = null, dragged = null;
				chart.TimestampRulerCreated += (s, e) => created = e.Ruler;
				chart.RulerDragged += (s, r) => dragged = r;

				Mouse(chart.Chart, "OnMouseDown", MouseButtons.Right, 150, 100);
				Assert.NotNull(created);
				// Exactly one graph object on the pane carries the new ruler as its tag.
				Assert.Single(pane.GraphObjList, o => o.Tag == created);

				double at = created.Value;
				Mouse(chart.Chart, "OnMouseDown", MouseButtons.Left, 150, 100);
				Mouse(chart.Chart, "OnMouseMove", MouseButtons.Left, 250, 100);
				Mouse(chart.Chart, "OnMouseUp", MouseButtons.Left, 250, 100);
				Assert.Same(created, dragged);
				// Dragging from pixel 150 to 250 moves the ruler to a later x value than where it
				// was created.
				Assert.True(created.Value > at);
			}
		}

		// Chart settings' Load Pencil Set suspends the chart and sets the loaded memento; the set is drawn once resumed.
		[Fact]
		public void PencilSetLoadedInTheChartSettingsIsDrawnAtOnce()
		{
			SerieCollection series = new SerieCollection();
			series.Add(new Serie("Timestamp", new double[] { 46000, 46000.1 }));
			series.Add(new Serie("HeatStatus.MWh", new double[] { 10, 30 }));
			PencilSetCollection sets = new PencilSetCollection();
			sets.Add(new PencilSet(new VarConfig("MWh"), new Pencil("HeatStatus.MWh")));
			IChartMemento memento = new AnalysisProfileModel(RphChartDataSource.DataSourceName).NewChartMemento();
			using (ProfileChart chart = new ProfileChart(memento, new GenericChartDataSource("HeatLog", series, new VarsManager())))
			using (ChartSettings settings = new ChartSettings())
			{
				// The settings are tied to the chart before the suspend, the order in which Load
				// Pencil Set works on it; the set holds one pencil, so one curve is expected.
				settings.SetChart(chart);
				chart.SuspendRefresh();
				chart.SetChartMemento(new ChartMementoModel(ChartMementoModel.CreateMemento("", ChartType.Trend, sets)));
				Assert.Single(chart.Chart.GraphPane.CurveList);
			}
		}

		// Load Pencil Sets reads the selected set by its first selected item: Load starts disabled and enables on a selection.
		[Fact]
		public void LoadPencilSetsLoadsNothingUntilASetIsSelected()
		{
			// The private connection flag of the WebClient singleton is set by reflection, so the
			// Load click runs as if connected without a server.
			FieldInfo connected = typeof(Burners.DataClient.WebClient).GetField("_connected", BindingFlags.Instance | BindingFlags.NonPublic);
			using (Burners.UI.Dialogs.LoadPencilSets dialog = new Burners.UI.Dialogs.LoadPencilSets())
			{
				Type type = typeof(Burners.UI.Dialogs.LoadPencilSets);
				ListView list = (ListView)type.GetField("lstPencils", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
				Burners.Widgets.CustomButton load = (Burners.Widgets.CustomButton)type.GetField("btnLoad", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
				// Mono's ListView raises SelectedIndexChanged only once its handle exists.
				Assert.NotEqual(IntPtr.Zero, list.Handle);
				list.Items.Add("mwhset");
				connected.SetValue(Burners.DataClient.WebClient.Instance, true);
				try
				{
					// With the one item still unselected, Load must leave the dialog's Memento
					// null.
					load.PerformClick();
				}
				finally
				{
					// Reset to false, not to its earlier value, whether or not the click throws.
					connected.SetValue(Burners.DataClient.WebClient.Instance, false);
				}
				Assert.Null(dialog.Memento);
				list.Items[0].Selected = true;
				// Selecting the item must enable the Load button.
				Assert.True(load.Enabled);
			}
		}

		[Fact]
		public void PageLaidOutInTheLayoutEditorGetsItsGridOnTheScreen()
		{
			using (Burners.UI.Screens.AnalysisProfile screen = new Burners.UI.Screens.AnalysisProfile())
			{
				// The private CreatePageControl builds a TabPage whose first child is the page's
				// TableLayoutPanel.
				MethodInfo create = screen.GetType().GetMethod("CreatePageControl", BindingFlags.Instance | BindingFlags.NonPublic);
				Table page = AnalysisProfileModel.PageLayoutModel("P1", "Page 1", 0);
				// Expected grids: a horizontal split is 1 column by 2 rows, a vertical split 2
				// columns by 1 row, a span-top layout 2 by 2.
				foreach (var grid in new[] { new { Layout = AnalysisProfile_PageLayout.SplitHorizChart, Cols = 1, Rows = 2 },
					new { Layout = AnalysisProfile_PageLayout.SplitVertChart, Cols = 2, Rows = 1 }, new { Layout = AnalysisProfile_PageLayout.SpanTopChart, Cols = 2, Rows = 2 } })
				{
					// The same page table is reused; each pass overwrites its Layout property,
					// which is stored as an int.
					page.Properties["Layout"] = (int)grid.Layout;
					TableLayoutPanel panel = (TableLayoutPanel)((TabPage)create.Invoke(screen, new object[] { page })).Controls[0];
					Assert.Equal(grid.Cols, panel.ColumnStyles.Count);
					Assert.Equal(grid.Rows, panel.RowStyles.Count);
				}
			}
		}

		[Fact]
		public void ChartTakenOutOfALayoutCellIsOfferedAgainUntilACellHoldsIt()
		{
			AnalysisProfileModel profile = new AnalysisProfileModel(RphChartDataSource.DataSourceName);
			IChartMemento placed = profile.NewChartMemento(), free = profile.NewChartMemento();
			Table page = AnalysisProfileModel.PageLayoutModel("P1", "Page 1", 0);
			DataLine line = page.NewDataLine();
			// One cell at column 0, row 0, spanning one column and one row, holds the placed
			// chart.
			line["ChartId"] = placed.Id; line["Column"] = 0; line["Row"] = 0; line["ColumnSpan"] = 1; line["RowSpan"] = 1;
			page.Add(line);
			profile.LayoutModel.Add("P1", page);
			using (LayoutEditor editor = new LayoutEditor())
			{
				editor.SetModel(profile);
				ListBox unassigned = All<ListBox>(editor).Single();
				PageLayout layout = All<PageLayout>(editor).Single();
				Action<string, object> click = (handler, sender) => typeof(PageLayout).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(layout, new[] { sender, EventArgs.Empty });
				// Only the chart that no cell holds is offered.
				Assert.Equal(new[] { free }, unassigned.Items.Cast<IChartMemento>());
				// The cell's Remove, answered Yes: the layout is told, then the cell drops its chart.
				PageLayoutPanel cell = All<PageLayoutPanel>(layout).Single(p => p.Chart == placed);
				click("pnl_RemoveClick", cell);
				cell.Chart = null;
				// The removed chart is added after the one already offered.
				Assert.Equal(new[] { free, placed }, unassigned.Items.Cast<IChartMemento>());
				// Two cells: the page's model puts the chart back in the first, the emptied cell goes.
				click("btnLayout_Click", new Button { Tag = "SplitVertChart" });
				Assert.Equal(new[] { free }, unassigned.Items.Cast<IChartMemento>());
				// In the new two-cell layout the first cell holds the placed chart and the second
				// is empty.
				Assert.Equal(new[] { placed, null }, All<PageLayoutPanel>(layout).Select(p => p.Chart));
			}
		}

		// Abnormal Water Vapor: unchecking the item of a mandatory pencil leaves its default checked for the next add.
		[Fact]
		public void AbnormalVaporUncheckedMandatoryPencilLeavesItsDefaultChecked()
		{
			// UIClient's private package definitions are replaced for the test and restored in the
			// finally block.
			FieldInfo defs = typeof(UIClient).GetField("_packDefinitions", BindingFlags.NonPublic | BindingFlags.Instance);
			object oldDefs = defs.GetValue(UIClient.Instance);
			// A minimal map with one logged HeatStatus field; the same definition is given twice
			// in the array.
			PackageDefinition def = new PackageDefinition("<BurnersModbusMap><object name='HeatStatus' startAddress='40001' logged='y'><field type='s' datatype='short'>HeatStatus.HeatWt</field></object></BurnersModbusMap>");
			defs.SetValue(UIClient.Instance, new[] { def, def });
			try
			{
				using (AwvEventDetectionMatching awv = new AwvEventDetectionMatching())
				{
					// The memento keeps the default time span and x axis but starts with an empty
					// Variables collection.
					Composite state = awv.DefaultState, variables = new Composite();
					variables.Add("TimeSpan", state["TimeSpan"]);
					variables.Add("XAxis", state["XAxis"]);
					variables.Add("Variables", new Collection("Variables"));
					awv.SetMemento(variables);
					All<PencilItemRemovable>(awv).Single(i => i.Path == "wle.LeakEvent").Checked = false;

					PencilSetCollection sets = new PencilSetCollection();
					// The pencil sets are read back from the binary in DefaultState's chart
					// memento; the unchecked item must not have changed that default.
					sets.Unserialize(new MemoryStream(((Binary)((Composite)awv.DefaultState["ChartMomento"])["PencilSets"]).Memory));
					Assert.True(sets[sets.GetIdByPath("wle.LeakEvent")]["wle.LeakEvent"].Checked);
				}
			}
			finally
			{
				defs.SetValue(UIClient.Instance, oldDefs);
			}
		}

		[Fact]
		public void WaterLeakEventModelGoesToATableAndBackThroughTheServer()
		{
			// The timestamp is UTC; the read-back value is turned to UTC before it is compared, so
			// the test holds whatever kind the server returns.
			DateTime at = new DateTime(2024, 3, 5, 10, 0, 0, DateTimeKind.Utc);
			Composite model = WaterLeakEventModel.Model;
			model.Properties["Timestamp"] = at;
			model.Properties["HeatNumber"] = 125002L;
			model.Properties["FixForHeatNumber"] = 125001L;
			model.Properties["EventType"] = 2;
			model.Properties["LeakSeverity"] = 3;
			model.Properties["LeakLocation"] = 1;
			model.Properties["LeakPanel"] = "3, 7, ";

			// As WebClient.SaveWaterLeakEvent sends it.
			Table table = WaterLeakEventModel.ToTable(model);
			Composite events = new Composite("WaterLeakEvents");
			events.Add(table.Name, table);
			WebEventLogs server = new WebEventLogs();
			// The server's reply is a serialized composite whose "WaterLeakEvent" table must hold
			// exactly one row.
			Composite saved = MessageHandler.Unserialize(server.SaveWaterLeakEvent(MessageHandler.Serialize(events)));
			Assert.Single((Table)saved["WaterLeakEvent"]);

			Table read = new Table();
			// The query window runs one hour either side of the saved event.
			read.Unserialize(new MemoryStream(server.GetWaterLeakEvents(at.AddHours(-1), at.AddHours(1))));
			Composite back = WaterLeakEventModel.ToModel(read.Single());
			foreach (string key in new[] { "HeatNumber", "FixForHeatNumber", "EventType", "LeakSeverity", "LeakLocation", "LeakPanel" })
				Assert.Equal(model.Properties[key], back.Properties[key]);
			Assert.Equal(at, ((DateTime)back.Properties["Timestamp"]).ToUniversalTime());

			Assert.True(server.DeleteWaterLeakEvent(at));
			// With the only event deleted, the query returns null rather than an empty result.
			Assert.Null(server.GetWaterLeakEvents(at.AddHours(-1), at.AddHours(1)));
		}

		[Fact]
		public void TimelineMarksTheHeatsOfFirstSightAndFixEvents()
		{
			using (TimeLineHeatsEventsBrowser browser = new TimeLineHeatsEventsBrowser())
			{
				// As its loader hands the browser the heats of its window and the events made in the editor.
				Action<string, object> loaded = (name, result) => typeof(TimeLineHeatsEventsBrowser).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(browser, new object[] { null, new LoaderResponseEvenArg(new HeatSheetsLoader.GenericResponse(null, result)) });
				List<HeatSheetWaterLeak> heats = new List<HeatSheetWaterLeak>();
				List<WaterLeakEvent> events = new List<WaterLeakEvent>();
				foreach (WL_EventType type in new[] { WL_EventType.FirstSight, WL_EventType.Fix })
				{
					// Each pass starts a heat two hours after the last: local 01:00 then 03:00
					// today, turned to UTC, each 50 minutes long.
					DateTime start = DateTime.Today.AddHours(2 * heats.Count + 1).ToUniversalTime();
					heats.Add(new HeatSheetWaterLeak(new HeatSheetHeader(125001 + heats.Count, start, start.AddMinutes(50), 50)));
					Composite model = WaterLeakEventModel.Model;
					model.Properties["Timestamp"] = start.AddMinutes(20);
					// Read after the heat was added, so the events get 125001 and 125002, matching
					// the heats' numbers 125001 and 125002.
					model.Properties["HeatNumber"] = 125000L + heats.Count;
					model.Properties["EventType"] = (int)type;
					events.Add(new WaterLeakEvent(model));
				}
				loaded("_heatSheetLoader_WaterLeakHeatsLoaded", heats);
				loaded("_heatSheetLoader_HeatWaterLeakEventsLoaded", events);

				TimeLineHeatsBrowser timeLine = (TimeLineHeatsBrowser)typeof(TimeLineHeatsEventsBrowser).GetField("timeLine", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(browser);
				// The FirstSight heat is expected in IndianRed and the Fix heat in Green, in the
				// order the heats were loaded.
				Assert.Equal(new[] { Color.IndianRed, Color.Green }, timeLine.HeatControls.Select(l => l.BackColor));
			}
		}
	}
}
