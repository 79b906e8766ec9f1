/*
 * Shows nine trend charts in a 3x3 grid and feeds them either the current heat's live series or
 * series rebuilt from a chosen heat's log package. On Load the screen wires its handlers to the
 * heat browser and its loader, sets a 24-hour range, turns on current-heat following and requests
 * heat sheets. A loaded heat sheet model then either switches the charts to live data or asks for
 * that heat's log package. The package is then turned into series, and these reach the charts
 * through UpdateTrendsChart. Clicking a chart opens a larger dialog whose scales are copied back
 * when it closes. Chart state is saved and restored per chart Id through mementos.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Burners.UI.Compounds;
using Burners.UI.Dialogs;
using Burners.UI.Model;
using Burners.UI.Properties;
using Kernel.Message;
using Burners.Diagnostics;
using Burners.Data.Entities;
using Burners.DataClient;
using Burners.Widgets;
using Burners.LogPackage;
using LogProcessor.Burners;

namespace Burners.UI.Screens
{
    public partial class EnergyAndMassBalance : BaseScreen, IView, IViewState
    {
        /// <summary>
        /// Ties a chart Id to its cell in the grid. Control stays null when the chart was not
        /// created, so every loop below checks it before use.
        /// </summary>
        protected class ChartViewInfo
        {
            public string Id;
            public int Row;
            public int Col;
            public CustomChartControl Control;
        }

        /// <summary>
        /// Shared by every chart, data source and dialog on this screen and by DefaultState, so all
        /// of them resolve variable paths the same way.
        /// </summary>
        private IVarsManager _varsManager;
        /// <summary>
        /// Each Id is three keys at once: the resource key for the chart title, the key in saved
        /// mementos, and the key in DefaultState. A new entry needs a DefaultState model of the
        /// same Id, because CreateMemento falls back to it for a chart that has no control. Row and
        /// Col must stay within the three rows and columns built in the constructor.
        /// </summary>
        protected List<ChartViewInfo> ChartViewInfos = new List<ChartViewInfo>(new ChartViewInfo[]
        {
                                new ChartViewInfo { Id="PctScrapMelted", Row=0, Col=0 },
                                new ChartViewInfo { Id="Temperature", Row=0, Col=1 },
                                new ChartViewInfo { Id="SlagB3RatioAndMgOSaturation", Row=0, Col=2 },
                                new ChartViewInfo { Id="O2AndCarbonInjTotalFlow", Row=1, Col=0 },
                                new ChartViewInfo { Id="PPMEstimation", Row=1, Col=1 },
                                new ChartViewInfo { Id="PctFeOPlusPctMnOInSlag", Row=1, Col=2 },
                                new ChartViewInfo { Id="DRIFlow", Row=2, Col=0 },
                                new ChartViewInfo { Id="PctCinBath", Row=2, Col=1 },
                                new ChartViewInfo { Id="ArcStability", Row=2, Col=2 }
        });

        /// <summary>
        /// Overlay shown while a log package is being turned into series. It is created hidden here
        /// and is only added to pnlCenter in the Load handler.
        /// </summary>
        private WorkingStateControl _wscTrends = new WorkingStateControl();
        private SerieCollection _series;
        /// <summary>
        /// Links each open detail dialog to the chart it came from, so that closing the dialog can
        /// copy its scales back. Entries are added on open and removed on close.
        /// </summary>
        private Dictionary<CustomChartDialog, CustomChartControl> _chartDialogMap = new Dictionary<CustomChartDialog, CustomChartControl>();
        private bool _active;
        /// <summary>
        /// IdleTime is measured from this stamp. It starts at construction and is reset each time
        /// Active is set to true.
        /// </summary>
        private DateTime _activeStamp = DateTime.Now;

        public EnergyAndMassBalance()
        {
            InitializeComponent();

            this._wscTrends.Dock = DockStyle.Fill;
            this._wscTrends.Visible = false;

            // The vars manager this returns is kept for the life of the screen and handed to every
            // chart created below.
            _varsManager = ScreenManager.Instance.VarsManager.AttachVarsManager(ScreenManager.Instance.HeatTrendsVarsManager);
            // The 3x3 grid shares pnlCharts evenly (the designer's LayoutSettings cannot be set from resources under Mono).
            for (int i = 0; i < 3; i++)
            {
                // Three columns and three rows of 100/3, about 33.3 percent each, give nine equal
                // cells that match the Row and Col values 0 to 2.
                pnlCharts.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / 3));
                pnlCharts.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 3));
            }
            foreach (ChartViewInfo info in ChartViewInfos)
            {
                bool shouldDisplayChart = true;
                
                // DRIFlow is the only chart that can be switched off. It is shown only when the
                // GeneralSettings.ShowDRIWeight key exists and is true, so a missing key hides it
                // just as false does.
                if (info.Id == "DRIFlow")
                {
                    if (!(ModelManager.Instance.Contains("GeneralSettings.ShowDRIWeight") && ModelManager.Instance.GetBoolValue("GeneralSettings.ShowDRIWeight")))
                    {
                        // A skipped chart leaves its cell, row 2 column 0, empty and its Control
                        // null. Mementos and scale handling then fall back or skip it.
                        shouldDisplayChart = false;
                    }
                }
                
                if (shouldDisplayChart)
                {
                    CustomChartControl chartCtrl = new CustomChartControl(_varsManager, "Default", true, CustomChartControl.CustomChartControlOptions.None);
                    // The title comes from the resources under the chart's Id, the same key used
                    // for mementos.
                    this.InitChart(chartCtrl, Properties.Resources.ResourceManager.GetString(info.Id));
                    info.Control = chartCtrl;
                    // TableLayoutPanel.Controls.Add takes the column before the row, so Col is
                    // passed ahead of Row.
                    pnlCharts.Controls.Add(chartCtrl, info.Col, info.Row);
                }
            }
        }

        /// <summary>
        /// Reduces the chart to its plot area: header, status bar, filtering, pencil and option
        /// panels and zoom are all turned off. A click on the graph therefore only raises
        /// InnerGraphClick, which opens the full dialog. The X-axis formats match the ones
        /// CreateChartModel stores in default mementos.
        /// </summary>
        private void InitChart(CustomChartControl chartCtrl, string title)
        {
            chartCtrl.VisualPencilFlags = PencilSetShowFlags.ShowRemovePencilSet |
            PencilSetShowFlags.ShowRemovePencil | PencilSetShowFlags.ShowPencilCaption | PencilSetShowFlags.ShowValue;
            chartCtrl.Dock = DockStyle.Fill;
            chartCtrl.BringToFront();
            chartCtrl.IsHeaderVisible = false;
            chartCtrl.IsStatusBarVisible = false;
            chartCtrl.IsFilteringVisible = false;
            chartCtrl.IsChartControlsVisible = false;
            chartCtrl.RightAutoScroll = false;
            chartCtrl.AllowUpdateInstancesView = true;
            chartCtrl.IsPencilsPanelVisible = false;
            chartCtrl.IsOptionsPanelVisible = false;
            chartCtrl.GraphFont = new Font("Royal Society of Chemistry", 10.75F, FontStyle.Regular);
            chartCtrl.XAxisScaleAuto = true;
            chartCtrl.IsZoomEnabled = false;
            chartCtrl.InnerGraphClick += new EventHandler(ChartCtrl_InnerGraphClick);
            chartCtrl.Title = title;
            chartCtrl.XAxisFormat = "N2";
            chartCtrl.XAxisTimeFormat = "t";
        }

        /// <summary>
        /// Builds one data source and loads it into every created chart, so all charts show the
        /// same series. With "LogTrends" (a past heat), each chart is also forced to autoscale its
        /// X axis and redraw at once. With "LiveTrends" the caller adjusts the charts after this
        /// returns. The status label is cleared at the end, which replaces any message the caller
        /// set just before the call.
        /// </summary>
        private void UpdateTrendsChart(string sourceName, SerieCollection series)
        {
            _series = series;
            BaseChartDataSource dataSource = new GenericChartDataSource(sourceName,
                series, _varsManager);
            foreach (var info in ChartViewInfos)
            {
                if (info.Control != null)
                {
                    info.Control.LoadData(dataSource);
                    if (sourceName == "LogTrends")
                    {
                        // When loading LogTrends, we always want to make sure
                        // that the XAxis is autoscaling.
                        info.Control.XAxisScaleAuto = true;
                        info.Control.UpdateView();
                    }
                }
            }
            this.toolStripStatusLabel1.Text = "";
        }

        private void DisplayWorkingStatus()
        {
            // The overlay is brought to the front in both methods because it shares pnlCenter with
            // the chart grid. It was sent to the back on Load.
            this._wscTrends.BringToFront();
            this._wscTrends.Visible = true;
        }

        private void HideWorkingStatus()
        {
            this._wscTrends.BringToFront();
            this._wscTrends.Visible = false;
        }

        /// <summary>
        /// Opens a modeless dialog on the same data source, starting from a memento snapshot of the
        /// clicked chart. Charts with no data source yet are ignored. More than one dialog can be
        /// open at a time, since each one is its own key in the map.
        /// </summary>
        private void ChartCtrl_InnerGraphClick(object sender, EventArgs e)
        {
            CustomChartControl ctrl = sender as CustomChartControl;
            if (ctrl.DataSource != null)
            {
                CustomChartDialog dialog = new CustomChartDialog(ctrl.DataSource.SourceName,
                    _varsManager, ctrl.DataSource, new ChartMementoModel(ctrl.CreateMemento()));

                dialog.FormClosing += new FormClosingEventHandler(ChartDlg_FormClosing);
                dialog.Show();
                _chartDialogMap.Add(dialog, ctrl);
            }
        }

        /// <summary>
        /// Removes its own handler, then copies the pencil-set scales from the dialog's final chart
        /// model back to the chart that opened it. Finally it forgets the dialog and lets the close
        /// go ahead.
        /// </summary>
        void ChartDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            CustomChartDialog dlg = sender as CustomChartDialog;
            dlg.FormClosing -= new FormClosingEventHandler(ChartDlg_FormClosing);
            // The Dictionary indexer throws if the key is absent. Every dialog with this handler
            // is added to the map when it is opened.
            CustomChartControl chartCtrl = this._chartDialogMap[dlg];
            if (chartCtrl != null)
            {
                Composite memento = dlg.ChartModel;
                ChartMementoModel m = new ChartMementoModel(memento);

                chartCtrl.SetScales(m.PencilSets.ToArray());
            }

            this._chartDialogMap.Remove(dlg);
            e.Cancel = false;
        }

        void EnergyAndMassBalance_Load(object sender, EventArgs e)
        {
            // The overlay is added here rather than in the constructor, and sent to the back so
            // the charts stay visible until a package load starts.
            this.pnlCenter.Controls.Add(this._wscTrends);
            this._wscTrends.SendToBack();

            // Starts from the live series of the current heat until a loader response replaces it.
            _series = Burners.DataClient.ModelManager.CurrentHeatSeries;

            // All handlers are attached before RequestHeatSheets below, so the first responses
            // reach this screen.
            this.bwrHeatasAndSamples.HeatSheetModelLoaded +=
                new ResponseLoadedHandler(BwrHeatasAndSamples_HeatSheetModelLoaded);
            this.bwrHeatasAndSamples.HeatSheetsLoader.HeatSheetLogPackageLoaded +=
                new ResponseLoadedHandler(HeatSheetsLoader_HeatSheetLogPackageLoaded);
            this.bwrHeatasAndSamples.HeatSheetsLoader.PackageToSeriesCompleted +=
                new ResponseLoadedHandler(HeatSheetsLoader_PackageToSeriesCompleted);
            this.bwrHeatasAndSamples.MessageEvent +=
                new MessageEventHandler(BwrHeatasAndSamples_MessageEvent);

            // The range spans the 24 hours ending at the frontier date of now. If the frontier
            // date is F, the browser covers F minus 24 hours up to F.
            this.bwrHeatasAndSamples.SetDateRange(Util.CalculateFrontierDate(DateTime.Now)
                .AddHours(-24), Util.CalculateFrontierDate(DateTime.Now));

            this.bwrHeatasAndSamples.IsCurrentHeatFollowing = true;
            this.bwrHeatasAndSamples.HeatSheetsLoader.RequestHeatSheets(
                this.bwrHeatasAndSamples.TimelineFrom, this.bwrHeatasAndSamples.TimelineTo);
        }

        private void BwrHeatasAndSamples_MessageEvent(object sender, MessageEventArg e)
        {
            this.ShowMessageDialog(e.Type, e.Message, e.Tag);
        }

        /// <summary>
        /// True only while ShowMessageDialog is inside its popup call. A message that arrives
        /// re-entrantly during that time is dropped, not queued.
        /// </summary>
        private bool _isMessageOpen;

        /// <summary>
        /// Shows one loader message at a time; errors and failures are also logged.
        /// </summary>
        private void ShowMessageDialog(MessageType type, string message, object tag = null)
        {
            if (!_isMessageOpen)
            {
                try
                {
                    _isMessageOpen = true;
                    // Error is logged at Error priority and Fail at Warning, with the tag's text
                    // or an empty string as detail. Delayed and Info are only shown, and any other
                    // type shows nothing.
                    switch (type)
                    {
                        case MessageType.Error:
                            MessagePopup.Show(Title, message, MessagePopupIcon.Error, System.Media.SystemSounds.Exclamation);
                            Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.EnergyAndMassBalance", message, tag != null ? tag.ToString() : String.Empty, false, true);
                            break;
                        case MessageType.Fail:
                            MessagePopup.Show(Title, message, MessagePopupIcon.Warning, System.Media.SystemSounds.Exclamation);
                            Logger.Instance.Publish(Priority.Warning, DateTime.UtcNow, "UI.EnergyAndMassBalance", message, tag != null ? tag.ToString() : String.Empty, false, true);
                            break;
                        case MessageType.Delayed:
                        case MessageType.Info:
                            MessagePopup.Show(Title, message, MessagePopupIcon.Information, System.Media.SystemSounds.Asterisk);
                            break;
                    }
                }
                finally
                {
                    // Runs even if the popup or the logger throws, so later messages are not
                    // blocked for good.
                    _isMessageOpen = false;
                }
            }
        }

        /// <summary>
        /// Final step of loading a past heat. The overlay is hidden first in every case, and the
        /// charts are updated only when the result is a SerieCollection. A null or other result
        /// only sets the no-series message.
        /// </summary>
        private void HeatSheetsLoader_PackageToSeriesCompleted(object sender, LoaderResponseEvenArg e)
        {
            this.HideWorkingStatus();

            if (e.Response.Result != null)
            {
                if (e.Response.Result is SerieCollection)
                {
                    this.toolStripStatusLabel1.Text = Messages.LoadingSeries;
                    UpdateTrendsChart("LogTrends", e.Response.Result as SerieCollection);
                }
                else
                {
                    this.toolStripStatusLabel1.Text = Messages.NoSeriesLoaded;
                }
            }
            else
            {
                this.toolStripStatusLabel1.Text = Messages.NoSeriesLoaded;
            }
        }

        /// <summary>
        /// Handles the log package response for a selected heat. It expects an ICollection of
        /// HeatSheet. A null, empty or other result changes nothing, not even the status label.
        /// </summary>
        private void HeatSheetsLoader_HeatSheetLogPackageLoaded(object sender, LoaderResponseEvenArg e)
        {
            if (e.Response.Result != null)
            {
                ICollection<HeatSheet> heatSheets = e.Response.Result as ICollection<HeatSheet>;
                if((heatSheets != null) && (heatSheets.Count > 0))
                {
                    foreach (HeatSheet h in heatSheets)
                    {
                        try
                        {
                            ITimePackage pck = h.LogPackage;
                            if (pck != null)
                            {
                                // Shows the overlay, which PackageToSeriesCompleted hides when the
                                // series arrive.
                                this.DisplayWorkingStatus();
                                this.toolStripStatusLabel1.Text = Messages.LogPackageReceived;
                                this.bwrHeatasAndSamples.HeatSheetsLoader.RequestSeriesFromPackage(pck);
                            }
                            else
                            {
                                this.toolStripStatusLabel1.Text = Messages.PackageEmpty;
                            }

                        }
                        catch (Exception ex)
                        {
                            // A failure while reading the package or asking for its series is
                            // logged and shown in the status label, and the exception goes no
                            // further.
                            Logger.Instance.Publish(Priority.Error, DateTime.UtcNow,
                                "HMI.EnergyAndMassBalance", ex);
                            this.toolStripStatusLabel1.Text = Messages.PackageCouldNotBeLoaded;
                        }
                        // Ends the loop after the first heat sheet, whether it was used, had no
                        // package or failed, so only the first sheet is ever handled.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Decides between live and past data. Live mode applies when the request's HeatNumber
        /// equals the current heat number, or when no heat sheet is selected. Otherwise the
        /// selected heat's log package is requested. The HeatNumber parameter must be stored as a
        /// boxed long, or the cast throws InvalidCastException.
        /// </summary>
        private void BwrHeatasAndSamples_HeatSheetModelLoaded(object sender, LoaderResponseEvenArg e)
        {
            if ((e.Response.Request.Parameters.ContainsKey("HeatNumber") &&
                 ((long)e.Response.Request.Parameters["HeatNumber"] == Burners.DataClient.ModelManager.Instance.CurrentHeatNumber)) ||
                (this.bwrHeatasAndSamples.SelectedHeatSheet == null))
            {
                // The user has requested to follow the timeline.
                this.toolStripStatusLabel1.Text = Messages.RequestingLiveTrends;
                UpdateTrendsChart("LiveTrends", Burners.DataClient.ModelManager.CurrentHeatSeries);
                ChartViewInfos.ForEach((info) =>
                {
                    if (info.Control != null)
                    {
                        // Live mode subscribes each chart to its update loop so new values keep
                        // arriving. Right auto-scroll is left off, as set in InitChart.
                        info.Control.SubscribeUpdateLoop();
                        info.Control.XAxisScaleAuto = true;
                        info.Control.RightAutoScroll = false;
                    }
                });
            }
            else if (this.bwrHeatasAndSamples.SelectedHeatSheet != null)
            {
                // Requested to browse across the timeline. 
                // In this case, we must get the data for the corresponding heat number. 
                this.toolStripStatusLabel1.Text = string.Format(Messages.RequestingLogTrendsFromHeat, 
                    this.bwrHeatasAndSamples.SelectedHeatSheet.HeatSheetHeader.HeatNumber);
                ChartViewInfos.ForEach((info) =>
                {
                    if (info.Control != null)
                    {
                        // Unsubscribing stops live updates from writing over the past heat's data
                        // once it loads.
                        info.Control.UnsubscribeUpdateLoop();
                        info.Control.XAxisScaleAuto = true;
                    }
                });
                // The log package is looked up by the heat's UTC start time. The response arrives
                // in HeatSheetLogPackageLoaded.
                bwrHeatasAndSamples.HeatSheetsLoader.RequestHeatSheetLogPackage(this.bwrHeatasAndSamples.SelectedHeatSheet.HeatSheetHeader.UtcStartTime);
            }
        }

        private void scaleSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ScreenManager.Instance.ShowScreen("Preferences", "HeatLogVariables");
        }

        private void screenScalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Gathers the pencil set of every created chart as IVarConfigurable. The cast throws
            // if a pencil set does not implement that interface.
            List<IVarConfigurable> intfs = new List<IVarConfigurable>();
            foreach (ChartViewInfo info in ChartViewInfos)
            {
                if (info.Control != null)
                {
                    foreach (PencilSetControl setCtrl in info.Control.PencilSets.Values)
                    {
                        intfs.Add((IVarConfigurable)setCtrl.PencilSet);
                    }
                }
            }

            using (MultiScaleSelector dialog = new MultiScaleSelector(intfs))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Each edited configuration is applied to every chart that has a pencil set
                    // with the same Id. A variable drawn in several charts therefore gets the same
                    // setting in all of them.
                    foreach (IVarConfigurable config in dialog.Variables)
                    {
                        foreach (ChartViewInfo info in ChartViewInfos)
                        {
                            if ((info.Control != null) 
                                && (info.Control.PencilSets.ContainsKey(config.Id)))
                            {
                                info.Control.PencilSets[config.Id].PencilSet.SetConfiguration(config);
                            }
                        }
                    }
                }

                // Every chart is redrawn after the dialog closes, whether it returned OK or not.
                foreach (ChartViewInfo info in ChartViewInfos)
                {
                    if (info.Control != null)
                    {
                        info.Control.UpdateView();
                    }
                }
            }
        }

        #region IViewState Members

        /// <summary>
        /// Restores each created chart from the entry under its Id. Hidden charts and Ids missing
        /// from the memento are skipped, so a partial memento is accepted.
        /// </summary>
        public void SetMemento(Composite memento)
        {
            foreach (ChartViewInfo info in ChartViewInfos)
            {
                if ((info.Control != null) && (memento.ContainsKey(info.Id)))
                  {
                      info.Control.SetMemento((Composite)(object)memento[info.Id]);
                  }        
            }
        }

        /// <summary>
        /// Writes one entry for every ChartViewInfo, hidden or not, so a saved memento always has
        /// all nine keys. A hidden chart gets its default model, and each such fallback rebuilds
        /// the whole DefaultState.
        /// </summary>
        public Composite CreateMemento()
        {
              Composite m = new Composite();
              foreach (ChartViewInfo info in ChartViewInfos)
              {
                  if (info.Control != null)
                  {
                      m.Add(info.Id, info.Control.CreateMemento());
                  }
                  else
                  {
                      m.Add(info.Id, DefaultState[info.Id]);
                  }
              }
              return m;
        }

        /// <summary>
        /// Rebuilt on every read. One PencilSetCollection is filled, turned into a chart model,
        /// then cleared for the next chart. In the two-pencil charts the first variable is drawn in
        /// OrangeRed on the main axis and the second in DodgerBlue on the second Y axis.
        /// </summary>
        public Composite DefaultState
        {
            get
            {
                Composite tmp = new Composite();
                // Top left - heat energy and percentage of scrap melted
                PencilSetCollection collection = new PencilSetCollection();
                collection.Add(new PencilSet(_varsManager.GetByPath("HeatStatus.MWh"),
                    Pencil.CreateLineTrend("HeatStatus.MWh", Color.OrangeRed, 2.0F)));
                collection.Add(new PencilSet(_varsManager.GetByPath("Energy.PercScrapMelted")
                       .SetConfiguration("IsY2Axis", true), Pencil.CreateLineTrend("Energy.PercScrapMelted",
                       Color.DodgerBlue, 2.0F)));

                tmp.Add("PctScrapMelted",
                  EnergyAndMassBalance.CreateChartModel(collection));

                // Temperature
                collection.Clear();
                collection.Add(new PencilSet(_varsManager.GetByPath("CarbEstim.TempEstim"),
                    Pencil.CreateLineTrend("CarbEstim.TempEstim", Color.OrangeRed, 2.0F)));
                collection.Add(new PencilSet(_varsManager.GetByPath("CarbEstim.TempSample")
                    .SetConfiguration("IsY2Axis", true), Pencil.CreateLineTrend("CarbEstim.TempSample",
                    Color.DodgerBlue, 2.0F)));
                tmp.Add("Temperature",
                  EnergyAndMassBalance.CreateChartModel(collection));

                // C In Bath
                collection.Clear();
                collection.Add(new PencilSet(_varsManager.GetByPath("CarbEstim.CarbEstim"),
                    Pencil.CreateLineTrend("CarbEstim.CarbEstim", Color.OrangeRed, 2.0F)));
                collection.Add(new PencilSet(_varsManager.GetByPath("CarbEstim.CarbSample")
                    .SetConfiguration("IsY2Axis", true), Pencil.CreateLineTrend("CarbEstim.CarbSample",
                    Color.DodgerBlue, 2.0F)));
                tmp.Add("PctCinBath",
                  EnergyAndMassBalance.CreateChartModel(collection));

                // FeO,MnO in slag
                collection.Clear();
                collection.Add(new PencilSet(_varsManager.GetByPath("SlagAnalysis.FeOMnOEstim"),
                    Pencil.CreateLineTrend("SlagAnalysis.FeOMnOEstim", Color.OrangeRed, 2.0F)));
                tmp.Add("PctFeOPlusPctMnOInSlag",
                    EnergyAndMassBalance.CreateChartModel(collection));


                // Slag B basicity and MgO Saturation
                collection.Clear();
                collection.Add(new PencilSet(_varsManager.GetByPath("SlagSample.B3RatioActual"),
                    Pencil.CreateLineTrend("SlagSample.B3RatioActual", Color.OrangeRed, 2.0F)));
                collection.Add(new PencilSet(_varsManager.GetByPath("SlagAnalysis.MgOSat")
                    .SetConfiguration("IsY2Axis", true), Pencil.CreateLineTrend("SlagAnalysis.MgOSat",
                    Color.DodgerBlue, 2.0F)));
                tmp.Add("SlagB3RatioAndMgOSaturation",
                    EnergyAndMassBalance.CreateChartModel(collection));

                // O2 Flow and Carbon Injection Flow
                collection.Clear();
                collection.Add(new PencilSet(_varsManager.GetByPath("Burners.FlowTotO2"),
                    Pencil.CreateLineTrend("Burners.FlowTotO2", Color.OrangeRed, 2.0F)));
                collection.Add(new PencilSet(_varsManager.GetByPath("Burners.FlowTotCarbInj")
                    .SetConfiguration("IsY2Axis", true), Pencil.CreateLineTrend("Burners.FlowTotCarbInj",
                    Color.DodgerBlue, 2.0F)));
                tmp.Add("O2AndCarbonInjTotalFlow",
                    EnergyAndMassBalance.CreateChartModel(collection));

                // Arc SF
                collection.Clear();
                collection.Add(new PencilSet(_varsManager.GetByPath("HeatStatus.AvgSF"),
                    Pencil.CreateLineTrend("HeatStatus.AvgSF", Color.OrangeRed, 2.0F)));
                tmp.Add("ArcStability",
                    EnergyAndMassBalance.CreateChartModel(collection));

                // PPM Estimation
                collection.Clear();
                collection.Add(new PencilSet(_varsManager.GetByPath("CarbEstim.PPMEstim"),
                    Pencil.CreateLineTrend("CarbEstim.PPMEstim", Color.OrangeRed, 2.0F)));
                collection.Add(new PencilSet(_varsManager.GetByPath("CarbEstim.PPMSample")
                    .SetConfiguration("IsY2Axis", true), Pencil.CreateLineTrend("CarbEstim.PPMSample",
                    Color.DodgerBlue, 2.0F)));
                tmp.Add("PPMEstimation",
                    EnergyAndMassBalance.CreateChartModel(collection));

                // DRI Flow
                collection.Clear();
                collection.Add(new PencilSet(_varsManager.GetByPath("Scraps.DRIFeedRate"),
                    Pencil.CreateLineTrend("Scraps.DRIFeedRate", Color.OrangeRed, 2.0F)));
                tmp.Add("DRIFlow",
                    EnergyAndMassBalance.CreateChartModel(collection));

                return tmp;
            }
        }

        #endregion

        #region IView Members
        /// <summary>
        /// Nothing to bind here, because data reaches the charts through the loader events wired on
        /// Load.
        /// </summary>
        public void BindData()
        {
        }

        /// <summary>
        /// Declared with new, so the base member is hidden. Code that holds this screen as a
        /// BaseScreen reaches the base member, not this one. Setting the value also sets Visible,
        /// and only true restarts the idle stamp.
        /// </summary>
        public new bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                this._active = value;
                this.Visible = value;
                if (this._active)
                {
                    this._activeStamp = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Time since the screen was last activated, or since construction if it never was. It
        /// keeps growing while the screen is inactive.
        /// </summary>
        public new TimeSpan IdleTime
        {
            get
            {
                return DateTime.Now.Subtract(this._activeStamp);
            }
        }

        /// <summary>
        /// Nothing is released here, and the chart controls stay subscribed to their update loops.
        /// </summary>
        public void Unload()
        {
        }
        #endregion

        /// <summary>
        /// Builds a trend memento with LocalTimestamp as its X source, null as the fourth argument,
        /// and the same X-axis formats that InitChart sets. This keeps a chart restored from a
        /// default memento formatted like a new one.
        /// </summary>
        public static Composite CreateChartModel(PencilSetCollection psetColl)
        {
            Dictionary<string, object> extraParams = new Dictionary<string, object>();
            extraParams.Add("XAxisFormat", "N2");
            extraParams.Add("XAxisTimeFormat", "t");

            Composite tmp = ChartMementoModel.CreateMemento("LocalTimestamp",
                ChartType.Trend, psetColl, null, extraParams);

            return tmp;
        }
    }
}
