/*
 * Shows a trend chart for either the heat now in progress or a past heat picked in the heat
 * browser at the top. Picking the current heat switches the chart to the live series at once.
 * Picking a past heat requests its log package, converts the first heat sheet's package to series,
 * and reloads the chart from the converted series. While that conversion runs, a working-state
 * overlay covers the chart, and a 30-second timer reports a timeout if no result arrives.
 * Constructor parameters can supply a saved pencil-set layout and the heat to open with.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Burners.UI.Model;
using Burners.UI.Compounds;
using Burners.DataClient;
using Burners.Widgets;
using Burners.Model;
using CommonUtilities;
using Burners.Diagnostics;
using Kernel.Message;
using Burners.Data.Entities;
using Burners.LogPackage;
using Burners.Alarms;
using Priority = Burners.Diagnostics.Priority;
using Burners.Widgets.Data;
using Burners.UI.Compounds.Infrastructure;


namespace Burners.UI.Screens {
	/// <summary>
	/// Represents Heat Trend View
	/// </summary>
	public partial class UserHeatChart : BaseScreen, IView, IViewState {

		public UserHeatChart(Dictionary<string, string> @params)
			: base() {
			InitializeComponent();

			// The working-state overlay fills the graph panel but starts hidden and behind the
			// chart; DisplayWorkingStatus raises it while a conversion is pending.
			_wscTrends.Dock = DockStyle.Fill;
			_wscTrends.SendToBack();
			_wscTrends.Visible = false;
			pnlGraph.Controls.Add(_wscTrends);

			_varsManager = ScreenManager.Instance.VarsManager.AttachVarsManager(ScreenManager.Instance.HeatTrendsVarsManager);
			_series = ModelManager.Series;
			_trendsChart = new CustomChartControl(_varsManager, "Default", true, CustomChartControl.CustomChartControlOptions.ExpandPancilsPanel);
			_trendsChart.VisualPencilFlags = PencilSetShowFlags.ShowRemovePencilSet | PencilSetShowFlags.ShowRemovePencil | PencilSetShowFlags.ShowPencilCaption | PencilSetShowFlags.ShowValue;
			// The chart starts on the live series from ModelManager.Series under the "LiveTrends"
			// source name.
			_trendsChart.LoadData(new GenericChartDataSource("LiveTrends", _series, ScreenManager.Instance.VarsManager.AttachVarsManager(ScreenManager.Instance.HeatTrendsVarsManager)));
			_trendsChart.Dock = DockStyle.Fill;
			_trendsChart.BringToFront();
			_trendsChart.IsHeaderVisible = false;
			_trendsChart.IsStatusBarVisible = false;
			_trendsChart.IsFilteringVisible = false;
			_trendsChart.RightAutoScroll = true;
			_trendsChart.AllowUpdateInstancesView = true;

			_trendsChart.SubscribeUpdateLoop();
			_trendsChart.PencilSetChanged += new EventHandler(_trendsChart_PencilSetChanged);

			pnlGraph.Controls.Add(_trendsChart);

			bwrHeats.HeatSheetSelected += new EventHandler(bwrHeats_HeatSheetSelected);
			bwrHeats.HeatSheetsLoader.HeatSheetLogPackageLoaded += new ResponseLoadedHandler(HeatSheetsLoader_HeatSheetLogPackageLoaded);
			bwrHeats.HeatSheetsLoader.PackageToSeriesCompleted += new ResponseLoadedHandler(HeatSheetsLoader_PackageToSeriesCompleted);
			bwrHeats.MessageEvent += new MessageEventHandler(bwrHeats_MessageEvent);

			// 30000 ms gives a log-package conversion 30 seconds before trendsTimeout_Tick reports
			// a timeout.
			_trendsTimeout.Interval = 30000;
			_trendsTimeout.Tick += new EventHandler(trendsTimeout_Tick);

			Composite memento = null;
			long heatNumber = -1;
			string title = Properties.Resources.HeatChart;
			if (@params != null) {
				string source = null;
				string pencilSetString = null;
				if (@params.ContainsKey("Source")) {
					source = @params["Source"];
				}
				if (@params.ContainsKey("PencilSet")) {
					pencilSetString = @params["PencilSet"];
				}
				// A saved memento is fetched only when both Source and PencilSet are given, and
				// the pencil-set name then becomes the screen title.
				if (source != null && pencilSetString != null) {
					memento = WebClient.Instance.GetMemento(source, pencilSetString);
					title = pencilSetString;
				}
				if (@params.ContainsKey("HeatNumber")) {
					// Convert.ToInt64 throws on a non-numeric HeatNumber, so a bad parameter fails
					// the constructor.
					heatNumber = Convert.ToInt64(@params["HeatNumber"]);
				}
			}
			// Without a saved layout, the default shows two line trends, HeatStatus.MWh in blue
			// and HeatStatus.kWhTon in red, against LocalTimestamp.
			if (memento == null) {
				PencilSetCollection pencilSets = new PencilSetCollection();												
				pencilSets.Add(new PencilSet(_varsManager.GetByPath("HeatStatus.MWh"), new Pencil[] {Pencil.CreateLineTrend("HeatStatus.MWh", Color.DodgerBlue)}));
				pencilSets.Add(new PencilSet(_varsManager.GetByPath("HeatStatus.kWhTon"), new Pencil[] { Pencil.CreateLineTrend("HeatStatus.kWhTon", Color.IndianRed) }));
				memento = ChartMementoModel.CreateMemento(
					"LocalTimestamp",
					String.Empty, 
					ChartType.Trend, 
					pencilSets, 
					null,
					null
				);
				memento.Properties.Add("IsHeaderVisible", true);
				memento.Properties.Add("IsStatusBarVisible", true);

			}			
			this.Title = title;
			this.SetMemento(memento);			

			// -1 means no HeatNumber was passed, so the browser asks for the current heat;
			// otherwise it selects the requested heat.
			if (heatNumber == -1) {
				bwrHeats.PerformCurrentHeatRequest();
			}
			else {
				bwrHeats.PerformSelectHeat(heatNumber);
			}
		}
		public UserHeatChart() : this(null) { }

		private bool _isMessageOpen;
		
		private void ShowMessageDialog(MessageType type, string message, object tag = null) {            
			// The flag drops any message that arrives while another call is still inside this
			// method, so popups are not stacked.
			if (!_isMessageOpen) {
				try {
					_isMessageOpen = true;
					switch (type) {
						// Error and Fail are shown and also logged, while Info and Delayed are
						// only shown; other types do nothing.
						case MessageType.Error:
							Burners.Widgets.MessagePopup.Show(Title, message, MessagePopupIcon.Error, System.Media.SystemSounds.Exclamation);
							Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.UserHeatChart", message, tag != null ? tag.ToString() : String.Empty, false, true);
							break;
						case MessageType.Fail:
							Burners.Widgets.MessagePopup.Show(Title, message, MessagePopupIcon.Warning, System.Media.SystemSounds.Exclamation);
							Logger.Instance.Publish(Priority.Warning, DateTime.UtcNow, "UI.UserHeatChart", message, tag != null ? tag.ToString() : String.Empty, false, true);
							break;
						case MessageType.Delayed:
						case MessageType.Info:
							Burners.Widgets.MessagePopup.Show(Title, message, MessagePopupIcon.Information, System.Media.SystemSounds.Asterisk);
							break;
					}
				}
				finally {
					_isMessageOpen = false;
				}
			}
		}

		#region private
		/// <summary>
		/// Displaies the working status.
		/// </summary>
		private void DisplayWorkingStatus() {
			// The timer is restarted, so the 30 seconds always count from the latest request.
			if (_trendsTimeout.Enabled) {
				_trendsTimeout.Stop();
			}
			_trendsTimeout.Start();
			_wscTrends.BringToFront();
			_wscTrends.Visible = true;
		}

		/// <summary>
		/// Hides the working status.
		/// </summary>
		private void HideWorkingStatus() {
			_trendsTimeout.Stop();
			_wscTrends.BringToFront();
			_wscTrends.Visible = false;
		}

		/// <summary>
		/// Updates the trends chart.
		/// </summary>
		private void UpdateTrendsChart(string sourceName, SerieCollection series) {
			_series = series;

			BaseChartDataSource trendChartDataSource = new GenericChartDataSource(sourceName, series, _varsManager);
			// For the live series, each pencil value display is bound to the model so it tracks
			// current values, and is coloured green.
			if (series == ModelManager.CurrentHeatSeries) {
				foreach (PencilSetControl pencilSetControl in _trendsChart.PencilSets.Values) {
					foreach (PencilItemVer2 pencilItem in pencilSetControl.PencilItems.Values) {
						ModelManager.Instance.Subscribe(pencilItem.ValueDisplay);
						((NumericDisplay)pencilItem.ValueDisplay).NumberColor = Color.DarkGreen;
					}
				}
			}
			else {
				// For a historic series, live binding is removed and each display shows the last
				// sample of its path in silver; paths missing from the series or with no samples
				// keep their old value.
				foreach (PencilSetControl pencilSetControl in _trendsChart.PencilSets.Values) {
					foreach (PencilItemVer2 pencilItem in pencilSetControl.PencilItems.Values) {
						ModelManager.Instance.Unsubscribe(pencilItem.ValueDisplay);
						if (series.Contains(pencilItem.Path)) {
							if (series[pencilItem.Path].Count > 0) {
								pencilItem.ValueDisplay.Value = series[pencilItem.Path][series[pencilItem.Path].Count - 1];
								((NumericDisplay)pencilItem.ValueDisplay).NumberColor = Color.Silver;
							}
						}
					}
				}
			}
			_trendsChart.LoadData(trendChartDataSource);

			// Live data scrolls to the right edge with a fixed X scale, while historic data
			// auto-scales X to fit the whole heat.
			_trendsChart.XAxisScaleAuto = (series != ModelManager.CurrentHeatSeries);
			_trendsChart.RightAutoScroll = (series == ModelManager.CurrentHeatSeries);
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Handles the MessageEvent event of the bwrHeats control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Burners.UI.Model.MessageEventArg"/> instance containing the event data.</param>
		private void bwrHeats_MessageEvent(object sender, MessageEventArg e) {
			ShowMessageDialog(e.Type, e.Message, e.Tag);
		}

		/// <summary>
		/// Handles the PackageToSeriesCompleted event of the HeatSheetsLoader control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Burners.UI.Model.LoaderResponseEvenArg"/> instance containing the event data.</param>
		private void HeatSheetsLoader_PackageToSeriesCompleted(object sender, LoaderResponseEvenArg e) {
			// The overlay is hidden before the result is checked, so a null or non-series result
			// also clears the wait.
			HideWorkingStatus();
			if (e.Response.Result != null) {
				var series = e.Response.Result as SerieCollection;
				if (series != null) {
					UpdateTrendsChart("LogTrends", series);					
				}
			}
		}

		/// <summary>
		/// Handles the HeatSheetLogPackageLoaded event of the HeatSheetsLoader control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Burners.UI.Model.LoaderResponseEvenArg"/> instance containing the event data.</param>
		private void HeatSheetsLoader_HeatSheetLogPackageLoaded(object sender, LoaderResponseEvenArg e) {
			// take the first heatsheet and convert it into trend series
			if (e.Response.Result != null) {
				var heatSheets = e.Response.Result as ICollection<HeatSheet>;
				if ((heatSheets != null) && (heatSheets.Count > 0)) {
					// Only the first heat sheet is used: both paths break after one iteration, and
					// a sheet without a log package starts no conversion.
					foreach (HeatSheet heatSheet in heatSheets) {
						try {
							var package = heatSheet.LogPackage;
							if (package != null) {
								DisplayWorkingStatus();
								bwrHeats.HeatSheetsLoader.RequestSeriesFromPackage(package);
							}
							break;
						}
						catch (Exception ex) {
							Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.WaterLeak", ex);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles the HeatSheetSelected event of the bwrHeats control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void bwrHeats_HeatSheetSelected(object sender, EventArgs e) {
			// check if we are following the current heat
			if (bwrHeats.IsCurrentHeatFollowing) {
				// Following the current heat needs no request; the chart switches straight to the
				// live series.
				UpdateTrendsChart("LiveTrends", ModelManager.CurrentHeatSeries);
			}
			else {
				if ((_logPackageRequest != null) && (_logPackageRequest.IsBusy)) {
					_logPackageRequest.Cancel();
				}
				// The log package is requested by the selected heat's UTC start time, and the
				// result arrives in HeatSheetsLoader_HeatSheetLogPackageLoaded.
				bwrHeats.HeatSheetsLoader.RequestHeatSheetLogPackage(bwrHeats.SelectedHeatSheet.HeatSheetHeader.UtcStartTime);
			}
		}

		/// <summary>
		/// Handles the PencilSetChanged event of the _trendsChart control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _trendsChart_PencilSetChanged(object sender, EventArgs e) {
			// Reloads the chart with its current series so new pencils pick up the binding and
			// colours that UpdateTrendsChart applies.
			UpdateTrendsChart((_series == ModelManager.CurrentHeatSeries ? "LiveTrends" : "LogTrends"), _series);
		}

		/// <summary>
		/// Handles the Tick event of the trendsTimeout control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void trendsTimeout_Tick(object sender, EventArgs e) {
			// Fires only if no conversion result arrived within the interval; HideWorkingStatus
			// stops it on success.
			_trendsTimeout.Stop();
			_wscTrends.BringToFront();
			_wscTrends.Visible = false;
			ShowMessageDialog(MessageType.Fail, "Heat trends retrieve operation timeout.");
		}
		#endregion


		#region IViewState Members

		public void SetMemento(Composite memento) {
			if (memento != null) {
				// A null memento is ignored, leaving the chart layout unchanged.
				_trendsChart.SetMemento(memento);
			}
		}

		public Composite CreateMemento() {
			return null;
		}

		public Composite DefaultState {
			get { return null; }
		}
		#endregion

		#region IView Members

		public void BindData() {
			// Only direct child controls are subscribed, not their nested children.
			foreach (Control control in Controls) {
				ModelManager.Instance.Subscribe(control);
			}
		}

		private bool _active;

		public bool Active {
			get { return _active; }
			set {
				_active = value;
				Visible = value;
				// IdleTime counts from the most recent activation, not from the most recent use.
				if (_active) _activeStamp = DateTime.Now;
			}
		}

		private DateTime _activeStamp = DateTime.Now;

		public TimeSpan IdleTime {
			get { return (DateTime.Now.Subtract(_activeStamp)); }
		}

		public void Unload() {
			ModelManager.Instance.Unsubscribe(this);
			ModelManager.Instance.Unsubscribe(components);
		}
		#endregion

		private IRequest _logPackageRequest;
	}
}
