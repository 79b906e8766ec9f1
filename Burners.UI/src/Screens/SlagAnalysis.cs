/*
 * Shows slag analysis for one heat or slag sample, plus trends of slag samples over a time window,
 * all driven by the heat-and-sample browser. When the browser loads a heat sheet model or a sample
 * is selected, UpdateSlagSampleView copies the selected heat's slag analysis and sample into
 * ModelManager under "ScreenSlagAnalysis..." paths. It then rebinds the displays either to those
 * copies or to the live "SlagAnalysis"/"HeatStatus" paths. When samples load, the tables are
 * merged and plotted as five curves against local time, and the average B3 value is shown.
 * Checkboxes add or remove single curves, the scaling button edits copies of the axis settings,
 * and saved view state is passed through to the slag performance tab.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Burners.DataClient;
using Burners.Diagnostics;
using Burners.LogPackage;
using Burners.Model;
using Burners.UI.Compounds;
using Burners.UI.Dialogs;
using Burners.UI.Model;
using Burners.Widgets;
using Burners.Widgets.CustomZedGraph;
using Kernel.Message;
using Burners.Widgets.Data;
using Burners.Data.Entities;
using Burners.UI.Compounds.SlagAnalysis;

namespace Burners.UI.Screens
{
    public partial class SlagAnalysis : BaseScreen, IView, IViewState
    {
        /// <summary>
        /// Created here rather than in the designer: it is docked over the trends group box,
        /// brought to the front and starts hidden.
        /// </summary>
        private WorkingStateControl _wscTrends = new WorkingStateControl();
        /// <summary>
        /// Holds the "Timestamp" series plus one series per trend checkbox, keyed by that
        /// checkbox's Tag string, so the constructor and UpdateSlagAnalysisTrends must use the same
        /// Tag values to find them.
        /// </summary>
        private SerieCollection _trendSeries = new SerieCollection();
        /// <summary>
        /// Set while a popup is showing so that a second message arriving meanwhile is dropped
        /// rather than stacked.
        /// </summary>
        private bool _isMessageOpen;
        /// <summary>
        /// Axis configurations for the five trend curves; btnTrendsScaling_Click replaces these
        /// instances when the dialog is accepted, so code needing the current settings must read
        /// the fields, not keep its own reference.
        /// </summary>
        private IVarConfigurable _psetB3;
        private IVarConfigurable _psetFeO;
        private IVarConfigurable _psetKWhTon;
        private IVarConfigurable _psetMgODiff;
        private IVarConfigurable _psetPOn;
        /// <summary>
        /// Backing state for Active and IdleTime; the stamp starts at construction time and is
        /// reset on each activation.
        /// </summary>
        private bool _active = false;
        private DateTime _activeStamp = DateTime.Now;

        public SlagAnalysis()
        {
            // InitializeComponent does not create this control, so it is built here and placed on
            // the performance tab once the designer layout exists.
            this.slagPerformance = new Burners.UI.Compounds.SlagPerformance();

            this.InitializeComponent();
            
            // Must follow InitializeComponent, because tabPageSlagPerformance is created there.
            tabPageSlagPerformance.Controls.Add(this.slagPerformance);

            HelpLink = "_SLAG_ANALYSIS";            

            // Fill docking is set in code, overriding any size or anchor applied from resources.
            pnlGraphSlagAnalysis.Dock = DockStyle.Fill;
            graphSlagAnalysis.Dock = DockStyle.Fill;

            pnlHeatTrends.Controls.Add(_wscTrends);
            _wscTrends.Dock = DockStyle.Fill;
            _wscTrends.BringToFront();
            _wscTrends.Visible = false;

            // Each pencil set is bound to the heat-trend variable whose path equals the matching
            // checkbox's Tag; changing a Tag in the designer means changing the literal path here
            // as well.
            _psetB3 = new PencilSet(ckbTrendsB3Ratio.Text, ScreenManager.Instance.HeatTrendsVarsManager.GetByPath("SlagSample.B3Sample"));
            _psetFeO = new PencilSet(ckbTrendsFeO.Text, ScreenManager.Instance.HeatTrendsVarsManager.GetByPath("SlagSample.FeO"));
            _psetKWhTon = new PencilSet(ckbTrendsKWhTon.Text, ScreenManager.Instance.HeatTrendsVarsManager.GetByPath("SlagSample.kWhTon"));
            _psetMgODiff = new PencilSet(ckbTrendsMgODiff.Text, ScreenManager.Instance.HeatTrendsVarsManager.GetByPath("SlagSample.MgOSatDiff"));
            _psetPOn = new PencilSet(ckbTrendsPOn.Text, ScreenManager.Instance.HeatTrendsVarsManager.GetByPath("SlagSample.POn"));


            // Every set starts with Auto on before its configuration is handed to the chart.
            _psetB3.Auto = true;
            _psetFeO.Auto = true;
            _psetKWhTon.Auto = true;
            _psetMgODiff.Auto = true;
            _psetPOn.Auto = true;


            // Axis configurations are registered before the axes that use them are added below.
            trendsSlagAnalysis.SetAxisConfiguration(_psetB3);
            trendsSlagAnalysis.SetAxisConfiguration(_psetFeO);
            trendsSlagAnalysis.SetAxisConfiguration(_psetKWhTon);
            trendsSlagAnalysis.SetAxisConfiguration(_psetMgODiff);
            trendsSlagAnalysis.SetAxisConfiguration(_psetPOn);

            trendsSlagAnalysis.XAxisPath = "Timestamp";
            // B3 and kWh/ton go on the left Y axis, and FeO, MgO difference and P on the right Y2
            // axis; the checkbox handlers re-add each axis on the same side.
            trendsSlagAnalysis.AddYAxis(ckbTrendsB3Ratio.Text, _psetB3);
            trendsSlagAnalysis.AddY2Axis(ckbTrendsFeO.Text, _psetFeO);
            trendsSlagAnalysis.AddYAxis(ckbTrendsKWhTon.Text, _psetKWhTon);
            trendsSlagAnalysis.AddY2Axis(ckbTrendsMgODiff.Text, _psetMgODiff);
            trendsSlagAnalysis.AddY2Axis(ckbTrendsPOn.Text, _psetPOn);
            trendsSlagAnalysis.XAxisScaleAuto = true;

            // The timestamp series is the X data (XAxisPath "Timestamp"); the other keys come from
            // the checkbox Tags.
            _trendSeries.Add("Timestamp");
            _trendSeries.Add(ckbTrendsB3Ratio.Tag.ToString());
            _trendSeries.Add(ckbTrendsFeO.Tag.ToString());
            _trendSeries.Add(ckbTrendsKWhTon.Tag.ToString());
            _trendSeries.Add(ckbTrendsMgODiff.Tag.ToString());
            _trendSeries.Add(ckbTrendsPOn.Tag.ToString());

            trendsSlagAnalysis.AddSerie(_trendSeries["Timestamp"]);
            trendsSlagAnalysis.AddSerie(_trendSeries[ckbTrendsB3Ratio.Tag.ToString()]);
            trendsSlagAnalysis.AddSerie(_trendSeries[ckbTrendsFeO.Tag.ToString()]);
            trendsSlagAnalysis.AddSerie(_trendSeries[ckbTrendsKWhTon.Tag.ToString()]);
            trendsSlagAnalysis.AddSerie(_trendSeries[ckbTrendsMgODiff.Tag.ToString()]);
            trendsSlagAnalysis.AddSerie(_trendSeries[ckbTrendsPOn.Tag.ToString()]);

            // Each curve links a series (by Tag) to an axis (by pencil set Id) and takes its
            // colour from the checkbox's ForeColor, so the legend colour matches the checkbox
            // text.
            trendsSlagAnalysis.AddCurve(ckbTrendsB3Ratio.Text, _psetB3.Id, Pencil.CreateSymbolLineTrend(ckbTrendsB3Ratio.Tag.ToString(), ckbTrendsB3Ratio.ForeColor));
            trendsSlagAnalysis.AddCurve(ckbTrendsFeO.Text, _psetFeO.Id, Pencil.CreateSymbolLineTrend(ckbTrendsFeO.Tag.ToString(), ckbTrendsFeO.ForeColor));
            trendsSlagAnalysis.AddCurve(ckbTrendsKWhTon.Text, _psetKWhTon.Id, Pencil.CreateSymbolLineTrend(ckbTrendsKWhTon.Tag.ToString(), ckbTrendsKWhTon.ForeColor));
            trendsSlagAnalysis.AddCurve(ckbTrendsMgODiff.Text, _psetMgODiff.Id, Pencil.CreateSymbolLineTrend(ckbTrendsMgODiff.Tag.ToString(), ckbTrendsMgODiff.ForeColor));
            trendsSlagAnalysis.AddCurve(ckbTrendsPOn.Text, _psetPOn.Id, Pencil.CreateSymbolLineTrend(ckbTrendsPOn.Tag.ToString(), ckbTrendsPOn.ForeColor));

            // Initial window is the 24 hours ending at the frontier date that Util computes from
            // the current time.
            bwrHeatasAndSamples.SetDateRange(Util.CalculateFrontierDate(DateTime.Now).AddHours(-24), 
                                    Util.CalculateFrontierDate(DateTime.Now));
            // Overrides the designer's false, so the screen opens following the current heat; this
            // flag selects the branch taken in UpdateSlagSampleView.
            bwrHeatasAndSamples.IsCurrentHeatFollowing = true;
            // Handlers are attached before the heat sheets are requested, so load events raised by
            // the request reach this screen.
            bwrHeatasAndSamples.HeatSheetModelLoaded += bwrHeatasAndSamples_HeatSheetModelLoaded;
            bwrHeatasAndSamples.SlagSampleSelected += bwrHeatasAndSamples_SlagSampleSelected;
            bwrHeatasAndSamples.SlagSamplesLoaded += bwrHeatasAndSamples_SlagSamplesLoaded;
            bwrHeatasAndSamples.MessageEvent += bwrHeatasAndSamples_MessageEvent;

            bwrHeatasAndSamples.HeatSheetsLoader.RequestHeatSheets(bwrHeatasAndSamples.TimelineFrom, bwrHeatasAndSamples.TimelineTo);

            // Replaces the designer's "OverviewScreen" base so the block reads this screen's own
            // model copies.
            slagAnalysisBlock.ScreenBasePath = "ScreenSlagAnalysis";

            UpdateUOMTags(this);
        }

        /// <summary>
        /// Publishes the slag analysis collection at a screen-local path and forces child
        /// notification so every display bound under that path refreshes, even ones whose value
        /// would not otherwise be reported as changed.
        /// </summary>
        private void UpdateTempSlagAnalysis(Collection slagAnalysisModel)
        {
            ModelManager.Instance.ReplaceModel("ScreenSlagAnalysis.HeatSheet.SlagAnalysis", slagAnalysisModel);
            ModelManager.Instance.ForceNotifyChilds("ScreenSlagAnalysis.HeatSheet.SlagAnalysis");
        }

        /// <summary>
        /// Same as UpdateTempSlagAnalysis, but for the selected sample composite.
        /// </summary>
        private void UpdateTempSlagSample(Composite slagSampleModel)
        {
            ModelManager.Instance.ReplaceModel("ScreenSlagAnalysis.SlagSample", slagSampleModel);
            ModelManager.Instance.ForceNotifyChilds("ScreenSlagAnalysis.SlagSample");
        }
       
        /// <summary>
        /// Does nothing until a heat sheet is selected. Otherwise it always publishes that heat's
        /// slag analysis, then takes one of three modes: a browsed heat with samples (sample mode),
        /// a browsed heat without samples (estimated mode), or following the current heat (live
        /// paths). In each Util.ChangePathTo call here, the prefix to switch to comes first,
        /// followed by the prefixes the panel may still carry from an earlier mode.
        /// </summary>
        private void UpdateSlagSampleView()
        {
            if (bwrHeatasAndSamples.SelectedHeatSheet != null)
            {
                this.UpdateTempSlagAnalysis((Collection)bwrHeatasAndSamples.SelectedHeatSheet.Model["SlagAnalysis"]);
            
                // Browsing a past heat: displays are pointed at the screen-local copies instead of
                // the live model.
                if (!bwrHeatasAndSamples.IsCurrentHeatFollowing)
                {
                    var sampleModeModel = SlagSampleModel.Model;
                    if ((bwrHeatasAndSamples.SelectedHeatSheet.SlagSamples != null) &&
                        (bwrHeatasAndSamples.SelectedHeatSheet.SlagSamples.Count > 0))
                    {
                        // Sample mode: the sample row is shown and preselected, and the chart and
                        // trends read the sample copy.
                        this.pnlMgoSatSample.Visible = true;

                        this.rdbMgoSatSample.Checked = true;
                        this.rdbMgoSatEstimated.Checked = false;

                        this.slagAnalysisBlock.IsSampleVisible = true;

                        // The browser's selected sample is published, not the first entry of
                        // SlagSamples; the count check only decides the mode.
                        UpdateTempSlagSample(bwrHeatasAndSamples.SelectedSlagSample);

                        Util.ChangePathTo(pnlSlag, "ScreenSlagAnalysis.HeatSheet.SlagAnalysis", "SlagAnalysis");
                        Util.ChangePathTo(pnlSlag, "ScreenSlagAnalysis.HeatSheet.HeatStatus", "HeatStatus");
                        Util.ChangePathTo(pnlGraphSlagAnalysis, "ScreenSlagAnalysis.SlagSample", "ScreenSlagAnalysis.HeatSheet.SlagAnalysis", "SlagAnalysis");
                        Util.ChangePathTo(pnlHeatTrendsMain, "ScreenSlagAnalysis.SlagSample", "ScreenSlagAnalysis.HeatSheet.SlagAnalysis", "SlagAnalysis");
                        // The estimated row keeps reading the heat sheet analysis even in sample
                        // mode, so both rows can be compared.
                        Util.ChangePathTo(pnlMgoSatEstimated, "ScreenSlagAnalysis.HeatSheet.SlagAnalysis", "ScreenSlagAnalysis.SlagSample", "SlagAnalysis");

                        // false selects the block's non-live paths for both its analysis and
                        // sample bindings; following mode passes true.
                        this.slagAnalysisBlock.SwichPath(false);
                        this.slagAnalysisBlock.SwitchSamplePath(false);

                        // The display is unsubscribed before its path changes and resubscribed
                        // afterwards, so ModelManager binds it to the new path; in sample mode
                        // AvgSF comes from the sample copy.
                        ModelManager.Instance.Unsubscribe(this.dplyAvgSF);
                        this.dplyAvgSF.DataSourcePath = "ScreenSlagAnalysis.SlagSample.AvgSF";
                        ModelManager.Instance.Subscribe(this.dplyAvgSF);
                    }
                    else
                    {
                        // Estimated mode: there is no sample to show, so the chart and trends fall
                        // back to the heat sheet copy.
                        this.pnlMgoSatSample.Visible = false;

                        this.rdbMgoSatSample.Checked = false;
                        this.rdbMgoSatEstimated.Checked = true;

                        this.slagAnalysisBlock.IsSampleVisible = false;

                        Util.ChangePathTo(pnlSlag, "ScreenSlagAnalysis.HeatSheet.SlagAnalysis", "SlagAnalysis");
                        Util.ChangePathTo(pnlSlag, "ScreenSlagAnalysis.HeatSheet.HeatStatus", "HeatStatus");
                        Util.ChangePathTo(pnlGraphSlagAnalysis, "ScreenSlagAnalysis.HeatSheet.SlagAnalysis", "ScreenSlagAnalysis.SlagSample", "SlagAnalysis");
                        Util.ChangePathTo(pnlHeatTrendsMain, "ScreenSlagAnalysis.HeatSheet.SlagAnalysis", "ScreenSlagAnalysis.SlagSample", "SlagAnalysis");

                        Util.ChangePathTo(pnlMgoSatEstimated, "ScreenSlagAnalysis.HeatSheet.SlagAnalysis", "ScreenSlagAnalysis.SlagSample", "SlagAnalysis");
                        this.slagAnalysisBlock.SwichPath(false);
                        this.slagAnalysisBlock.SwitchSamplePath(false);

                        ModelManager.Instance.Unsubscribe(this.dplyAvgSF);
                        // Without samples, AvgSF is read from the heat sheet's slag analysis copy.
                        this.dplyAvgSF.DataSourcePath = "ScreenSlagAnalysis.HeatSheet.SlagAnalysis.AvgSF";
                        ModelManager.Instance.Subscribe(this.dplyAvgSF);
                    }
                }

                // A separate check rather than an else, but the flag is not changed above, so at
                // most one of the two branches runs per call.
                if (bwrHeatasAndSamples.IsCurrentHeatFollowing)
                {
                    this.rdbMgoSatSample.Checked = false;
                    this.rdbMgoSatEstimated.Checked = true;

                    this.pnlMgoSatSample.Visible = false;
                    this.slagAnalysisBlock.IsSampleVisible = false;

                    ModelManager.Instance.Unsubscribe(this.dplyAvgSF);
                    // Following mode reverts AvgSF to the live HeatStatus path set in the
                    // designer.
                    this.dplyAvgSF.DataSourcePath = "HeatStatus.AvgSF";
                    ModelManager.Instance.Subscribe(this.dplyAvgSF);

                    // Every panel is switched back to the live "SlagAnalysis"/"HeatStatus"
                    // prefixes from whichever screen-local prefix it held.
                    Util.ChangePathTo(pnlSlag, "SlagAnalysis", "ScreenSlagAnalysis.HeatSheet.SlagAnalysis");
                    Util.ChangePathTo(pnlSlag, "HeatStatus", "ScreenSlagAnalysis.HeatSheet.HeatStatus");
                    Util.ChangePathTo(pnlGraphSlagAnalysis, "SlagAnalysis", "ScreenSlagAnalysis.SlagSample", "ScreenSlagAnalysis.HeatSheet.SlagAnalysis");
                    Util.ChangePathTo(pnlHeatTrendsMain, "SlagAnalysis", "ScreenSlagAnalysis.SlagSample", "ScreenSlagAnalysis.HeatSheet.SlagAnalysis");
                    Util.ChangePathTo(pnlMgoSatEstimated, "SlagAnalysis", "ScreenSlagAnalysis.SlagSample", "ScreenSlagAnalysis.HeatSheet.SlagAnalysis");

                    this.slagAnalysisBlock.SwichPath(true);
                    this.slagAnalysisBlock.SwitchSamplePath(true);
                }
            }
        }

        /// <summary>
        /// Error and Fail messages are both shown and logged under "UI.SlagAnalysis" with the tag's
        /// text; Info and Delayed are only shown; any other type shows nothing. A message that
        /// arrives while a popup is open is discarded. The finally block clears the flag even if
        /// showing or logging throws.
        /// </summary>
        private void ShowMessageDialog(MessageType type, string message, object tag)
        {
            if (!_isMessageOpen)
            {
                try
                {
                    _isMessageOpen = true;
                    switch (type)
                    {
                        case MessageType.Error:
                            MessagePopup.Show(
                                Title, message,
                                MessagePopupIcon.Error, System.Media.SystemSounds.Exclamation);
                            Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.SlagAnalysis",
                                                    message, (tag != null ? tag.ToString() : string.Empty), false, true);
                            break;

                        case MessageType.Fail:
                            MessagePopup.Show(
                                Title, message,
                                MessagePopupIcon.Warning, System.Media.SystemSounds.Exclamation);
                            Logger.Instance.Publish(Priority.Fail, DateTime.UtcNow, "UI.SlagAnalysis",
                                                    message, (tag != null ? tag.ToString() : string.Empty), false, true);
                            break;

                        case MessageType.Info:
                        case MessageType.Delayed:
                            MessagePopup.Show(
                                Title, message,
                                MessagePopupIcon.Information, System.Media.SystemSounds.Asterisk);
                            break;
                    }
                }
                finally
                {
                    _isMessageOpen = false;
                }
            }
        }        

        /// <summary>
        /// Rebuilds every trend series from the given table. All series are reset first, so a null
        /// or empty table leaves the chart empty and the average at 0. The X range always spans the
        /// browser's timeline, whatever the sample times are.
        /// </summary>
        private void UpdateSlagAnalysisTrends(Table samples)
        {
            double b3Avg = 0;
            // Set x axis min and max
            this.trendsSlagAnalysis.XAxisScaleMin = ZedGraph.XDate.DateTimeToXLDate(bwrHeatasAndSamples.TimelineFrom);
            this.trendsSlagAnalysis.XAxisScaleMax = ZedGraph.XDate.DateTimeToXLDate(bwrHeatasAndSamples.TimelineTo);

            _trendSeries["Timestamp"].Reset();
            _trendSeries[ckbTrendsB3Ratio.Tag.ToString()].Reset();
            _trendSeries[ckbTrendsFeO.Tag.ToString()].Reset();
            _trendSeries[ckbTrendsKWhTon.Tag.ToString()].Reset();
            _trendSeries[ckbTrendsMgODiff.Tag.ToString()].Reset();
            _trendSeries[ckbTrendsPOn.Tag.ToString()].Reset();

            if ((samples != null) && (samples.Count > 0))
            {
                // Copies the rows into a list because the table itself is not sorted.
                List<DataLine> dataLines = new List<DataLine>();
                foreach (DataLine sampleCarrier in samples)
                {
                    dataLines.Add(sampleCarrier);
                }
                // Sorts newest first (B compared to A). Timestamps are parsed with the invariant
                // culture and marked as UTC before comparing.
                dataLines.Sort(delegate(DataLine dlA, DataLine dlB)
                            {
                                DateTime tsA = DateTime.SpecifyKind(Convert.ToDateTime(dlA["Timestamp"], System.Globalization.CultureInfo.InvariantCulture), DateTimeKind.Utc);
                                DateTime tsB = DateTime.SpecifyKind(Convert.ToDateTime(dlB["Timestamp"], System.Globalization.CultureInfo.InvariantCulture), DateTimeKind.Utc);

                                return tsB.CompareTo(tsA);
                            });

                foreach (DataLine sampleCarrier in dataLines)
                {
                    DateTime timestampUTC = DateTime.SpecifyKind(Convert.ToDateTime(sampleCarrier["Timestamp"], System.Globalization.CultureInfo.InvariantCulture), DateTimeKind.Utc);
                    // Stored times are taken as UTC and plotted in local time, matching the
                    // local-time timeline limits.
                    DateTime timestamp = timestampUTC.ToLocalTime();
                    long heatNumber = Convert.ToInt64(sampleCarrier["HeatNumber"], System.Globalization.CultureInfo.InvariantCulture);
                    double b3Sample = Convert.ToDouble(sampleCarrier["B3Sample"], System.Globalization.CultureInfo.InvariantCulture);
                    double feO = Convert.ToDouble(sampleCarrier["FeO"], System.Globalization.CultureInfo.InvariantCulture);
                    double kWhTon = Convert.ToDouble(sampleCarrier["kWhTon"], System.Globalization.CultureInfo.InvariantCulture);
                    double mgOSatDiff = Convert.ToDouble(sampleCarrier["MgOSatDiff"], System.Globalization.CultureInfo.InvariantCulture);
                    double pOn = Convert.ToDouble(sampleCarrier["POn"], System.Globalization.CultureInfo.InvariantCulture);

                    _trendSeries["Timestamp"].Add(ZedGraph.XDate.DateTimeToXLDate(timestamp));
                    _trendSeries[ckbTrendsB3Ratio.Tag.ToString()].Add(b3Sample);
                    _trendSeries[ckbTrendsFeO.Tag.ToString()].Add(feO);
                    _trendSeries[ckbTrendsKWhTon.Tag.ToString()].Add(kWhTon);
                    _trendSeries[ckbTrendsMgODiff.Tag.ToString()].Add(mgOSatDiff);
                    _trendSeries[ckbTrendsPOn.Tag.ToString()].Add(pOn);
                    // Running sum for the average; every row contributes, whatever its timestamp.
                    b3Avg = b3Avg + b3Sample;

                }

                // The list holds every row of samples, so the divisor equals the number summed: B3
                // values 2.0, 2.4 and 2.6 give 7.0 / 3 = 2.33.
                b3Avg = b3Avg / samples.Count;
            }

            this.dplyAvgB3.Value = b3Avg;

            // For the default 24-hour window the two ends fall on different days, so ticks include
            // the date; a window within one day shows time only.
            this.trendsSlagAnalysis.XTickValuesFormat = (bwrHeatasAndSamples.TimelineFrom.Day != bwrHeatasAndSamples.TimelineTo.Day) ? "yyyy MM/dd HH:mm:ss" : "HH:mm:ss";
            this.trendsSlagAnalysis.UpdateView();
        }

        #region Trends Graph Events

        /// <summary>
        /// Checking restores the B3 axis and curve, but only if the chart still holds the series
        /// for this Tag; unchecking removes the axis by pencil set Id. The other four handlers
        /// follow the same pattern with their own axis side.
        /// </summary>
        private void ckbTrendsB3Ratio_Click(object sender, EventArgs e)
        {
            CustomCheckBox checkBox = sender as CustomCheckBox;
            string tag = checkBox.Tag.ToString();

            if (checkBox.Checked)
            {
                if (this.trendsSlagAnalysis.ContainsSerie(tag))
                {
                    this.trendsSlagAnalysis.AddYAxis(checkBox.Text, _psetB3);
                    this.trendsSlagAnalysis.AddCurve(checkBox.Text, _psetB3.Id, Pencil.CreateSymbolLineTrend(tag, checkBox.ForeColor));
                }
            }
            else
            {
                this.trendsSlagAnalysis.RemoveAxis(_psetB3.Id);
            }
        }

        /// <summary>
        /// FeO is restored on the Y2 axis, as in the constructor.
        /// </summary>
        private void ckbTrendsFeO_Click(object sender, EventArgs e)
        {
            CustomCheckBox checkBox = sender as CustomCheckBox;
            string tag = checkBox.Tag.ToString();

            if (checkBox.Checked)
            {
                if (this.trendsSlagAnalysis.ContainsSerie(tag))
                {
                    this.trendsSlagAnalysis.AddY2Axis(checkBox.Text, _psetFeO);
                    this.trendsSlagAnalysis.AddCurve(checkBox.Text, _psetFeO.Id, Pencil.CreateSymbolLineTrend(tag, checkBox.ForeColor));
                }
            }
            else
            {
                this.trendsSlagAnalysis.RemoveAxis(_psetFeO.Id);
            }
        }

        /// <summary>
        /// kWh/ton is restored on the left Y axis.
        /// </summary>
        private void ckbTrendsKWhTon_Click(object sender, EventArgs e)
        {
            CustomCheckBox checkBox = sender as CustomCheckBox;
            string tag = checkBox.Tag.ToString();

            if (checkBox.Checked)
            {
                if (this.trendsSlagAnalysis.ContainsSerie(tag))
                {
                    this.trendsSlagAnalysis.AddYAxis(checkBox.Text, _psetKWhTon);
                    this.trendsSlagAnalysis.AddCurve(checkBox.Text, _psetKWhTon.Id, Pencil.CreateSymbolLineTrend(tag, checkBox.ForeColor));
                }
            }
            else
            {
                this.trendsSlagAnalysis.RemoveAxis(_psetKWhTon.Id);
            }
        }

        /// <summary>
        /// The MgO saturation difference is restored on the Y2 axis.
        /// </summary>
        private void ckbTrendsMgODiff_Click(object sender, EventArgs e)
        {
            CustomCheckBox checkBox = sender as CustomCheckBox;
            string tag = checkBox.Tag.ToString();

            if (checkBox.Checked)
            {
                if (this.trendsSlagAnalysis.ContainsSerie(tag))
                {
                    this.trendsSlagAnalysis.AddY2Axis(checkBox.Text, _psetMgODiff);
                    this.trendsSlagAnalysis.AddCurve(checkBox.Text, _psetMgODiff.Id, Pencil.CreateSymbolLineTrend(tag, checkBox.ForeColor));
                }
            }
            else
            {
                this.trendsSlagAnalysis.RemoveAxis(_psetMgODiff.Id);
            }
        }

        /// <summary>
        /// P is restored on the Y2 axis.
        /// </summary>
        private void ckbTrendsPOn_Click(object sender, EventArgs e)
        {
            CustomCheckBox checkBox = sender as CustomCheckBox;
            string tag = checkBox.Tag.ToString();

            if (checkBox.Checked)
            {
                if (this.trendsSlagAnalysis.ContainsSerie(tag))
                {
                    this.trendsSlagAnalysis.AddY2Axis(checkBox.Text, _psetPOn);
                    this.trendsSlagAnalysis.AddCurve(checkBox.Text, _psetPOn.Id, Pencil.CreateSymbolLineTrend(tag, checkBox.ForeColor));
                }
            }
            else
            {
                this.trendsSlagAnalysis.RemoveAxis(_psetPOn.Id);
            }
        }

        /// <summary>
        /// The dialog edits copies built from the current sets with the same Ids, so Cancel leaves
        /// the fields and the chart untouched. On OK the copies become the fields and are
        /// reapplied, and later checkbox clicks use the new settings.
        /// </summary>
        private void btnTrendsScaling_Click(object sender, EventArgs e)
        {
            PencilSet psetB3 = new PencilSet(this._psetB3.Id, _psetB3);
            PencilSet psetFeO = new PencilSet(this._psetFeO.Id, _psetFeO);
            PencilSet psetKWhTon = new PencilSet(this._psetKWhTon.Id, _psetKWhTon);
            PencilSet psetMgODiff = new PencilSet(this._psetMgODiff.Id, _psetMgODiff);
            PencilSet psetPOn = new PencilSet(this._psetPOn.Id, _psetPOn);

            // All five sets go to one dialog, so each axis can be adjusted with the others in
            // view.
            DialogResult dr = ScaleSelector.SelectConfig(new IVarConfigurable[] { psetB3, psetFeO, psetKWhTon, psetMgODiff, psetPOn });

            if (dr == DialogResult.OK)
            {
                this._psetB3 = psetB3;
                this._psetFeO = psetFeO;
                this._psetKWhTon = psetKWhTon;
                this._psetMgODiff = psetMgODiff;
                this._psetPOn = psetPOn;

                this.trendsSlagAnalysis.SetAxisConfiguration(_psetB3);
                this.trendsSlagAnalysis.SetAxisConfiguration(_psetFeO);
                this.trendsSlagAnalysis.SetAxisConfiguration(_psetKWhTon);
                this.trendsSlagAnalysis.SetAxisConfiguration(_psetMgODiff);
                this.trendsSlagAnalysis.SetAxisConfiguration(_psetPOn);
            }
        }

        #endregion

        /// <summary>
        /// Browser messages go through the same single-popup and logging rules as this screen's own
        /// messages.
        /// </summary>
        private void bwrHeatasAndSamples_MessageEvent(object sender, MessageEventArg arg)
        {
            this.ShowMessageDialog(arg.Type, arg.Message, arg.Tag);
        }

        /// <summary>
        /// Merges the per-heat sample tables of one response into a single table. The first
        /// non-null table becomes the base, and each later non-null table is passed to its Union.
        /// Null tables are skipped. If no table is non-null, the trends are cleared.
        /// </summary>
        private void bwrHeatasAndSamples_SlagSamplesLoaded(object sender, LoaderResponseEvenArg e)
        {
            Table ts = null;

            Dictionary<HeatSheet, Table> responses = e.Response.Result as Dictionary<HeatSheet, Table>;
            foreach (Table tsAux in responses.Values)
            {
                if (ts == null)
                {
                    ts = tsAux;
                }
                else
                {
                    if (tsAux != null)
                    {
                        ts.Union(tsAux);
                    }
                }
            }

            UpdateSlagAnalysisTrends(ts);
        }

        /// <summary>
        /// Selecting a different sample only needs the view refreshed; the trends depend on the
        /// loaded samples, not on the selection.
        /// </summary>
        private void bwrHeatasAndSamples_SlagSampleSelected(object sender, Composite slagSample)
        {
            this.UpdateSlagSampleView();
        }

        /// <summary>
        /// A newly loaded heat sheet model changes the selected heat, so bindings and published
        /// copies are rebuilt.
        /// </summary>
        private void bwrHeatasAndSamples_HeatSheetModelLoaded(object sender, LoaderResponseEvenArg e)
        {
            this.UpdateSlagSampleView();
        }

        /// <summary>
        /// The two radio buttons sit in different panels, so WinForms does not make them exclusive;
        /// this handler unchecks the other one by hand. Choosing the estimate points the chart at
        /// the live or heat sheet analysis, depending on the follow flag. Choosing the sample
        /// always points it at the sample copy.
        /// </summary>
        private void rdbMgoSat_Click(object sender, EventArgs e)
        {
            CustomRadioButton updatedButton = sender as CustomRadioButton;
            if (updatedButton == this.rdbMgoSatEstimated)
            {
                this.rdbMgoSatSample.Checked = false;

                if (this.bwrHeatasAndSamples.IsCurrentHeatFollowing)
                {
                    Util.ChangePathTo(this.pnlGraphSlagAnalysis, "SlagAnalysis", "ScreenSlagAnalysis.SlagSample", "ScreenSlagAnalysis.HeatSheet.SlagAnalysis");
                }
                else
                {
                    Util.ChangePathTo(this.pnlGraphSlagAnalysis, "ScreenSlagAnalysis.HeatSheet.SlagAnalysis", "ScreenSlagAnalysis.SlagSample", "SlagAnalysis");
                }
            }
            else
            {
                this.rdbMgoSatEstimated.Checked = false;
                Util.ChangePathTo(this.pnlGraphSlagAnalysis, "ScreenSlagAnalysis.SlagSample", "ScreenSlagAnalysis.HeatSheet.SlagAnalysis", "SlagAnalysis");
            }
        }

        /// <summary>
        /// All six coordinate displays share this handler. Whichever one changes, all six values
        /// are copied into the chart before one redraw, so the chart never mixes a new X with an
        /// old Y.
        /// </summary>
        private void dplyCoord_ValueChanged(object sender, EventArgs e)
        {
            this.graphSlagAnalysis.DualX = this.dplyDualX.DoubleValue;
            this.graphSlagAnalysis.DualY = this.dplyDualY.DoubleValue;
            this.graphSlagAnalysis.X = this.dplyX.DoubleValue;
            this.graphSlagAnalysis.Y = this.dplyY.DoubleValue;
            this.graphSlagAnalysis.SaturationX = this.dplySaturationX.DoubleValue;
            this.graphSlagAnalysis.SaturationY = this.dplySaturationY.DoubleValue;

            this.graphSlagAnalysis.UpdateView();
        }        

        /// <summary>
        /// Handle a request from the slag performance view to show a message dialog
        /// </summary>
        /// <param name="message">Text to show</param>
        /// <param name="ex">Exception behind the request, or null</param>
        private void slagPerformance_ShowMessageDialogRequested(string message, Exception ex)
        {
            // A request without an exception is treated as Fail with an empty log tag; one with an
            // exception is logged as Error, with the stack trace as the tag.
            this.ShowMessageDialog(
                (ex == null) ? MessageType.Fail : MessageType.Error,
                message,
                (ex == null) ? string.Empty : ex.StackTrace);
        }

        private void trendsSlagAnalysis_ZoomStackChanged(object sender, EventArgs e)
        {
            // The zoom-out-all button is enabled only while the chart reports a zoom level on its
            // stack.
            this.btnTrendsZoomOutAll.Enabled = trendsSlagAnalysis.Zoomed;
        }

        private void btnTrendsZoomOutAll_Click(object sender, EventArgs e)
        {
            this.trendsSlagAnalysis.UnzoomAll();
        }

        /// <summary>
        /// Wired to the MgO saturation group box's Click in the designer. Only Shift held alone
        /// toggles the six coordinate displays; Shift with Ctrl, for example, does nothing.
        /// </summary>
        private void graphSlagAnalysis_Click(object sender, EventArgs e)
        {
            if (ModifierKeys == Keys.Shift)
            {
                this.dplyDualX.Visible = !this.dplyDualX.Visible;
                this.dplyDualY.Visible = !this.dplyDualY.Visible;
                this.dplyX.Visible = !this.dplyX.Visible;
                this.dplyY.Visible = !this.dplyY.Visible;
                this.dplySaturationX.Visible = !this.dplySaturationX.Visible;
                this.dplySaturationY.Visible = !this.dplySaturationY.Visible;
            }
        }

        private void SlagAnalysis_RoutedKeyDown(object sender, KeyEventArgs e)
        {
            // Page Down (Keys.Next) moves to the previous heat, and Page Up (Keys.Prior) to the
            // next.
            if (e.KeyCode == Keys.Next)
            {
                bwrHeatasAndSamples.PerformPrevHeatRequest();
            }
            else if (e.KeyCode == Keys.Prior)
            {
                bwrHeatasAndSamples.PerformNextHeatRequest();
            }
        }

        #region IViewState Members

        /// <summary>
        /// Only the slag performance tab has saved state; the analysis tab's mode and bindings are
        /// not part of the memento.
        /// </summary>
        public void SetMemento(Composite momento)
        {
            this.slagPerformance.SetMemento(momento);
        }

        public Composite CreateMemento()
        {
            return this.slagPerformance.CreateMemento();
        }

        public Composite DefaultState
        {
            get { return this.slagPerformance.DefaultState; }
        }
        #endregion        

        #region IView Members

        /// <summary>
        /// Subscribes only the screen's direct child controls; the tab control is added to Controls
        /// in InitializeComponent.
        /// </summary>
        public void BindData()
        {
            foreach (Control c in Controls)
            {
                ModelManager.Instance.Subscribe(c);
            }
        }

        public bool Active
        {
            get { return _active; }
            // Activation sets visibility, and showing the screen restarts the idle clock;
            // deactivating leaves the stamp unchanged.
            set 
            {
                _active = value;
                this.Visible = value;
                if (_active)
                {
                    _activeStamp = DateTime.Now;                    
                }
            }
        }

        /// <summary>
        /// Time since the last activation, or since construction if the screen was never activated.
        /// </summary>
        public TimeSpan IdleTime
        {
            get { return DateTime.Now.Subtract(_activeStamp); }
        }

        /// <summary>
        /// Unsubscribes the screen and the designer's component container from ModelManager.
        /// </summary>
        public void Unload()
        {
            ModelManager.Instance.Unsubscribe(this);
            ModelManager.Instance.Unsubscribe(components);
        }

        #endregion
    }
}
