/*
 * Drives the carbon estimation screen. The constructor wires six graphs to one shared series
 * collection and starts a background load of today's samples. The span buttons, the filter combo
 * and the sample count button all go through RequestEstimationSamples, which runs one query at a
 * time on a BackgroundWorker. WorkerEstimation_DoWork fetches the table, and
 * WorkerEstimation_Completed posts the result to UpdateEstimationCharts on the UI thread. That
 * method stores the span and the button so later reloads repeat them, refills the series and
 * re-adds each checked curve, including the linear fits. Separately, BindData subscribes the
 * controls and 40 scrap-slot holders whose changes rebuild the scrap mix through UpdateScrapMix,
 * and Unload releases those holders.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.ComponentModel;
using System.Media;
using Kernel.Message;
using Burners.DataClient;
using Burners.Data.Entities;
using Burners.Widgets;
using Burners.Model;
using Burners.UI.Compounds;
using Burners.Diagnostics;
using Burners.UI.Properties;
using Burners.Data.DataAccess;
using Burners.UI.Dialogs;
using Burners.LogPackage;
using Burners.Widgets.Data;
using ZedGraph;
using SYNOLIO.Utilities;

#endregion

namespace Burners.UI.Screens
{
    /// <summary>
    /// Operator screen for carbon estimation. It shows the scrap mix and charge composition from
    /// the live model, and charts estimated against measured PPM, temperature and carbon for a
    /// chosen time span. The samples are loaded in the background.
    /// </summary>
    public class CarbonEstimation : BaseScreen, IView
    {
        /// <summary>
        /// Replaced in BindData by the composite the model manager holds under "ScrapsModel". Until
        /// then, this initial value is what UpdateScrapMix reads labels from.
        /// </summary>
        Composite _scrapsModel = ScrapsModel.Model;
        /// <summary>
        /// One holder per scrap slot, 1 to 40, so a weight change in any slot refreshes the mix. It
        /// is filled once in BindData and emptied in Unload.
        /// </summary>
        List<DataHolder> _dhScraps = new List<DataHolder>();

        // Datasource and datetime parameters...
        DateTime _from;
        /// <summary>
        /// _from and _to keep the span of the last charted result, so changing the filter or the
        /// sample count reloads that same span.
        /// </summary>
        DateTime _to;
        /// <summary>
        /// Set on every call to UpdateEstimationCharts, even with a null or empty table, so it can
        /// hold a different result from the one the series still show.
        /// </summary>
        Table _data;                            // Datasource for graphic charts...
        /// <summary>
        /// Its visibility is only what the user sees. Whether a new query may start is decided by
        /// the worker's IsBusy flag, not by this overlay.
        /// </summary>
        WorkingStateControl _wsc = new WorkingStateControl();
        /// <summary>
        /// The names registered in the constructor must match the names used in
        /// UpdateEstimationCharts. The SampleCount column is the one exception: it feeds the series
        /// named "Sample".
        /// </summary>
        SerieCollection _series = new SerieCollection();
        /// <summary>
        /// The last time span button whose result was charted. It is passed back as the tag on
        /// reloads so the same button stays highlighted.
        /// </summary>
        Burners.Widgets.CustomButton _btnTimeSpanSelected;
        /// <summary>
        /// A single worker serves every request. RequestEstimationSamples skips while it is busy,
        /// so at most one query is in flight.
        /// </summary>
        BackgroundWorker _estimationWorker = new BackgroundWorker();  // Asynchronus query for getting estimation samples...

        /// <summary>
        /// Each quantity has two axis settings. "1" is the sample-index chart and "2" is the
        /// estimated-against-measured chart. The "2" set is built from the "1" set, so both start
        /// from the same variable's scale.
        /// </summary>
        IVarConfigurable _psetPPMEstim1;
        IVarConfigurable _psetPPMEstim2;
        IVarConfigurable _psetTempEstim1;
        IVarConfigurable _psetTempEstim2;
        IVarConfigurable _psetCarbEstim1;
        IVarConfigurable _psetCarbEstim2;

        /// <summary>
        /// Scrap rows keyed by model path, e.g. "Scraps.Scrap7". Rows are created on first sight
        /// and reused on every later refresh.
        /// </summary>
        Dictionary<string, ScrapRow> _scrapRows = new Dictionary<string, ScrapRow>();
        
        /// <summary>
        /// Wires the charts and starts the first load before returning, so the worker may already
        /// be running when construction ends. Scrap data is only bound later, by BindData.
        /// </summary>
        public CarbonEstimation()
        {            
            // Must run first, because every control field used below is created there.
            InitializeComponent();

            // The working-state overlay fills the estimation panel and is brought to the front.
            // This lets it cover the charts while a query runs; RequestEstimationSamples shows it
            // and the completion handler hides it.
            _wsc.Dock = DockStyle.Fill;
            pnlEstimation.Controls.Add(_wsc);
            _wsc.BringToFront();
            // Stays hidden until the first request made later in this constructor shows it.
            _wsc.Hide();

            // Both handlers are attached before any RunWorkerAsync call, which happens further
            // down in this constructor.
            _estimationWorker.DoWork += WorkerEstimation_DoWork;
            _estimationWorker.RunWorkerCompleted += WorkerEstimation_Completed;

            // Only the first set of each pair is set to Auto. The second set is built from the
            // first.
            _psetPPMEstim1 = new PencilSet(ckbPPMEstim1.Text, ScreenManager.Instance.VarsManager.GetByPath("CarbEstim.PPMEstim"));
            // Auto is the same flag the scale dialog edits later, and the fit charts copy it to
            // their X axis.
            _psetPPMEstim1.Auto = true;
            _psetPPMEstim2 = new PencilSet(ckbPPMEstim2.Text, _psetPPMEstim1);

            _psetTempEstim1 = new PencilSet(ckbTempEstim1.Text, ScreenManager.Instance.VarsManager.GetByPath("CarbEstim.TempEstim"));
            _psetTempEstim1.Auto = true;
            _psetTempEstim2 = new PencilSet(ckbTempEstim2.Text, _psetTempEstim1);

            _psetCarbEstim1 = new PencilSet(ckbCarbEstim1.Text, ScreenManager.Instance.VarsManager.GetByPath("CarbEstim.CarbEstim"));
            _psetCarbEstim1.Auto = true;
            _psetCarbEstim2 = new PencilSet(ckbCarbEstim2.Text, _psetCarbEstim1);

            // One shared collection feeds all six graphs. A series such as "PPMSample" is the Y
            // data on one chart and the X axis on the matching fit chart. Refilling it therefore
            // updates every graph at once.
            _series.Add("Sample");
            // "Sample" is registered first and receives the SampleCount column, which gives the
            // index charts their X values.
            _series.Add("PPMSample");
            _series.Add("PPMEstim");

            _series.Add("TempSample");
            _series.Add("TempEstim");

            _series.Add("CarbSample");
            _series.Add("CarbEstim");

            // The index chart gets three series: the index for X, plus the measured and estimated
            // PPM for its curves.
            graphPPM.AddSerie(_series["Sample"]);
            graphPPM.AddSerie(_series["PPMSample"]);
            graphPPM.AddSerie(_series["PPMEstim"]);
            // XAxisPath names the series used for X. It replaces the designer's "Timestamp" path.
            graphPPM.XAxisPath = "Sample";
            // The Y axis is keyed by the first pencil set. Curves added later pass its Id to land
            // on this axis.
            graphPPM.AddYAxis(Resources.PPM, _psetPPMEstim1);

            // The fit chart plots estimate against measurement, so its X axis is the measured
            // series rather than the sample index.
            graphPPMFit.AddSerie(_series["PPMSample"]);
            graphPPMFit.AddSerie(_series["PPMEstim"]);
            graphPPMFit.XAxisPath = "PPMSample";
            // Curves on this chart pass _psetPPMEstim2.Id to use this axis, which is titled with
            // the estimate's name.
            graphPPMFit.AddYAxis(Messages.PPMEstim, _psetPPMEstim2);

            // The designer already sets the fit charts to Linear. The value is set again here
            // together with the tick format.
            graphPPMFit.XAxisType = AxisType.Linear;
            // Replaces the designer's "f1" tick format with two fixed decimals.
            graphPPMFit.XTickValuesFormat = "0.00";


            // Same layout as graphPPM: index on X, measured and estimated temperature as curves.
            graphTemp.AddSerie(_series["Sample"]);
            graphTemp.AddSerie(_series["TempSample"]);
            graphTemp.AddSerie(_series["TempEstim"]);
            graphTemp.XAxisPath = "Sample";
            graphTemp.AddYAxis(Resources.Temperature, _psetTempEstim1);

            // Measured temperature is both a series and the X axis of this chart.
            graphTempFit.AddSerie(_series["TempSample"]);
            graphTempFit.AddSerie(_series["TempEstim"]);
            graphTempFit.XAxisPath = "TempSample";
            // The axis is keyed by the second temperature set, so scale changes on this chart
            // leave graphTemp alone.
            graphTempFit.AddYAxis(Messages.TempEstim, _psetTempEstim2);

            graphTempFit.XAxisType = AxisType.Linear;
            graphTempFit.XTickValuesFormat = "0.00";


            // Same layout as the other two index charts, for carbon.
            graphCarb.AddSerie(_series["Sample"]);
            graphCarb.AddSerie(_series["CarbSample"]);
            graphCarb.AddSerie(_series["CarbEstim"]);
            graphCarb.XAxisPath = "Sample";
            graphCarb.AddYAxis(Resources.Carbon, _psetCarbEstim1);

            // graphPPM and graphTemp keep the designer's Ordinal X axis. The carbon index chart is
            // switched to a linear X axis here.
            graphCarb.XAxisType = AxisType.Linear;
            graphCarb.XTickValuesFormat = "0.00";


            // Measured carbon serves as the X axis of this fit chart.
            graphCarbFit.AddSerie(_series["CarbSample"]);
            graphCarbFit.AddSerie(_series["CarbEstim"]);
            graphCarbFit.XAxisPath = "CarbSample";
            graphCarbFit.AddYAxis(Messages.CarbEstim, _psetCarbEstim2);

            graphCarbFit.XAxisType = AxisType.Linear;
            graphCarbFit.XTickValuesFormat = "0.00";


            // Initial span is today: midnight up to now.
            _to = DateTime.Now;
            // Same midnight as the Today case in TimeSpan_Click. Example: at 15:20 the first span
            // runs from 00:00 to 15:20 that day.
            _from = new DateTime(_to.Year, _to.Month, _to.Day);
            // The index is set before the handler is attached. This way setting the default filter
            // does not trigger a second request on top of the one just below.
            cmbOpts.SelectedIndex = 0;
            cmbOpts.SelectedIndexChanged += new EventHandler(cmbOpts_SelectedIndexChanged);
            // btnToday is passed as the tag so that it is highlighted when the first result
            // arrives.
            RequestEstimationSamples(_from, _to, (CarbEstimSampleFilter)cmbOpts.SelectedIndex, btnToday);

            // Passes the screen itself. The override below changes the fuels title only when it is
            // handed pnlFuels.
            UpdateUOMTags(this);
            // These titles come from resources and replace the fixed English titles the designer
            // set.
            graphPPM.XAxisTitle = Resources.Sample;
            graphTemp.XAxisTitle = Resources.Sample;
            graphCarb.XAxisTitle = Resources.Sample;
            graphPPMFit.XAxisTitle = Resources.PPMReal;
            graphTempFit.XAxisTitle = Resources.TemperatureReal;
            graphCarbFit.XAxisTitle = Resources.CarbonReal;
        }
        
        #region Event Handlers

        /// <summary>
        /// A new sample count from the model triggers a scrap mix refresh.
        /// </summary>
        void dplySample_ValueChanged(object sender, EventArgs e)
        {
            // Runs on whichever thread raised the display's event. Unlike dhScrap_ValueChanged, it
            // does not check InvokeRequired.
            UpdateScrapMix(_scrapsModel);
        }

        /// <summary>
        /// Holder changes can be raised off the UI thread. The refresh is therefore posted to the
        /// panel's thread when needed and run directly otherwise.
        /// </summary>
        void dhScrap_ValueChanged(object sender, EventArgs e)
        {
            // The delegate captures nothing but the field, so the refresh reads the composite
            // current at run time.
            MethodInvoker mi = delegate()
            {
                UpdateScrapMix(_scrapsModel);
            };

            if (pnlScraps.InvokeRequired)
            {
                // BeginInvoke returns at once. Several rapid slot changes each queue their own
                // full refresh of all 40 rows.
                pnlScraps.BeginInvoke(mi);
            }
            else
            {
                mi();
            }
        }

        #endregion

        /// <summary>
        /// Invoked when one of the time span buttons is clicked. It detects the
        /// button id and sets "from" and "to", and finally it calls "RequestEstimationSamples".
        /// </summary>
        /// <param name="sender">either "Today" button, "WTD", "MTD", "YTD" or "Custom")</param>
        void TimeSpan_Click(object sender, EventArgs e)
        {
            // Tag strings "Today", "WTD", "MTD" and "YTD" are set in the designer. Any other tag,
            // including "Custom", opens the date range dialog.
            CustomButton btn = sender as CustomButton;
            // A sender that is not a CustomButton is ignored, and no request is sent.
            if (null != btn)
            {
                // Captured once, so every case measures from the same instant.
                DateTime to = DateTime.Now;
                // Starts as today's midnight. Each case overwrites it, and the custom case also
                // replaces "to".
                DateTime from = new DateTime(to.Year, to.Month, to.Day);

                // Relies on a non-null tag. The designer gives all five span buttons a string tag.
                switch (btn.Tag.ToString())
                {
                    case "Today":
                        // Same value as the default above. It has its own case so Today never
                        // reaches the dialog in the default branch.
                        from = new DateTime(to.Year, to.Month, to.Day);
                        break;
                    case "WTD":
                        // DayOfWeek counts from Sunday = 0, so this goes back to the most recent
                        // Sunday. The span starts at that Sunday's midnight. Example:
                        // Wednesday 14:00 gives an offset of 3, so the span starts Sunday 00:00.
                        int off = Math.Abs((Int32)to.DayOfWeek);
                        // to.Date drops the time of day. On a Sunday the offset is 0, so the span
                        // is just today.
                        from = to.Date.AddDays(-off);
                        break;
                    case "MTD":
                        // Example: the 15th at 09:00 gives a span from the 1st at 00:00 to the
                        // 15th at 09:00.
                        from = new DateTime(to.Year, to.Month, 1);
                        break;
                    case "YTD":
                        // January 1 at midnight of the current year, up to now.
                        from = new DateTime(to.Year, 1, 1);
                        break;
                    default:
                        // The dialog opens with today's midnight and now as its initial range.
                        DateRangeSelectorResult result = DateRangeSelector.Select(from, to);
                        // Cancelling the dialog sends no request and leaves the current charts
                        // unchanged.
                        if (result.DialogResult == DialogResult.Cancel)
                        {
                            return;
                        }
                        // Both ends come from the dialog and replace the "now" captured above.
                        from = result.FromDate;
                        to = result.ToDate;                        
                        break;
                }

                // The clicked button travels as the request tag. It is highlighted only once data
                // has arrived, not at click time.
                RequestEstimationSamples(from, to, (CarbEstimSampleFilter)cmbOpts.SelectedIndex, btn);
            }
        }
        
        /// <summary>
        /// Reloads the last charted span with the new filter. The combo index is cast directly to
        /// CarbEstimSampleFilter, so the item order must match that enum.
        /// </summary>
        void cmbOpts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // _btnTimeSpanSelected is null until a first result has been charted. A null tag
            // leaves the highlight as it is.
            RequestEstimationSamples(_from, _to, (CarbEstimSampleFilter)cmbOpts.SelectedIndex, _btnTimeSpanSelected);
        }
        
        #region URL Requests temperatures in datasource

        /// <summary>
        /// Invoked when the estimation query finishes; updates the charts with its result.
        /// </summary>
        void WorkerEstimation_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Resets both cultures to the user's language, because dates and messages shown from
            // here are formatted with the current culture.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture != CultureInfo.CreateSpecificCulture(UserSettings.Default.Language))
            {
                // CurrentCulture drives number and date formatting, such as the long time pattern
                // used in the result label.
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(UserSettings.Default.Language);

                // CurrentUICulture drives resource lookups, so the Messages and Resources strings
                // follow the same language.
                System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture(UserSettings.Default.Language);
            }
            // All control updates run inside this delegate, posted to the UI thread when the call
            // arrives from another thread.
            MethodInvoker mi = delegate()
            {
                // Exceptions from chart updates are logged rather than passed on, so a bad row
                // cannot leave the overlay showing.
                try
                {
                    // Error is checked first because reading Result on a BackgroundWorker
                    // completion that has an error rethrows that error.
                    if (null != e.Error)
                    {
                        // Worker errors are written to the log only when they wrap an inner
                        // exception. The failure raised when the server is not connected has none,
                        // so it produces no log entry.
                        if (e.Error.InnerException != null)
                        {
                            // The wrapper is logged as a whole, so the entry keeps both the
                            // user-facing message and the original client exception.
                            Logger.Instance.Publish(Priority.VeryHigh, DateTime.UtcNow, "UI.CarbonEstimation", e.Error, false, true);
                        }
                    }
                    else if ((null != e.Result) && (e.Result is CarbonEstimRequestArgument) && !e.Cancelled)
                    {
                        // The cast repeats the "is" check above, so req is not null here.
                        CarbonEstimRequestArgument req = e.Result as CarbonEstimRequestArgument;
                        // A null table from the server counts as an empty result. The previous
                        // charts stay as they were.
                        if (null != req.Result)
                        {
                            // req.Tag is the button given to RequestEstimationSamples, or null for
                            // a reload made before any result was charted.
                            UpdateEstimationCharts(req.From, req.To, req.Result, req.Tag);
                        }
                        else
                        {
                            // Only the label changes. _from, _to and the button highlight keep
                            // their old values.
                            lblResultInfo.Text = Messages.NoSamplesFound;
                        }
                    }
                    else
                    {
                        // Reached when there is no error but no request object came back as the
                        // result.
                        lblResultInfo.Text = Messages.NoSamplesFound;
                        // The beep sounds only on this path, not for a null table or for errors.
                        SystemSounds.Beep.Play();
                    }
                }
                catch (Exception ex)
                {
                    // Uses the same source name as worker errors, so both kinds appear together in
                    // the log.
                    Logger.Instance.Publish(Priority.VeryHigh, DateTime.UtcNow, "UI.CarbonEstimation", ex, false, true);
                }
                finally
                {
                    // In finally so that the overlay is hidden after success, an error or an
                    // exception during chart updates.
                    _wsc.Hide();
                }
            };
            // BeginInvoke queues the delegate instead of waiting for it, so this handler can
            // return before the charts are updated.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(mi);
            }
            else
            {
                mi();
            }
        }

        /// <summary>
        /// Runs on the worker thread. Exceptions thrown here reach the completion handler as
        /// e.Error.
        /// </summary>
        void WorkerEstimation_DoWork(object sender, DoWorkEventArgs e)
        {
            // A null or wrong-type argument makes DoWork return with no result. The completion
            // handler then reports that no samples were found.
            CarbonEstimRequestArgument req = e.Argument as CarbonEstimRequestArgument;
            if (req != null)
            {
                // Checked before the call, so a disconnected client fails with its own message and
                // no inner exception.
                if (Burners.DataClient.WebClient.Instance.Connected)
                {
                    try
                    {
                        // The column list must contain every column UpdateEstimationCharts reads
                        // by name. A column missing here makes that lookup fail on the UI side.
                        // btnNumOfSamples is read directly from this thread.
                        req.Result = Burners.DataClient.WebClient.Instance.GetCarbonEstimTable(
                            "SampleCount, HeatCarbonSampleCount, PPMSample, PPMEstim, TempSample, TempEstim, CarbSample, CarbEstim",
                            req.From,
                            req.To, 
                            btnNumOfSamples.IntValue,
                            req.Opt);
                        // The request object is returned as the result, so the completion handler
                        // gets the span, the tag and the table together.
                        e.Result = req;
                    }
                    catch (Exception ex)
                    {
                        // Any client failure is wrapped in a DataClientException, which keeps the
                        // original exception as the inner exception.
                        throw new Burners.DataClient.DataClientException(Messages.FailGetCarbonEstimSamples, ex);
                    }
                }
                else
                {
                    // Thrown without an inner exception, which is why the completion handler
                    // writes no log entry for it.
                    throw new Burners.DataClient.DataClientException(Messages.WebServerNotAvailable);
                }
            }
        }

        #endregion        

        /// <summary>
        /// Total number of samples will be checked by the control itself, so this method consists 
        /// only of one statement to invoke RequestEstimationSamples method reloading the last number of 
        /// samples shown in "btnNumOfSamples".
        /// </summary>
        void btnNumOfSamples_Click(object sender, EventArgs e)
        {
            // Reuses the last charted span, the current filter and the last highlighted button.
            RequestEstimationSamples(_from, _to, (CarbEstimSampleFilter)cmbOpts.SelectedIndex, _btnTimeSpanSelected);
        }

        #region Chart options

        /// <summary>
        /// Adds or removes the blue scatter of estimate against measurement on the PPM fit chart.
        /// </summary>
        void ckbPPMEstim2_Click(object sender, EventArgs e)
        {
            // Checking a box adds the curve only if its series is already on the graph. Before the
            // first load the series are empty, and UpdateEstimationCharts adds the checked curves
            // then. Unchecking removes the curve by its series path.
            if (ckbPPMEstim2.Checked)
            {
                if (graphPPMFit.ContainsSerie("PPMEstim"))
                {
                    // The curve lands on the axis keyed by _psetPPMEstim2.Id, and the pencil's
                    // path "PPMEstim" selects its Y series.
                    graphPPMFit.AddCurve(Messages.PPMEstim, _psetPPMEstim2.Id, Pencils.PPMEstim2);
                }
            }
            else
            {
                // Removal uses the same pair of axis Id and series path that the pencil supplies
                // when the curve is added.
                graphPPMFit.RemoveCurve(_psetPPMEstim2.Id, "PPMEstim");
            }
        }

        void ckbPPMEstimFit_Click(object sender, EventArgs e)
        {
            // The fit curve draws FitY against FitX. Both series exist only after a load with this
            // box checked, so checking it before any such load adds nothing until the next reload.
            if (ckbPPMEstimFit.Checked)
            {
                if (graphPPMFit.ContainsSerie("PPMEstimFitY"))
                {
                    // This overload names "PPMEstimFitX" as the curve's own X series, instead of
                    // the chart's measured-PPM X axis.
                    graphPPMFit.AddCurve(Messages.PPMEstim + " Fitting", "PPMEstimFitX", _psetPPMEstim2.Id, Pencils.PPMEstimFit);
                }
            }
            else
            {
                // Only the curve is removed. The fit series stay on the graph until the next load
                // with this box checked replaces them.
                graphPPMFit.RemoveCurve(_psetPPMEstim2.Id, "PPMEstimFitY");
            }
        }

        void btnPPMEstimFitScale_Click(object sender, EventArgs e)
        {
            // The dialog edits a copy, so Cancel leaves the current settings untouched. On OK the
            // copy replaces the field.
            IVarConfigurable pset = new PencilSet(_psetPPMEstim2.Id, _psetPPMEstim2);
            // SelectConfig takes an array, so one dialog can edit several sets. Here it gets just
            // one.
            if (ScaleSelector.SelectConfig(new IVarConfigurable[] { pset }) == DialogResult.OK)
            {
                _psetPPMEstim2 = pset;
                // Applies the edited Y limits and Auto flag to the fit chart's Y axis.
                graphPPMFit.SetAxisConfiguration(_psetPPMEstim2);
                // On the fit chart both axes show the same quantity, so the chosen Y limits are
                // also applied to the X axis. This keeps the plot square in units.
                graphPPMFit.XAxisScaleMin = pset.MinLimit;
                graphPPMFit.XAxisScaleMax = pset.MaxLimit;
                graphPPMFit.XAxisScaleAuto = pset.Auto;
            }
        }

        void ckbPPMEstim1_Click(object sender, EventArgs e)
        {
            if (ckbPPMEstim1.Checked)
            {
                // Guarded by the fit graph's series list, but the curve goes onto graphPPM. Both
                // graphs get "PPMEstim" from the same shared collection.
                if (graphPPMFit.ContainsSerie("PPMEstim"))
                {
                    // Drawn as the blue line keyed to the first PPM set, so it shares the measured
                    // line's scale.
                    graphPPM.AddCurve(Messages.PPMEstim, _psetPPMEstim1.Id, Pencils.PPMEstim1);
                }
            }
            else
            {
                // Removed by the same axis Id and path that the pencil used when adding it.
                graphPPM.RemoveCurve(_psetPPMEstim1.Id, "PPMEstim");
            }
        }

        /// <summary>
        /// Toggles the green measured-PPM line on the index chart.
        /// </summary>
        void ckbPPMReal_Click(object sender, EventArgs e)
        {
            if (ckbPPMReal.Checked)
            {
                if (graphPPM.ContainsSerie("PPMSample"))
                {
                    // The measured curve uses the estimate's Y axis Id, so both lines share one
                    // scale.
                    graphPPM.AddCurve(Messages.PPMReal, _psetPPMEstim1.Id, Pencils.PPMSample);
                }
            }
            else
            {
                graphPPM.RemoveCurve(_psetPPMEstim1.Id, "PPMSample");
            }
        }

        void btnPPMEstimScale_Click(object sender, EventArgs e)
        {
            // Works on a copy, as above, but only the Y axis changes. The X axis of this chart is
            // the sample index.
            IVarConfigurable pset = new PencilSet(_psetPPMEstim1.Id, _psetPPMEstim1);
            if (ScaleSelector.SelectConfig(new IVarConfigurable[] { pset }) == DialogResult.OK)
            {
                _psetPPMEstim1 = pset;
                // Only the index chart changes. The fit chart keeps its own second set.
                graphPPM.SetAxisConfiguration(_psetPPMEstim1);
            }
        }

        /// <summary>
        /// The Zoom Out All button is enabled only while the graph is zoomed.
        /// </summary>
        void graphPPM_ZoomStackChanged(object sender, EventArgs e)
        {
            // Runs each time the zoom stack changes, so the button follows every zoom in or out.
            btnPPMEstimZoomOutAll.Enabled = graphPPM.Zoomed;
        }

        void graphPPMFit_ZoomStackChanged(object sender, EventArgs e)
        {
            btnPPMEstimFitZoomOutAll.Enabled = graphPPMFit.Zoomed;
        }

        void btnPPMEstimZoomOutAll_Click(object sender, EventArgs e)
        {
            // Returns the graph to its unzoomed view in one step, rather than one level at a time.
            graphPPM.UnzoomAll();
        }

        void btnPPMEstimFitZoomOutAll_Click(object sender, EventArgs e)
        {
            // Same for the PPM fit chart.
            graphPPMFit.UnzoomAll();
        }

        /// <summary>
        /// Temperature counterpart of ckbPPMEstim2_Click, acting on graphTempFit.
        /// </summary>
        void ckbTempEstim2_Click(object sender, EventArgs e)
        {
            if (ckbTempEstim2.Checked)
            {
                if (graphTempFit.ContainsSerie("TempEstim"))
                {
                    // Scatter of estimated against measured temperature on the second temperature
                    // axis.
                    graphTempFit.AddCurve(Messages.TempEstim, _psetTempEstim2.Id, Pencils.TempEstim2);
                }
            }
            else
            {
                // Removed by axis Id and the "TempEstim" path.
                graphTempFit.RemoveCurve(_psetTempEstim2.Id, "TempEstim");
            }
        }

        /// <summary>
        /// Temperature counterpart of the PPM fit toggle. The fit series exist only after a load
        /// with this box checked.
        /// </summary>
        void ckbTempEstimFit_Click(object sender, EventArgs e)
        {
            if (ckbTempEstimFit.Checked)
            {
                if (graphTempFit.ContainsSerie("TempEstimFitY"))
                {
                    // The fitted line draws against its own sorted X series, not the chart's
                    // measured-temperature axis.
                    graphTempFit.AddCurve(Messages.TempEstim + " Fitting", "TempEstimFitX", _psetTempEstim2.Id, Pencils.TempEstimFit);
                }
            }
            else
            {
                // Removes only the curve. The fit series stay until the next load replaces them.
                graphTempFit.RemoveCurve(_psetTempEstim2.Id, "TempEstimFitY");
            }
        }

        void btnTempEstimFitScale_Click(object sender, EventArgs e)
        {
            // Same copy-then-apply pattern as the PPM fit scale. Y limits are mirrored to the X
            // axis.
            IVarConfigurable pset = new PencilSet(_psetTempEstim2.Id, _psetTempEstim2);
            // The edited copy replaces the field only on OK.
            if (ScaleSelector.SelectConfig(new IVarConfigurable[] { pset }) == DialogResult.OK)
            {
                _psetTempEstim2 = pset;
                // The Y axis takes the new limits first, and the X axis is then given the same
                // values.
                graphTempFit.SetAxisConfiguration(_psetTempEstim2);
                graphTempFit.XAxisScaleMin = pset.MinLimit;
                graphTempFit.XAxisScaleMax = pset.MaxLimit;
                graphTempFit.XAxisScaleAuto = pset.Auto;
            }
        }

        void ckbTempEstim1_Click(object sender, EventArgs e)
        {
            if (ckbTempEstim1.Checked)
            {
                // The check uses graphTempFit, while the curve goes onto graphTemp, which draws
                // from the same shared series.
                if (graphTempFit.ContainsSerie("TempEstim"))
                {
                    // Blue estimate line on the index chart, keyed to the first temperature set.
                    graphTemp.AddCurve(Messages.TempEstim, _psetTempEstim1.Id, Pencils.TempEstim1);
                }
            }
            else
            {
                // Removes the estimate line from graphTemp by axis Id and path.
                graphTemp.RemoveCurve(_psetTempEstim1.Id, "TempEstim");
            }
        }

        /// <summary>
        /// Toggles the green measured-temperature line on the index chart.
        /// </summary>
        void ckbTempReal_Click(object sender, EventArgs e)
        {
            if (ckbTempReal.Checked)
            {
                if (graphTempFit.ContainsSerie("TempSample"))
                {
                    // The curve goes onto graphTemp even though the guard above looks at
                    // graphTempFit. Both draw from the same shared series.
                    graphTemp.AddCurve(Messages.TempReal, _psetTempEstim1.Id, Pencils.TempSample);
                }
            }
            else
            {
                // Removes the measured line by the first set's Id and "TempSample".
                graphTemp.RemoveCurve(_psetTempEstim1.Id, "TempSample");
            }
        }

        void btnTempEstimScale_Click(object sender, EventArgs e)
        {
            // Edits a copy, so cancelling leaves the first temperature set untouched.
            IVarConfigurable pset = new PencilSet(_psetTempEstim1.Id, _psetTempEstim1);
            if (ScaleSelector.SelectConfig(new IVarConfigurable[] { pset }) == DialogResult.OK)
            {
                _psetTempEstim1 = pset;
                // Only the Y axis changes, because this chart's X axis is the sample index.
                graphTemp.SetAxisConfiguration(_psetTempEstim1);
            }
        }

        void graphTemp_ZoomStackChanged(object sender, EventArgs e)
        {
            // Enables zoom-out only while the temperature index chart is zoomed.
            btnTempEstimZoomOutAll.Enabled = graphTemp.Zoomed;
        }

        void graphTempFit_ZoomStackChanged(object sender, EventArgs e)
        {
            // Same rule for the temperature fit chart.
            btnTempEstimFitZoomOutAll.Enabled = graphTempFit.Zoomed;
        }

        void btnTempEstimZoomOutAll_Click(object sender, EventArgs e)
        {
            // Clears all zoom levels on graphTemp.
            graphTemp.UnzoomAll();
        }

        void btnTempEstimFitZoomOutAll_Click(object sender, EventArgs e)
        {
            // Clears all zoom levels on graphTempFit.
            graphTempFit.UnzoomAll();
        }

        /// <summary>
        /// Carbon counterpart of the other scatter toggles, acting on graphCarbFit.
        /// </summary>
        void ckbCarbEstim2_Click(object sender, EventArgs e)
        {
            if (ckbCarbEstim2.Checked)
            {
                if (graphCarbFit.ContainsSerie("CarbEstim"))
                {
                    // Blue diamonds of estimated against measured carbon on the second carbon
                    // axis.
                    graphCarbFit.AddCurve(Messages.CarbEstim, _psetCarbEstim2.Id, Pencils.CarbEstim2);
                }
            }
            else
            {
                // Removed by the second set's Id and the "CarbEstim" path.
                graphCarbFit.RemoveCurve(_psetCarbEstim2.Id, "CarbEstim");
            }
        }

        /// <summary>
        /// Carbon fit toggle. The fit series exist only after a load with this box checked.
        /// </summary>
        void ckbCarbEstimFit_Click(object sender, EventArgs e)
        {
            if (ckbCarbEstimFit.Checked)
            {
                if (graphCarbFit.ContainsSerie("CarbEstimFitY"))
                {
                    // The fitted line uses "CarbEstimFitX" as its X series.
                    graphCarbFit.AddCurve(Messages.CarbEstim + " Fitting", "CarbEstimFitX", _psetCarbEstim2.Id, Pencils.CarbEstimFit);
                }
            }
            else
            {
                // The fit series remain on the graph after the curve is removed.
                graphCarbFit.RemoveCurve(_psetCarbEstim2.Id, "CarbEstimFitY");
            }
        }

        void btnCarbEstimFitScale_Click(object sender, EventArgs e)
        {
            // Same copy-then-apply pattern. The carbon fit chart also gets the chosen limits on
            // its X axis.
            IVarConfigurable pset = new PencilSet(_psetCarbEstim2.Id, _psetCarbEstim2);
            // The copy replaces the field only when the dialog returns OK.
            if (ScaleSelector.SelectConfig(new IVarConfigurable[] { pset }) == DialogResult.OK)
            {
                _psetCarbEstim2 = pset;
                // The new Y limits are applied, then copied to the X axis below.
                graphCarbFit.SetAxisConfiguration(_psetCarbEstim2);
                graphCarbFit.XAxisScaleMin = pset.MinLimit;
                graphCarbFit.XAxisScaleMax = pset.MaxLimit;
                graphCarbFit.XAxisScaleAuto = pset.Auto;
            }
        }

        void ckbCarbEstim1_Click(object sender, EventArgs e)
        {
            if (ckbCarbEstim1.Checked)
            {
                // The check uses graphCarbFit, while the curve goes onto graphCarb.
                if (graphCarbFit.ContainsSerie("CarbEstim"))
                {
                    // Blue estimate line on graphCarb, keyed to the first carbon set.
                    graphCarb.AddCurve(Messages.CarbEstim, _psetCarbEstim1.Id, Pencils.CarbEstim1);
                }
            }
            else
            {
                // Removes the estimate line by the first set's Id and path.
                graphCarb.RemoveCurve(_psetCarbEstim1.Id, "CarbEstim");
            }
        }

        /// <summary>
        /// Toggles the green measured-carbon line on the index chart.
        /// </summary>
        void ckbCarbReal_Click(object sender, EventArgs e)
        {
            if (ckbCarbReal.Checked)
            {
                if (graphCarbFit.ContainsSerie("CarbSample"))
                {
                    // Shares the first carbon axis with the estimate line.
                    graphCarb.AddCurve(Messages.CarbReal, _psetCarbEstim1.Id, Pencils.CarbSample);
                }
            }
            else
            {
                // Removes the measured line by axis Id and "CarbSample".
                graphCarb.RemoveCurve(_psetCarbEstim1.Id, "CarbSample");
            }
        }

        void btnCarbEstimScale_Click(object sender, EventArgs e)
        {
            // Edits a copy of the first carbon set.
            IVarConfigurable pset = new PencilSet(_psetCarbEstim1.Id, _psetCarbEstim1);
            if (ScaleSelector.SelectConfig(new IVarConfigurable[] { pset }) == DialogResult.OK)
            {
                _psetCarbEstim1 = pset;
                // Y axis only, since X here is the sample index made linear in the constructor.
                graphCarb.SetAxisConfiguration(_psetCarbEstim1);
            }
        }

        /// <summary>
        /// InitializeComponent also attaches this handler to graphCarb's Click event, so a click on
        /// the chart refreshes the button state as well.
        /// </summary>
        void graphCarb_ZoomStackChanged(object sender, EventArgs e)
        {
            btnCarbEstimZoomOutAll.Enabled = graphCarb.Zoomed;
        }

        void graphCarbFit_ZoomStackChanged(object sender, EventArgs e)
        {
            // Enables the carbon fit zoom-out button only while that chart is zoomed.
            btnCarbEstimFitZoomOutAll.Enabled = graphCarbFit.Zoomed;
        }

        void btnCarbEstimZoomOutAll_Click(object sender, EventArgs e)
        {
            // Clears all zoom levels on graphCarb.
            graphCarb.UnzoomAll();
        }

        void btnCarbEstimFitZoomOutAll_Click(object sender, EventArgs e)
        {
            // Clears all zoom levels on graphCarbFit.
            graphCarbFit.UnzoomAll();
        }

        #endregion

        #region Screen functions

        /// <summary>
        /// Rebuilds the scrap mix list from the 40 model slots "Scraps.Scrap1" to "Scraps.Scrap40".
        /// Rows with zero weight are hidden and do not count toward the total.
        /// </summary>
        void UpdateScrapMix(Composite model)
        {
            // Sum of the nonzero slot weights. A negative weight is added as well.
            double totalWeight = 0;
            // Set when any row is created during this call. It decides whether the panel is
            // rebuilt.
            bool newCreated = false;
            // Flips once per visible row and starts false, so the first visible row is White.
            bool altColor = false;

            // Slots run from 1, matching the "Scraps.Scrap1" to "Scraps.Scrap40" paths given to
            // the holders in BindData.
            for (int i = 1; i <= 40; i++)
            {
                string key = "Scraps.Scrap" + i;
                // The slot weight comes from the live model. The label comes from the composite,
                // addressed by a path whose "{{dot}}" stands in for the dot inside the key, e.g.
                // "Scraps.[Path=Scraps{dot}Scrap3].Label".
                double val = Convert.ToDouble(ModelManager.Instance.GetValue(key));
                string pth = string.Format("Scraps.[Path=Scraps{{dot}}Scrap{0}].Label", i);
                string type = Convert.ToString(KernelMessageUtils.GetValue(model, pth));

                if (val != 0)
                {
                    totalWeight += val;
                }
                // A row is created only on the first call for a slot. After that, the existing row
                // just receives the new type and weight.
                if (!_scrapRows.ContainsKey(key))
                {
                    ScrapRow scpRow = new ScrapRow();
                    // The key stays in the dictionary for the life of the screen. Unload does not
                    // remove these rows.
                    _scrapRows.Add(key, scpRow);
                    newCreated = true;
                }
                // The label and weight are reassigned on every call, whether or not the row was
                // just created.
                _scrapRows[key].ScrapType = type;
                _scrapRows[key].Weight = val;
            }

            // Layout is suspended while up to 40 rows change, then resumed once.
            pnlScraps.SuspendLayout();
            // The panel is cleared and refilled only when rows were created, which happens only on
            // the first call. Percentages are assigned on every call. Example: weights 30
            // and 10 give a total of 40, so the percentages are 75 and 25.
            if (newCreated)
            {                
                // After clearing, the panel holds only the ScrapRow controls added just below.
                pnlScraps.Controls.Clear();
                foreach (ScrapRow row in _scrapRows.Values)
                {
                    // Computed for the rows being added, then assigned again in the next loop with
                    // the same formula.
                    double pct = row.Weight / totalWeight;
                    row.Pct = pct * 100;
                    pnlScraps.Controls.Add(row);
                }
            }
            // Alternating background colors are counted over visible rows only, so hidden slots do
            // not break the striping.
            foreach (ScrapRow row in _scrapRows.Values)
            {
                // Recomputed on every call, because the total changes whenever any slot changes.
                row.Pct = row.Weight / totalWeight * 100;
                // A negative weight hides the row, even though it was added to the total.
                row.Visible = row.Weight > 0;
                if (row.Visible)
                {
                    altColor = !altColor;
                    // White and WhiteSmoke alternate over visible rows only.
                    row.BackColor = (altColor ? Color.White : Color.WhiteSmoke);                    
                }
            }

            // A single layout pass covers every visibility and colour change above.
            pnlScraps.ResumeLayout();
            // dplyTotalWeight has no DataSourcePath in the designer, so only this assignment sets
            // it.
            dplyTotalWeight.Value = totalWeight;
        }

        /// <summary>
        /// Updates the scrap mix shown on the screen...
        /// </summary>
        void UpdateView()
        {
            // Called at the end of BindData, so the mix shows before any slot changes.
            UpdateScrapMix(_scrapsModel);
        }

        /// <summary>
        /// Charts a loaded result. It stores the span and table for later reloads, highlights the
        /// requesting button, refills the shared series and re-adds each checked curve.
        /// </summary>
        void UpdateEstimationCharts(DateTime from, DateTime to, Table data, object sender)
        {
            // The span is stored before the data check, so even an empty result changes what later
            // reloads request.
            _from = from;
            _to = to;
            // Stored even when null.
            _data = data;

            // A null sender leaves the button highlight unchanged. A non-null sender is expected
            // to be one of the five time span buttons.
            if (null != sender)
            {
                CustomButton btnTimeSpan = sender as CustomButton;

                // All five span buttons are reset first, so exactly one of them shows Dark
                // afterwards.
                CustomButton[] allTimeSpan = new CustomButton[] { btnToday, btnWTD, btnMTD, btnYTD, btnCustom };

                foreach (CustomButton btn in allTimeSpan)
                {
                    // Light is the unselected style that the designer gives every span button
                    // except btnToday.
                    btn.VisualStyle = ButtonStyle.Light;
                }
                btnTimeSpan.VisualStyle = ButtonStyle.Dark;
                _btnTimeSpanSelected = btnTimeSpan; // Stores last pressed button...
            }

            // Stays 0 for a null or empty table, and that is the count printed in the label.
            int count = 0;
            // With no rows, the series, curves and average keep their previous values. Only the
            // label below reports a count of 0.
            if (null != data && data.Count > 0)
            {
                // Series are cleared only when new rows arrived, so a failed or empty load never
                // blanks the charts.
                _series.ResetSeries();
                // Feeds the average only. The estimates and the other quantities are not summed.
                double sumPPMSample = 0;
                // Also the divisor for the average below.
                count = data.Count;
                foreach (DataLine dl in data)
                {
                    // Values are parsed with the invariant culture, so a comma locale on this
                    // screen does not misread the server's decimal points.
                    double x = Convert.ToDouble(dl["SampleCount"], CultureInfo.InvariantCulture);
                    double ppm = Convert.ToDouble(dl["PPMSample"], CultureInfo.InvariantCulture);
                    double ppmE = Convert.ToDouble(dl["PPMEstim"], CultureInfo.InvariantCulture);

                    double t = Convert.ToDouble(dl["TempSample"], CultureInfo.InvariantCulture);
                    double tE = Convert.ToDouble(dl["TempEstim"], CultureInfo.InvariantCulture);

                    double c = Convert.ToDouble(dl["CarbSample"], CultureInfo.InvariantCulture);
                    double cE = Convert.ToDouble(dl["CarbEstim"], CultureInfo.InvariantCulture);

                    // All seven series get one value per row, so they stay the same length and
                    // pair up index by index.
                    _series["Sample"].Add(x);
                    _series["PPMSample"].Add(ppm);
                    _series["PPMEstim"].Add(ppmE);

                    _series["TempSample"].Add(t);
                    _series["TempEstim"].Add(tE);

                    _series["CarbSample"].Add(c);
                    _series["CarbEstim"].Add(cE);

                    // Only the measured PPM goes into the sum.
                    sumPPMSample += ppm;
                }

                // Plain mean of the measured PPM. Example: samples of 400, 500 and 600 give 500.
                // count is at least 1 here.
                dplyAvgPPM.Value = sumPPMSample / count;  // AVG(PPMSample)...

                // Each checked curve is removed before it is added again, so reloading never
                // stacks duplicate curves on a graph.
                if (ckbPPMEstim1.Checked)
                {
                    // RemoveCurve uses the pencil's Path, so the key matches the curve that
                    // AddCurve creates from the same pencil.
                    graphPPM.RemoveCurve(_psetPPMEstim1.Id, Pencils.PPMEstim1.Path);
                    graphPPM.AddCurve(Messages.PPMEstim, _psetPPMEstim1.Id, Pencils.PPMEstim1);
                }
                if (ckbPPMReal.Checked)
                {
                    graphPPM.RemoveCurve(_psetPPMEstim1.Id, Pencils.PPMSample.Path);
                    // Same remove-then-add step for the green measured line.
                    graphPPM.AddCurve(Messages.PPMReal, _psetPPMEstim1.Id, Pencils.PPMSample);
                }
                if (ckbPPMEstim2.Checked)
                {
                    graphPPMFit.RemoveCurve(_psetPPMEstim2.Id, Pencils.PPMEstim2.Path);
                    // Scatter on the fit chart, re-added on the second PPM axis.
                    graphPPMFit.AddCurve(Messages.PPMEstim, _psetPPMEstim2.Id, Pencils.PPMEstim2);
                }
                if (ckbPPMEstimFit.Checked)
                {
                    // Linear fit of the estimate on the measurement. The old fit series are
                    // dropped and replaced, and the fit Y is paired with its sorted X values so
                    // the line draws from left to right.
                    CurveFit curvefit = new CurveFit(_series["PPMSample"].Items, _series["PPMEstim"].Items, FitType.Linear);
                    // Removing the old series by name before adding keeps one copy of each fit
                    // series on the graph.
                    graphPPMFit.RemoveSerie("PPMEstimFitY");
                    graphPPMFit.RemoveSerie("PPMEstimFitX");
                    // GetCurveFit returns the fitted Y values, which pair index by index with
                    // SortedXValues on the next line.
                    graphPPMFit.AddSerie(new Serie("PPMEstimFitY", curvefit.GetCurveFit()));
                    graphPPMFit.AddSerie(new Serie("PPMEstimFitX", curvefit.SortedXValues));
                    graphPPMFit.RemoveCurve(_psetPPMEstim2.Id, Pencils.PPMEstimFit.Path);
                    // Re-adds the red fit line with its own X series.
                    graphPPMFit.AddCurve(Messages.PPMEstim + " Fitting", "PPMEstimFitX", _psetPPMEstim2.Id, Pencils.PPMEstimFit);
                }


                if (ckbTempEstim1.Checked)
                {
                    graphTemp.RemoveCurve(_psetTempEstim1.Id, Pencils.TempEstim1.Path);
                    // Re-adds the blue temperature estimate line for the new data.
                    graphTemp.AddCurve(Messages.TempEstim, _psetTempEstim1.Id, Pencils.TempEstim1);
                }
                if (ckbTempReal.Checked)
                {
                    graphTemp.RemoveCurve(_psetTempEstim1.Id, Pencils.TempSample.Path);
                    // Re-adds the green measured temperature line.
                    graphTemp.AddCurve(Messages.TempReal, _psetTempEstim1.Id, Pencils.TempSample);
                }
                if (ckbTempEstim2.Checked)
                {
                    graphTempFit.RemoveCurve(_psetTempEstim2.Id, Pencils.TempEstim2.Path);
                    // Re-adds the temperature scatter on the fit chart.
                    graphTempFit.AddCurve(Messages.TempEstim, _psetTempEstim2.Id, Pencils.TempEstim2);
                }
                if (ckbTempEstimFit.Checked)
                {
                    // Linear fit of estimated temperature on measured temperature, over the whole
                    // load.
                    CurveFit curvefit = new CurveFit(_series["TempSample"].Items, _series["TempEstim"].Items, FitType.Linear);
                    graphTempFit.RemoveSerie("TempEstimFitY");
                    graphTempFit.RemoveSerie("TempEstimFitX");
                    // Fitted temperature values, paired with the sorted X series added next.
                    graphTempFit.AddSerie(new Serie("TempEstimFitY", curvefit.GetCurveFit()));
                    graphTempFit.AddSerie(new Serie("TempEstimFitX", curvefit.SortedXValues));
                    graphTempFit.RemoveCurve(_psetTempEstim2.Id, Pencils.TempEstimFit.Path);
                    // Red fit line on the second temperature axis.
                    graphTempFit.AddCurve(Messages.TempEstim + " Fitting", "TempEstimFitX", _psetTempEstim2.Id, Pencils.TempEstimFit);
                }


                if (ckbCarbEstim1.Checked)
                {
                    graphCarb.RemoveCurve(_psetCarbEstim1.Id, Pencils.CarbEstim1.Path);
                    // Re-adds the blue carbon estimate line.
                    graphCarb.AddCurve(Messages.CarbEstim, _psetCarbEstim1.Id, Pencils.CarbEstim1);
                }
                if (ckbCarbReal.Checked)
                {
                    graphCarb.RemoveCurve(_psetCarbEstim1.Id, Pencils.CarbSample.Path);
                    // Re-adds the green measured carbon line.
                    graphCarb.AddCurve(Messages.CarbReal, _psetCarbEstim1.Id, Pencils.CarbSample);
                }
                if (ckbCarbEstim2.Checked)
                {
                    graphCarbFit.RemoveCurve(_psetCarbEstim2.Id, Pencils.CarbEstim2.Path);
                    // Re-adds the carbon scatter on its fit chart.
                    graphCarbFit.AddCurve(Messages.CarbEstim, _psetCarbEstim2.Id, Pencils.CarbEstim2);
                }
                if (ckbCarbEstimFit.Checked)
                {
                    // Linear fit of estimated carbon on measured carbon.
                    CurveFit curvefit = new CurveFit(_series["CarbSample"].Items, _series["CarbEstim"].Items, FitType.Linear);
                    graphCarbFit.RemoveSerie("CarbEstimFitY");
                    graphCarbFit.RemoveSerie("CarbEstimFitX");
                    // Fitted carbon values, drawn against the sorted X series added next.
                    graphCarbFit.AddSerie(new Serie("CarbEstimFitY", curvefit.GetCurveFit()));
                    graphCarbFit.AddSerie(new Serie("CarbEstimFitX", curvefit.SortedXValues));
                    graphCarbFit.RemoveCurve(_psetCarbEstim2.Id, Pencils.CarbEstimFit.Path);
                    // Red fit line for carbon on the second carbon axis.
                    graphCarbFit.AddCurve(Messages.CarbEstim + " Fitting", "CarbEstimFitX", _psetCarbEstim2.Id, Pencils.CarbEstimFit);
                }
            }

            // The long time pattern comes from the current culture. This is why the completion
            // handler resets the culture before this runs.
            string res = string.Format("{0} " + Properties.Resources.samplesfound +
                " " + Properties.Resources.between + " {1:MMM dd, yyyy " +
                CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern + "} " +
                Properties.Resources.and +
                " {2:MMM dd, yyyy " +
                CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern + "} ",
                count,
                _from,
                _to);

            // Written on every call, including empty results, where it shows a count of 0 with the
            // stored span.
            lblResultInfo.Text = res;

            // All six graphs are redrawn at the end, including the ones whose tab is not visible.
            graphPPM.UpdateView();
            // Same for the PPM fit chart.
            graphPPMFit.UpdateView();
            graphTemp.UpdateView();
            graphTempFit.UpdateView();
            graphCarb.UpdateView();
            graphCarbFit.UpdateView();
        }

        /// <summary>
        /// Starts a background load unless one is already running. A click made while busy is
        /// dropped, not queued.
        /// </summary>
        void RequestEstimationSamples(DateTime from, DateTime to, CarbEstimSampleFilter opt, object tag)
        {
            // IsBusy is checked on the calling thread. If a load is running, the request is
            // dropped and the overlay stays as it is.
            if (!_estimationWorker.IsBusy)
            {                
                lock (_estimationWorker)
                {
                    // Shown before RunWorkerAsync, so the overlay covers the charts for the whole
                    // query.
                    _wsc.Show();                    
                    // Dates are converted to universal time before the query. The stored span
                    // shown to the user comes back from the request as these converted values.
                    CarbonEstimRequestArgument req = new CarbonEstimRequestArgument(
                        Util.ToUniversalTime(from), Util.ToUniversalTime(to), opt);
                    // The tag passes through the worker untouched and comes back to the completion
                    // handler.
                    req.Tag = tag;
                    // RunWorkerAsync throws while the worker is busy, and the IsBusy check above
                    // avoids that for calls on this thread.
                    _estimationWorker.RunWorkerAsync(req);
                }
            }
        }

        #endregion

        #region UI.IView

        /// <summary>
        /// Besides the base unit tags, sets the fuels panel title to the symbol of the "Total O2
        /// Req" unit. The raw unit tag is used when the unit manager does not know it. Any failure
        /// leaves the title unchanged.
        /// </summary>
        public override void UpdateUOMTags(Control ctrl)
        {
            // The base call runs first. Its tags are kept, and only the fuels title is added here.
            base.UpdateUOMTags(ctrl);

            try
            {
                // A reference comparison with the panel field. Any other control passes through
                // with only the base behaviour.
                if (ctrl == pnlFuels)
                {
                    // The indexer lookup can throw for an unknown name. The empty catch below
                    // absorbs that.
                    string tag = ScreenManager.Instance.VarsManager["Total O2 Req"].Units;
                    if (ScreenManager.Instance.UOMManager.Exist(tag))
                    {
                        tag = ScreenManager.Instance.UOMManager.GetUnit(tag).Symbol;
                    }
                    // FuelO2DemandTitle is a format string whose {0} receives the unit text.
                    pnlFuels.Title = string.Format(Messages.FuelO2DemandTitle, tag);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Binds all controls on the screen with their data sources...
        /// </summary>
        public void BindData()
        {
            // Subscribes only the direct child controls. Nested displays are left to the model
            // manager's subscribe call.
            foreach (Control c in Controls)
            {
                // Each top-level panel is passed as one control.
                ModelManager.Instance.Subscribe(c);
            }
            // Replaces the composite that scrap labels are read from.
            _scrapsModel = (Composite)ModelManager.Instance.GetValue("ScrapsModel");

            #region Init scrap row accumulators
            // Create accumulators...
            if (_dhScraps.Count <= 0)
            {
                // The holders are created only once. A second BindData call without Unload does
                // not double-subscribe them.
                for (int i = 1; i <= 40; i++)
                {
                    // Holders are not added to any control collection. They only relay model
                    // changes.
                    DataHolder dhScrap = new DataHolder();
                    // The path matches the key UpdateScrapMix reads for the same slot.
                    dhScrap.DataSourcePath = "Scraps.Scrap" + i.ToString();
                    // Every holder shares one handler, so a change in any slot rebuilds the whole
                    // mix.
                    dhScrap.ValueChanged += new EventHandler(dhScrap_ValueChanged);
                    _dhScraps.Add(dhScrap);

                    // Subscribed one by one, because they are not child controls and the loop over
                    // Controls above does not reach them.
                    ModelManager.Instance.Subscribe(dhScrap);
                }
            }
            
            #endregion

            // Fills the scrap mix right away instead of waiting for the first value change.
            UpdateView();
        }

        /// <summary>
        /// Backing flag for Active. It is only changed through the setter.
        /// </summary>
        private bool _active;
        /// <summary>
        /// Shows or hides the screen; activating it resets the idle time stamp...
        /// </summary>
        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                _active = value;
                // Visibility follows the flag directly. Hiding neither unsubscribes nor stops a
                // running load.
                Visible = value;
                if (_active)
                {
                    // Only activation stamps the time. Deactivating leaves the stamp, so IdleTime
                    // keeps counting from the last activation.
                    _activeStamp = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Initialised at construction, so IdleTime has a value before the first activation.
        /// </summary>
        private DateTime _activeStamp = DateTime.Now;
        /// <summary>
        /// Time since the screen was last activated, or since construction if it never was.
        /// </summary>
        public TimeSpan IdleTime
        {
            get
            {
                // Both ends use local time, matching how the stamp is taken.
                return DateTime.Now.Subtract(_activeStamp);
            }
        }

        /// <summary>
        /// Unsubscribes the screen, its components and every scrap holder, then empties the holder
        /// list so a later BindData creates them again.
        /// </summary>
        public void Unload()
        {
            // Releases the subscriptions taken in BindData for the screen's controls.
            ModelManager.Instance.Unsubscribe(this);
            // The designer container is unsubscribed as well.
            ModelManager.Instance.Unsubscribe(components);
            foreach (DataHolder dh in _dhScraps)
            {
                // Each holder is unsubscribed before the list is emptied.
                ModelManager.Instance.Unsubscribe(dh);
            }
            // The scrap rows dictionary is kept, so a later BindData reuses the existing rows.
            _dhScraps.Clear();
        }

        #endregion

        /// <summary>
        /// Disposes the designer container, which owns the tooltip, before the base control
        /// teardown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Nested types

        /// <summary>
        /// Carries one query from the UI thread to the worker and back. It holds the UTC span, the
        /// filter, the button tag and the table the worker fills.
        /// </summary>
        private sealed class CarbonEstimRequestArgument
        {
            /// <summary>
            /// _from and _to are set only by the constructor, so the span cannot change once the
            /// request starts.
            /// </summary>
            private DateTime _from;
            private DateTime _to;
            private CarbEstimSampleFilter _opt;
            /// <summary>
            /// Written by the worker thread and read by the completion handler after the worker has
            /// ended.
            /// </summary>
            private Table _result;
            /// <summary>
            /// Opaque to the worker. It holds whatever RequestEstimationSamples was given as the
            /// tag.
            /// </summary>
            private object _tag;

            /// <summary>
            /// RequestEstimationSamples converts both dates to universal time before calling this.
            /// </summary>
            public CarbonEstimRequestArgument(DateTime utcFrom, DateTime utcTo, CarbEstimSampleFilter opt)
            {
                _from = utcFrom;
                _to = utcTo;
                _opt = opt;
            }

            public DateTime From
            {
                get { return _from; }
            }

            public DateTime To
            {
                get { return _to; }
            }

            /// <summary>
            /// Stays null until DoWork assigns the client's table. A null value here is shown as no
            /// samples found.
            /// </summary>
            public Table Result
            {
                get { return _result; }
                set { _result = value; }
            }

            /// <summary>
            /// Passed to the client call as the last argument.
            /// </summary>
            public CarbEstimSampleFilter Opt
            {
                get { return _opt; }
                set { _opt = value; }
            }

            /// <summary>
            /// Read back in the completion handler as the button to highlight.
            /// </summary>
            public object Tag
            {
                get { return _tag; }
                set { _tag = value; }
            }
        }

        /// <summary>
        /// Curve styles. Each getter builds a new Pencil. The path passed in must match a series
        /// name in the shared collection or a fit series name.
        /// </summary>
        private sealed class Pencils
        {
            /// <summary>
            /// Blue line on the PPM index chart, the same colour as ckbPPMEstim1's text in the
            /// designer.
            /// </summary>
            public static Pencil PPMEstim1
            {
                get { return Pencil.CreateLineTrend("PPMEstim", Color.MediumBlue); }
            }

            /// <summary>
            /// Green, matching the ForeColor of ckbPPMReal.
            /// </summary>
            public static Pencil PPMSample
            {
                get { return Pencil.CreateLineTrend("PPMSample", Color.Green); }
            }

            /// <summary>
            /// Scatter style for the fit charts: blue diamonds of estimate against measurement. The
            /// red line over them is the linear fit.
            /// </summary>
            public static Pencil PPMEstim2
            {
                get { return Pencil.CreateSymbolScater("PPMEstim", Color.MediumBlue, SymbolType.Diamond); }
            }

            /// <summary>
            /// Red line over the fit series, matching ckbPPMEstimFit's text colour.
            /// </summary>
            public static Pencil PPMEstimFit
            {
                get { return Pencil.CreateLineTrend("PPMEstimFitY", Color.Red); }
            }

            /// <summary>
            /// Blue temperature estimate line on the index chart.
            /// </summary>
            public static Pencil TempEstim1
            {
                get { return Pencil.CreateLineTrend("TempEstim", Color.MediumBlue); }
            }

            /// <summary>
            /// Green measured temperature line.
            /// </summary>
            public static Pencil TempSample
            {
                get { return Pencil.CreateLineTrend("TempSample", Color.Green); }
            }

            /// <summary>
            /// Blue diamond scatter on the temperature fit chart.
            /// </summary>
            public static Pencil TempEstim2
            {
                get { return Pencil.CreateSymbolScater("TempEstim", Color.MediumBlue, SymbolType.Diamond); }
            }

            /// <summary>
            /// Red fitted line, drawn from the "TempEstimFitY" series.
            /// </summary>
            public static Pencil TempEstimFit
            {
                get { return Pencil.CreateLineTrend("TempEstimFitY", Color.Red); }
            }

            /// <summary>
            /// Blue carbon estimate line on the index chart.
            /// </summary>
            public static Pencil CarbEstim1
            {
                get { return Pencil.CreateLineTrend("CarbEstim", Color.MediumBlue); }
            }

            /// <summary>
            /// Green measured carbon line.
            /// </summary>
            public static Pencil CarbSample
            {
                get { return Pencil.CreateLineTrend("CarbSample", Color.Green); }
            }

            /// <summary>
            /// Blue diamond scatter on the carbon fit chart.
            /// </summary>
            public static Pencil CarbEstim2
            {
                get { return Pencil.CreateSymbolScater("CarbEstim", Color.MediumBlue, SymbolType.Diamond); }
            }

            /// <summary>
            /// Red fitted line, drawn from the "CarbEstimFitY" series.
            /// </summary>
            public static Pencil CarbEstimFit
            {
                get { return Pencil.CreateLineTrend("CarbEstimFitY", Color.Red); }
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Creates every control and applies culture-specific layout and text through
        /// ApplyResources. It also attaches the click and zoom handlers. All curve checkboxes start
        /// checked, so the first load draws every curve.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarbonEstimation));
            this.splitContainerPPM = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.graphPPM = new Burners.Widgets.CustomZedGraph.CustomZedGraph();
            this.pnlPPMOptions = new System.Windows.Forms.Panel();
            this.btnPPMEstimZoomOutAll = new Burners.Widgets.CustomButton();
            this.btnPPMEstimScale = new Burners.Widgets.CustomButton();
            this.ckbPPMReal = new Burners.Widgets.CustomCheckBox();
            this.ckbPPMEstim1 = new Burners.Widgets.CustomCheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.graphPPMFit = new Burners.Widgets.CustomZedGraph.CustomZedGraph();
            this.pnlPPMFitOptions = new System.Windows.Forms.Panel();
            this.btnPPMEstimFitZoomOutAll = new Burners.Widgets.CustomButton();
            this.btnPPMEstimFitScale = new Burners.Widgets.CustomButton();
            this.ckbPPMEstimFit = new Burners.Widgets.CustomCheckBox();
            this.ckbPPMEstim2 = new Burners.Widgets.CustomCheckBox();
            this.splitContainerTemp = new System.Windows.Forms.SplitContainer();
            this.panel1Temp = new System.Windows.Forms.Panel();
            this.graphTemp = new Burners.Widgets.CustomZedGraph.CustomZedGraph();
            this.pnlTempOptions = new System.Windows.Forms.Panel();
            this.btnTempEstimZoomOutAll = new Burners.Widgets.CustomButton();
            this.btnTempEstimScale = new Burners.Widgets.CustomButton();
            this.ckbTempReal = new Burners.Widgets.CustomCheckBox();
            this.ckbTempEstim1 = new Burners.Widgets.CustomCheckBox();
            this.panel2Temp = new System.Windows.Forms.Panel();
            this.graphTempFit = new Burners.Widgets.CustomZedGraph.CustomZedGraph();
            this.pnlTempFitOptions = new System.Windows.Forms.Panel();
            this.btnTempEstimFitZoomOutAll = new Burners.Widgets.CustomButton();
            this.btnTempEstimFitScale = new Burners.Widgets.CustomButton();
            this.ckbTempEstimFit = new Burners.Widgets.CustomCheckBox();
            this.ckbTempEstim2 = new Burners.Widgets.CustomCheckBox();
            this.splitContainerCarb = new System.Windows.Forms.SplitContainer();
            this.panel1Carb = new System.Windows.Forms.Panel();
            this.graphCarb = new Burners.Widgets.CustomZedGraph.CustomZedGraph();
            this.pnlCarbOptions = new System.Windows.Forms.Panel();
            this.btnCarbEstimZoomOutAll = new Burners.Widgets.CustomButton();
            this.btnCarbEstimScale = new Burners.Widgets.CustomButton();
            this.ckbCarbReal = new Burners.Widgets.CustomCheckBox();
            this.ckbCarbEstim1 = new Burners.Widgets.CustomCheckBox();
            this.panel2Carb = new System.Windows.Forms.Panel();
            this.graphCarbFit = new Burners.Widgets.CustomZedGraph.CustomZedGraph();
            this.pnlCarbFitOptions = new System.Windows.Forms.Panel();
            this.btnCarbEstimFitZoomOutAll = new Burners.Widgets.CustomButton();
            this.btnCarbEstimFitScale = new Burners.Widgets.CustomButton();
            this.ckbCarbEstimFit = new Burners.Widgets.CustomCheckBox();
            this.ckbCarbEstim2 = new Burners.Widgets.CustomCheckBox();
            this.pnlComposition = new Burners.Widgets.CustomGroupBox();
            this.lbllblCWgtUnits = new Burners.Widgets.CustomLabel();
            this.dplyCWgt = new Burners.Widgets.Data.NumericDisplay();
            this.lblCWgt = new Burners.Widgets.CustomLabel();
            this.lblMnWgtUnits = new Burners.Widgets.CustomLabel();
            this.dplyMnWgt = new Burners.Widgets.Data.NumericDisplay();
            this.lblMnWgt = new Burners.Widgets.CustomLabel();
            this.lblSiWgtUnits = new Burners.Widgets.CustomLabel();
            this.dplySiWgt = new Burners.Widgets.Data.NumericDisplay();
            this.lblSiWgt = new Burners.Widgets.CustomLabel();
            this.lblDensityUnits = new Burners.Widgets.CustomLabel();
            this.dplyDensity = new Burners.Widgets.Data.NumericDisplay();
            this.lblDensity = new Burners.Widgets.CustomLabel();
            this.lblCUnits = new Burners.Widgets.CustomLabel();
            this.dplyC = new Burners.Widgets.Data.NumericDisplay();
            this.lblC = new Burners.Widgets.CustomLabel();
            this.lblMnUnits = new Burners.Widgets.CustomLabel();
            this.dplyMn = new Burners.Widgets.Data.NumericDisplay();
            this.lblMn = new Burners.Widgets.CustomLabel();
            this.lblSiUnits = new Burners.Widgets.CustomLabel();
            this.dplySi = new Burners.Widgets.Data.NumericDisplay();
            this.lblSi = new Burners.Widgets.CustomLabel();
            this.pnlScrapMix = new Burners.Widgets.CustomGroupBox();
            this.dplySample = new Burners.Widgets.Data.NumericDisplay();
            this.lblPct = new Burners.Widgets.CustomLabel();
            this.lblWeight = new Burners.Widgets.CustomLabel();
            this.lblType = new Burners.Widgets.CustomLabel();
            this.lblTotalWeightUnits = new Burners.Widgets.CustomLabel();
            this.dplyTotalWeight = new Burners.Widgets.Data.NumericDisplay();
            this.lblTotalWeight = new Burners.Widgets.CustomLabel();
            this.pnlScraps = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFuels = new Burners.Widgets.CustomGroupBox();
            this.dplyTotalFuels = new Burners.Widgets.Data.NumericDisplay();
            this.lblTotalFuels = new Burners.Widgets.CustomLabel();
            this.dplyCH4Injected = new Burners.Widgets.Data.NumericDisplay();
            this.lblCH4Injected = new Burners.Widgets.CustomLabel();
            this.dplyCInjected = new Burners.Widgets.Data.NumericDisplay();
            this.lblCInjected = new Burners.Widgets.CustomLabel();
            this.dplyTopFeedC = new Burners.Widgets.Data.NumericDisplay();
            this.lblTopFeedC = new Burners.Widgets.CustomLabel();
            this.dplyChargeC = new Burners.Widgets.Data.NumericDisplay();
            this.lblChargeC = new Burners.Widgets.CustomLabel();
            this.dplyScrapC = new Burners.Widgets.Data.NumericDisplay();
            this.lblScrapC = new Burners.Widgets.CustomLabel();
            this.dplyScrapMn = new Burners.Widgets.Data.NumericDisplay();
            this.lblScrapMn = new Burners.Widgets.CustomLabel();
            this.dplyScrapSi = new Burners.Widgets.Data.NumericDisplay();
            this.lblScrapSi = new Burners.Widgets.CustomLabel();
            this.pnlFreeO2 = new Burners.Widgets.CustomGroupBox();
            this.lblFreeO2TonUnits = new Burners.Widgets.CustomLabel();
            this.dplyFreeO2Ton = new Burners.Widgets.Data.NumericDisplay();
            this.lblFreeO2Ton = new Burners.Widgets.CustomLabel();
            this.lblTotalO2ReqUnits = new Burners.Widgets.CustomLabel();
            this.dplyTotalO2Req = new Burners.Widgets.Data.NumericDisplay();
            this.lblTotalO2Req = new Burners.Widgets.CustomLabel();
            this.lblTotalO2InjectedUnits = new Burners.Widgets.CustomLabel();
            this.dplyTotalO2Injected = new Burners.Widgets.Data.NumericDisplay();
            this.lblTotalO2Injected = new Burners.Widgets.CustomLabel();
            this.pnlLastSample = new Burners.Widgets.CustomGroupBox();
            this.customLabel17 = new Burners.Widgets.CustomLabel();
            this.customLabel15 = new Burners.Widgets.CustomLabel();
            this.dplyEstimC = new Burners.Widgets.Data.NumericDisplay();
            this.dplyEstimPPM = new Burners.Widgets.Data.NumericDisplay();
            this.dplyEstimTemperature = new Burners.Widgets.Data.NumericDisplay();
            this.dplyLastC = new Burners.Widgets.Data.NumericDisplay();
            this.lblLastC = new Burners.Widgets.CustomLabel();
            this.dplyLastPPM = new Burners.Widgets.Data.NumericDisplay();
            this.lblPPM = new Burners.Widgets.CustomLabel();
            this.dplyLastTemperature = new Burners.Widgets.Data.NumericDisplay();
            this.lblTemperature = new Burners.Widgets.CustomLabel();
            this.pnlEstimation = new Burners.Widgets.CustomGroupBox();
            this.pnlEstimationcharts = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPagePPM = new System.Windows.Forms.TabPage();
            this.tabPageTemp = new System.Windows.Forms.TabPage();
            this.tabPageCarbon = new System.Windows.Forms.TabPage();
            this.pnlEstimationOptions = new System.Windows.Forms.Panel();
            this.lblResultInfo = new Burners.Widgets.CustomLabel();
            this.dplyAvgPPM = new Burners.Widgets.Data.NumericDisplay();
            this.lblAvgPPM = new Burners.Widgets.CustomLabel();
            this.dplyAimPPM = new Burners.Widgets.Data.NumericDisplay();
            this.lblAimPPM = new Burners.Widgets.CustomLabel();
            this.gprFilteredBy = new System.Windows.Forms.GroupBox();
            this.lblSamples = new Burners.Widgets.CustomLabel();
            this.cmbOpts = new Burners.Widgets.CustomComboBox();
            this.btnCustom = new Burners.Widgets.CustomButton();
            this.btnNumOfSamples = new Burners.Widgets.Data.NumericInput();
            this.lblNumOfSamples = new Burners.Widgets.CustomLabel();
            this.btnYTD = new Burners.Widgets.CustomButton();
            this.btnMTD = new Burners.Widgets.CustomButton();
            this.btnWTD = new Burners.Widgets.CustomButton();
            this.btnToday = new Burners.Widgets.CustomButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPPM)).BeginInit();
            this.splitContainerPPM.Panel1.SuspendLayout();
            this.splitContainerPPM.Panel2.SuspendLayout();
            this.splitContainerPPM.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlPPMOptions.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlPPMFitOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTemp)).BeginInit();
            this.splitContainerTemp.Panel1.SuspendLayout();
            this.splitContainerTemp.Panel2.SuspendLayout();
            this.splitContainerTemp.SuspendLayout();
            this.panel1Temp.SuspendLayout();
            this.pnlTempOptions.SuspendLayout();
            this.panel2Temp.SuspendLayout();
            this.pnlTempFitOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCarb)).BeginInit();
            this.splitContainerCarb.Panel1.SuspendLayout();
            this.splitContainerCarb.Panel2.SuspendLayout();
            this.splitContainerCarb.SuspendLayout();
            this.panel1Carb.SuspendLayout();
            this.pnlCarbOptions.SuspendLayout();
            this.panel2Carb.SuspendLayout();
            this.pnlCarbFitOptions.SuspendLayout();
            this.pnlComposition.SuspendLayout();
            this.pnlScrapMix.SuspendLayout();
            this.pnlFuels.SuspendLayout();
            this.pnlFreeO2.SuspendLayout();
            this.pnlLastSample.SuspendLayout();
            this.pnlEstimation.SuspendLayout();
            this.pnlEstimationcharts.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPagePPM.SuspendLayout();
            this.tabPageTemp.SuspendLayout();
            this.tabPageCarbon.SuspendLayout();
            this.pnlEstimationOptions.SuspendLayout();
            this.gprFilteredBy.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerPPM
            // 
            resources.ApplyResources(this.splitContainerPPM, "splitContainerPPM");
            this.splitContainerPPM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerPPM.Name = "splitContainerPPM";
            // 
            // splitContainerPPM.Panel1
            // 
            resources.ApplyResources(this.splitContainerPPM.Panel1, "splitContainerPPM.Panel1");
            this.splitContainerPPM.Panel1.Controls.Add(this.panel1);
            this.splitContainerPPM.Panel1.Controls.Add(this.pnlPPMOptions);
            this.toolTip.SetToolTip(this.splitContainerPPM.Panel1, resources.GetString("splitContainerPPM.Panel1.ToolTip"));
            // 
            // splitContainerPPM.Panel2
            // 
            resources.ApplyResources(this.splitContainerPPM.Panel2, "splitContainerPPM.Panel2");
            this.splitContainerPPM.Panel2.Controls.Add(this.panel2);
            this.splitContainerPPM.Panel2.Controls.Add(this.pnlPPMFitOptions);
            this.toolTip.SetToolTip(this.splitContainerPPM.Panel2, resources.GetString("splitContainerPPM.Panel2.ToolTip"));
            this.toolTip.SetToolTip(this.splitContainerPPM, resources.GetString("splitContainerPPM.ToolTip"));
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.graphPPM);
            this.panel1.Name = "panel1";
            this.toolTip.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // graphPPM
            // 
            resources.ApplyResources(this.graphPPM, "graphPPM");
            this.graphPPM.AllowUpdateInstancesView = false;
            this.graphPPM.GridlinesColor = System.Drawing.Color.Silver;
            this.graphPPM.IsEnableWheelZoom = true;
            this.graphPPM.IsEnableZoom = true;
            this.graphPPM.Name = "graphPPM";
            this.graphPPM.ShowTitle = false;
            this.toolTip.SetToolTip(this.graphPPM, resources.GetString("graphPPM.ToolTip"));
            this.graphPPM.VarsManager = null;
            this.graphPPM.XAxisPath = "Timestamp";
            this.graphPPM.XAxisTitle = "Samples";
            this.graphPPM.XAxisType = ZedGraph.AxisType.Ordinal;
            this.graphPPM.XAxixLabels = null;
            this.graphPPM.XTickValuesFormat = "f1";
            this.graphPPM.Y2AxisVisible = false;
            this.graphPPM.ZAxisPath = null;
            this.graphPPM.ZoomStackChanged += new System.EventHandler(this.graphPPM_ZoomStackChanged);
            // 
            // pnlPPMOptions
            // 
            resources.ApplyResources(this.pnlPPMOptions, "pnlPPMOptions");
            this.pnlPPMOptions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlPPMOptions.Controls.Add(this.btnPPMEstimZoomOutAll);
            this.pnlPPMOptions.Controls.Add(this.btnPPMEstimScale);
            this.pnlPPMOptions.Controls.Add(this.ckbPPMReal);
            this.pnlPPMOptions.Controls.Add(this.ckbPPMEstim1);
            this.pnlPPMOptions.Name = "pnlPPMOptions";
            this.toolTip.SetToolTip(this.pnlPPMOptions, resources.GetString("pnlPPMOptions.ToolTip"));
            // 
            // btnPPMEstimZoomOutAll
            // 
            resources.ApplyResources(this.btnPPMEstimZoomOutAll, "btnPPMEstimZoomOutAll");
            this.btnPPMEstimZoomOutAll.ButtonType = Burners.Widgets.ButtonType.ZoomOutAll;
            this.btnPPMEstimZoomOutAll.Name = "btnPPMEstimZoomOutAll";
            this.toolTip.SetToolTip(this.btnPPMEstimZoomOutAll, resources.GetString("btnPPMEstimZoomOutAll.ToolTip"));
            this.btnPPMEstimZoomOutAll.VisualStyle = Burners.Widgets.ButtonStyle.Classic;
            this.btnPPMEstimZoomOutAll.Click += new System.EventHandler(this.btnPPMEstimZoomOutAll_Click);
            // 
            // btnPPMEstimScale
            // 
            resources.ApplyResources(this.btnPPMEstimScale, "btnPPMEstimScale");
            this.btnPPMEstimScale.ButtonType = Burners.Widgets.ButtonType.Scale;
            this.btnPPMEstimScale.Name = "btnPPMEstimScale";
            this.btnPPMEstimScale.Tag = "";
            this.toolTip.SetToolTip(this.btnPPMEstimScale, resources.GetString("btnPPMEstimScale.ToolTip"));
            this.btnPPMEstimScale.VisualStyle = Burners.Widgets.ButtonStyle.Classic;
            this.btnPPMEstimScale.Click += new System.EventHandler(this.btnPPMEstimScale_Click);
            // 
            // ckbPPMReal
            // 
            resources.ApplyResources(this.ckbPPMReal, "ckbPPMReal");
            this.ckbPPMReal.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbPPMReal.Checked = true;
            this.ckbPPMReal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbPPMReal.Font2 = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbPPMReal.ForeColor = System.Drawing.Color.Green;
            this.ckbPPMReal.Name = "ckbPPMReal";
            this.toolTip.SetToolTip(this.ckbPPMReal, resources.GetString("ckbPPMReal.ToolTip"));
            this.ckbPPMReal.UseVisualStyleBackColor = true;
            this.ckbPPMReal.Click += new System.EventHandler(this.ckbPPMReal_Click);
            // 
            // ckbPPMEstim1
            // 
            resources.ApplyResources(this.ckbPPMEstim1, "ckbPPMEstim1");
            this.ckbPPMEstim1.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbPPMEstim1.Checked = true;
            this.ckbPPMEstim1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbPPMEstim1.Font2 = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbPPMEstim1.ForeColor = System.Drawing.Color.MediumBlue;
            this.ckbPPMEstim1.Name = "ckbPPMEstim1";
            this.toolTip.SetToolTip(this.ckbPPMEstim1, resources.GetString("ckbPPMEstim1.ToolTip"));
            this.ckbPPMEstim1.UseVisualStyleBackColor = true;
            this.ckbPPMEstim1.Click += new System.EventHandler(this.ckbPPMEstim1_Click);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.graphPPMFit);
            this.panel2.Name = "panel2";
            this.toolTip.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
            // 
            // graphPPMFit
            // 
            resources.ApplyResources(this.graphPPMFit, "graphPPMFit");
            this.graphPPMFit.AllowUpdateInstancesView = false;
            this.graphPPMFit.GridlinesColor = System.Drawing.Color.Silver;
            this.graphPPMFit.IsEnableWheelZoom = true;
            this.graphPPMFit.IsEnableZoom = true;
            this.graphPPMFit.Name = "graphPPMFit";
            this.graphPPMFit.ShowTitle = false;
            this.toolTip.SetToolTip(this.graphPPMFit, resources.GetString("graphPPMFit.ToolTip"));
            this.graphPPMFit.VarsManager = null;
            this.graphPPMFit.XAxisPath = "Timestamp";
            this.graphPPMFit.XAxisTitle = "PPM Real";
            this.graphPPMFit.XAxisType = ZedGraph.AxisType.Linear;
            this.graphPPMFit.XAxixLabels = null;
            this.graphPPMFit.XTickValuesFormat = "f1";
            this.graphPPMFit.Y2AxisVisible = false;
            this.graphPPMFit.ZAxisPath = null;
            this.graphPPMFit.ZoomStackChanged += new System.EventHandler(this.graphPPMFit_ZoomStackChanged);
            // 
            // pnlPPMFitOptions
            // 
            resources.ApplyResources(this.pnlPPMFitOptions, "pnlPPMFitOptions");
            this.pnlPPMFitOptions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlPPMFitOptions.Controls.Add(this.btnPPMEstimFitZoomOutAll);
            this.pnlPPMFitOptions.Controls.Add(this.btnPPMEstimFitScale);
            this.pnlPPMFitOptions.Controls.Add(this.ckbPPMEstimFit);
            this.pnlPPMFitOptions.Controls.Add(this.ckbPPMEstim2);
            this.pnlPPMFitOptions.Name = "pnlPPMFitOptions";
            this.toolTip.SetToolTip(this.pnlPPMFitOptions, resources.GetString("pnlPPMFitOptions.ToolTip"));
            // 
            // btnPPMEstimFitZoomOutAll
            // 
            resources.ApplyResources(this.btnPPMEstimFitZoomOutAll, "btnPPMEstimFitZoomOutAll");
            this.btnPPMEstimFitZoomOutAll.ButtonType = Burners.Widgets.ButtonType.ZoomOutAll;
            this.btnPPMEstimFitZoomOutAll.Name = "btnPPMEstimFitZoomOutAll";
            this.toolTip.SetToolTip(this.btnPPMEstimFitZoomOutAll, resources.GetString("btnPPMEstimFitZoomOutAll.ToolTip"));
            this.btnPPMEstimFitZoomOutAll.VisualStyle = Burners.Widgets.ButtonStyle.Classic;
            this.btnPPMEstimFitZoomOutAll.Click += new System.EventHandler(this.btnPPMEstimFitZoomOutAll_Click);
            // 
            // btnPPMEstimFitScale
            // 
            resources.ApplyResources(this.btnPPMEstimFitScale, "btnPPMEstimFitScale");
            this.btnPPMEstimFitScale.ButtonType = Burners.Widgets.ButtonType.Scale;
            this.btnPPMEstimFitScale.Name = "btnPPMEstimFitScale";
            this.btnPPMEstimFitScale.Tag = "";
            this.toolTip.SetToolTip(this.btnPPMEstimFitScale, resources.GetString("btnPPMEstimFitScale.ToolTip"));
            this.btnPPMEstimFitScale.VisualStyle = Burners.Widgets.ButtonStyle.Classic;
            this.btnPPMEstimFitScale.Click += new System.EventHandler(this.btnPPMEstimFitScale_Click);
            // 
            // ckbPPMEstimFit
            // 
            resources.ApplyResources(this.ckbPPMEstimFit, "ckbPPMEstimFit");
            this.ckbPPMEstimFit.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbPPMEstimFit.Checked = true;
            this.ckbPPMEstimFit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbPPMEstimFit.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbPPMEstimFit.ForeColor = System.Drawing.Color.Red;
            this.ckbPPMEstimFit.Name = "ckbPPMEstimFit";
            this.toolTip.SetToolTip(this.ckbPPMEstimFit, resources.GetString("ckbPPMEstimFit.ToolTip"));
            this.ckbPPMEstimFit.UseVisualStyleBackColor = true;
            this.ckbPPMEstimFit.Click += new System.EventHandler(this.ckbPPMEstimFit_Click);
            // 
            // ckbPPMEstim2
            // 
            resources.ApplyResources(this.ckbPPMEstim2, "ckbPPMEstim2");
            this.ckbPPMEstim2.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbPPMEstim2.Checked = true;
            this.ckbPPMEstim2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbPPMEstim2.Font2 = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbPPMEstim2.ForeColor = System.Drawing.Color.MediumBlue;
            this.ckbPPMEstim2.Name = "ckbPPMEstim2";
            this.toolTip.SetToolTip(this.ckbPPMEstim2, resources.GetString("ckbPPMEstim2.ToolTip"));
            this.ckbPPMEstim2.UseVisualStyleBackColor = true;
            this.ckbPPMEstim2.Click += new System.EventHandler(this.ckbPPMEstim2_Click);
            // 
            // splitContainerTemp
            // 
            resources.ApplyResources(this.splitContainerTemp, "splitContainerTemp");
            this.splitContainerTemp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerTemp.Name = "splitContainerTemp";
            // 
            // splitContainerTemp.Panel1
            // 
            resources.ApplyResources(this.splitContainerTemp.Panel1, "splitContainerTemp.Panel1");
            this.splitContainerTemp.Panel1.Controls.Add(this.panel1Temp);
            this.splitContainerTemp.Panel1.Controls.Add(this.pnlTempOptions);
            this.toolTip.SetToolTip(this.splitContainerTemp.Panel1, resources.GetString("splitContainerTemp.Panel1.ToolTip"));
            // 
            // splitContainerTemp.Panel2
            // 
            resources.ApplyResources(this.splitContainerTemp.Panel2, "splitContainerTemp.Panel2");
            this.splitContainerTemp.Panel2.Controls.Add(this.panel2Temp);
            this.splitContainerTemp.Panel2.Controls.Add(this.pnlTempFitOptions);
            this.toolTip.SetToolTip(this.splitContainerTemp.Panel2, resources.GetString("splitContainerTemp.Panel2.ToolTip"));
            this.toolTip.SetToolTip(this.splitContainerTemp, resources.GetString("splitContainerTemp.ToolTip"));
            // 
            // panel1Temp
            // 
            resources.ApplyResources(this.panel1Temp, "panel1Temp");
            this.panel1Temp.Controls.Add(this.graphTemp);
            this.panel1Temp.Name = "panel1Temp";
            this.toolTip.SetToolTip(this.panel1Temp, resources.GetString("panel1Temp.ToolTip"));
            // 
            // graphTemp
            // 
            resources.ApplyResources(this.graphTemp, "graphTemp");
            this.graphTemp.AllowUpdateInstancesView = false;
            this.graphTemp.GridlinesColor = System.Drawing.Color.Silver;
            this.graphTemp.IsEnableWheelZoom = true;
            this.graphTemp.IsEnableZoom = true;
            this.graphTemp.Name = "graphTemp";
            this.graphTemp.ShowTitle = false;
            this.toolTip.SetToolTip(this.graphTemp, resources.GetString("graphTemp.ToolTip"));
            this.graphTemp.VarsManager = null;
            this.graphTemp.XAxisPath = "Timestamp";
            this.graphTemp.XAxisTitle = "Samples";
            this.graphTemp.XAxisType = ZedGraph.AxisType.Ordinal;
            this.graphTemp.XAxixLabels = null;
            this.graphTemp.XTickValuesFormat = "f1";
            this.graphTemp.Y2AxisVisible = false;
            this.graphTemp.ZAxisPath = null;
            this.graphTemp.ZoomStackChanged += new System.EventHandler(this.graphTemp_ZoomStackChanged);
            // 
            // pnlTempOptions
            // 
            resources.ApplyResources(this.pnlTempOptions, "pnlTempOptions");
            this.pnlTempOptions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTempOptions.Controls.Add(this.btnTempEstimZoomOutAll);
            this.pnlTempOptions.Controls.Add(this.btnTempEstimScale);
            this.pnlTempOptions.Controls.Add(this.ckbTempReal);
            this.pnlTempOptions.Controls.Add(this.ckbTempEstim1);
            this.pnlTempOptions.Name = "pnlTempOptions";
            this.toolTip.SetToolTip(this.pnlTempOptions, resources.GetString("pnlTempOptions.ToolTip"));
            // 
            // btnTempEstimZoomOutAll
            // 
            resources.ApplyResources(this.btnTempEstimZoomOutAll, "btnTempEstimZoomOutAll");
            this.btnTempEstimZoomOutAll.ButtonType = Burners.Widgets.ButtonType.ZoomOutAll;
            this.btnTempEstimZoomOutAll.Name = "btnTempEstimZoomOutAll";
            this.toolTip.SetToolTip(this.btnTempEstimZoomOutAll, resources.GetString("btnTempEstimZoomOutAll.ToolTip"));
            this.btnTempEstimZoomOutAll.VisualStyle = Burners.Widgets.ButtonStyle.Classic;
            this.btnTempEstimZoomOutAll.Click += new System.EventHandler(this.btnTempEstimZoomOutAll_Click);
            // 
            // btnTempEstimScale
            // 
            resources.ApplyResources(this.btnTempEstimScale, "btnTempEstimScale");
            this.btnTempEstimScale.ButtonType = Burners.Widgets.ButtonType.Scale;
            this.btnTempEstimScale.Name = "btnTempEstimScale";
            this.btnTempEstimScale.Tag = "";
            this.toolTip.SetToolTip(this.btnTempEstimScale, resources.GetString("btnTempEstimScale.ToolTip"));
            this.btnTempEstimScale.VisualStyle = Burners.Widgets.ButtonStyle.Classic;
            this.btnTempEstimScale.Click += new System.EventHandler(this.btnTempEstimScale_Click);
            // 
            // ckbTempReal
            // 
            resources.ApplyResources(this.ckbTempReal, "ckbTempReal");
            this.ckbTempReal.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbTempReal.Checked = true;
            this.ckbTempReal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbTempReal.Font2 = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbTempReal.ForeColor = System.Drawing.Color.Green;
            this.ckbTempReal.Name = "ckbTempReal";
            this.toolTip.SetToolTip(this.ckbTempReal, resources.GetString("ckbTempReal.ToolTip"));
            this.ckbTempReal.UseVisualStyleBackColor = true;
            this.ckbTempReal.Click += new System.EventHandler(this.ckbTempReal_Click);
            // 
            // ckbTempEstim1
            // 
            resources.ApplyResources(this.ckbTempEstim1, "ckbTempEstim1");
            this.ckbTempEstim1.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbTempEstim1.Checked = true;
            this.ckbTempEstim1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbTempEstim1.Font2 = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbTempEstim1.ForeColor = System.Drawing.Color.MediumBlue;
            this.ckbTempEstim1.Name = "ckbTempEstim1";
            this.toolTip.SetToolTip(this.ckbTempEstim1, resources.GetString("ckbTempEstim1.ToolTip"));
            this.ckbTempEstim1.UseVisualStyleBackColor = true;
            this.ckbTempEstim1.Click += new System.EventHandler(this.ckbTempEstim1_Click);
            // 
            // panel2Temp
            // 
            resources.ApplyResources(this.panel2Temp, "panel2Temp");
            this.panel2Temp.Controls.Add(this.graphTempFit);
            this.panel2Temp.Name = "panel2Temp";
            this.toolTip.SetToolTip(this.panel2Temp, resources.GetString("panel2Temp.ToolTip"));
            // 
            // graphTempFit
            // 
            resources.ApplyResources(this.graphTempFit, "graphTempFit");
            this.graphTempFit.AllowUpdateInstancesView = false;
            this.graphTempFit.GridlinesColor = System.Drawing.Color.Silver;
            this.graphTempFit.IsEnableWheelZoom = true;
            this.graphTempFit.IsEnableZoom = true;
            this.graphTempFit.Name = "graphTempFit";
            this.graphTempFit.ShowTitle = false;
            this.toolTip.SetToolTip(this.graphTempFit, resources.GetString("graphTempFit.ToolTip"));
            this.graphTempFit.VarsManager = null;
            this.graphTempFit.XAxisPath = "Timestamp";
            this.graphTempFit.XAxisTitle = "Temperature Real";
            this.graphTempFit.XAxisType = ZedGraph.AxisType.Linear;
            this.graphTempFit.XAxixLabels = null;
            this.graphTempFit.XTickValuesFormat = "f1";
            this.graphTempFit.Y2AxisVisible = false;
            this.graphTempFit.ZAxisPath = null;
            this.graphTempFit.ZoomStackChanged += new System.EventHandler(this.graphTempFit_ZoomStackChanged);
            // 
            // pnlTempFitOptions
            // 
            resources.ApplyResources(this.pnlTempFitOptions, "pnlTempFitOptions");
            this.pnlTempFitOptions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTempFitOptions.Controls.Add(this.btnTempEstimFitZoomOutAll);
            this.pnlTempFitOptions.Controls.Add(this.btnTempEstimFitScale);
            this.pnlTempFitOptions.Controls.Add(this.ckbTempEstimFit);
            this.pnlTempFitOptions.Controls.Add(this.ckbTempEstim2);
            this.pnlTempFitOptions.Name = "pnlTempFitOptions";
            this.toolTip.SetToolTip(this.pnlTempFitOptions, resources.GetString("pnlTempFitOptions.ToolTip"));
            // 
            // btnTempEstimFitZoomOutAll
            // 
            resources.ApplyResources(this.btnTempEstimFitZoomOutAll, "btnTempEstimFitZoomOutAll");
            this.btnTempEstimFitZoomOutAll.ButtonType = Burners.Widgets.ButtonType.ZoomOutAll;
            this.btnTempEstimFitZoomOutAll.Name = "btnTempEstimFitZoomOutAll";
            this.toolTip.SetToolTip(this.btnTempEstimFitZoomOutAll, resources.GetString("btnTempEstimFitZoomOutAll.ToolTip"));
            this.btnTempEstimFitZoomOutAll.VisualStyle = Burners.Widgets.ButtonStyle.Classic;
            this.btnTempEstimFitZoomOutAll.Click += new System.EventHandler(this.btnTempEstimFitZoomOutAll_Click);
            // 
            // btnTempEstimFitScale
            // 
            resources.ApplyResources(this.btnTempEstimFitScale, "btnTempEstimFitScale");
            this.btnTempEstimFitScale.ButtonType = Burners.Widgets.ButtonType.Scale;
            this.btnTempEstimFitScale.Name = "btnTempEstimFitScale";
            this.btnTempEstimFitScale.Tag = "";
            this.toolTip.SetToolTip(this.btnTempEstimFitScale, resources.GetString("btnTempEstimFitScale.ToolTip"));
            this.btnTempEstimFitScale.VisualStyle = Burners.Widgets.ButtonStyle.Classic;
            this.btnTempEstimFitScale.Click += new System.EventHandler(this.btnTempEstimFitScale_Click);
            // 
            // ckbTempEstimFit
            // 
            resources.ApplyResources(this.ckbTempEstimFit, "ckbTempEstimFit");
            this.ckbTempEstimFit.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbTempEstimFit.Checked = true;
            this.ckbTempEstimFit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbTempEstimFit.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbTempEstimFit.ForeColor = System.Drawing.Color.Red;
            this.ckbTempEstimFit.Name = "ckbTempEstimFit";
            this.toolTip.SetToolTip(this.ckbTempEstimFit, resources.GetString("ckbTempEstimFit.ToolTip"));
            this.ckbTempEstimFit.UseVisualStyleBackColor = true;
            this.ckbTempEstimFit.Click += new System.EventHandler(this.ckbTempEstimFit_Click);
            // 
            // ckbTempEstim2
            // 
            resources.ApplyResources(this.ckbTempEstim2, "ckbTempEstim2");
            this.ckbTempEstim2.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbTempEstim2.Checked = true;
            this.ckbTempEstim2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbTempEstim2.Font2 = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbTempEstim2.ForeColor = System.Drawing.Color.MediumBlue;
            this.ckbTempEstim2.Name = "ckbTempEstim2";
            this.toolTip.SetToolTip(this.ckbTempEstim2, resources.GetString("ckbTempEstim2.ToolTip"));
            this.ckbTempEstim2.UseVisualStyleBackColor = true;
            this.ckbTempEstim2.Click += new System.EventHandler(this.ckbTempEstim2_Click);
            // 
            // splitContainerCarb
            // 
            resources.ApplyResources(this.splitContainerCarb, "splitContainerCarb");
            this.splitContainerCarb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerCarb.Name = "splitContainerCarb";
            // 
            // splitContainerCarb.Panel1
            // 
            resources.ApplyResources(this.splitContainerCarb.Panel1, "splitContainerCarb.Panel1");
            this.splitContainerCarb.Panel1.Controls.Add(this.panel1Carb);
            this.splitContainerCarb.Panel1.Controls.Add(this.pnlCarbOptions);
            this.toolTip.SetToolTip(this.splitContainerCarb.Panel1, resources.GetString("splitContainerCarb.Panel1.ToolTip"));
            // 
            // splitContainerCarb.Panel2
            // 
            resources.ApplyResources(this.splitContainerCarb.Panel2, "splitContainerCarb.Panel2");
            this.splitContainerCarb.Panel2.Controls.Add(this.panel2Carb);
            this.splitContainerCarb.Panel2.Controls.Add(this.pnlCarbFitOptions);
            this.toolTip.SetToolTip(this.splitContainerCarb.Panel2, resources.GetString("splitContainerCarb.Panel2.ToolTip"));
            this.toolTip.SetToolTip(this.splitContainerCarb, resources.GetString("splitContainerCarb.ToolTip"));
            // 
            // panel1Carb
            // 
            resources.ApplyResources(this.panel1Carb, "panel1Carb");
            this.panel1Carb.Controls.Add(this.graphCarb);
            this.panel1Carb.Name = "panel1Carb";
            this.toolTip.SetToolTip(this.panel1Carb, resources.GetString("panel1Carb.ToolTip"));
            // 
            // graphCarb
            // 
            resources.ApplyResources(this.graphCarb, "graphCarb");
            this.graphCarb.AllowUpdateInstancesView = false;
            this.graphCarb.GridlinesColor = System.Drawing.Color.Silver;
            this.graphCarb.IsEnableWheelZoom = true;
            this.graphCarb.IsEnableZoom = true;
            this.graphCarb.Name = "graphCarb";
            this.graphCarb.ShowTitle = false;
            this.toolTip.SetToolTip(this.graphCarb, resources.GetString("graphCarb.ToolTip"));
            this.graphCarb.VarsManager = null;
            this.graphCarb.XAxisPath = "Timestamp";
            this.graphCarb.XAxisTitle = "Samples";
            this.graphCarb.XAxisType = ZedGraph.AxisType.Ordinal;
            this.graphCarb.XAxixLabels = null;
            this.graphCarb.XTickValuesFormat = "f1";
            this.graphCarb.Y2AxisVisible = false;
            this.graphCarb.ZAxisPath = null;
            this.graphCarb.ZoomStackChanged += new System.EventHandler(this.graphCarb_ZoomStackChanged);
            this.graphCarb.Click += new System.EventHandler(this.graphCarb_ZoomStackChanged);
            // 
            // pnlCarbOptions
            // 
            resources.ApplyResources(this.pnlCarbOptions, "pnlCarbOptions");
            this.pnlCarbOptions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlCarbOptions.Controls.Add(this.btnCarbEstimZoomOutAll);
            this.pnlCarbOptions.Controls.Add(this.btnCarbEstimScale);
            this.pnlCarbOptions.Controls.Add(this.ckbCarbReal);
            this.pnlCarbOptions.Controls.Add(this.ckbCarbEstim1);
            this.pnlCarbOptions.Name = "pnlCarbOptions";
            this.toolTip.SetToolTip(this.pnlCarbOptions, resources.GetString("pnlCarbOptions.ToolTip"));
            // 
            // btnCarbEstimZoomOutAll
            // 
            resources.ApplyResources(this.btnCarbEstimZoomOutAll, "btnCarbEstimZoomOutAll");
            this.btnCarbEstimZoomOutAll.ButtonType = Burners.Widgets.ButtonType.ZoomOutAll;
            this.btnCarbEstimZoomOutAll.Name = "btnCarbEstimZoomOutAll";
            this.toolTip.SetToolTip(this.btnCarbEstimZoomOutAll, resources.GetString("btnCarbEstimZoomOutAll.ToolTip"));
            this.btnCarbEstimZoomOutAll.VisualStyle = Burners.Widgets.ButtonStyle.Classic;
            this.btnCarbEstimZoomOutAll.Click += new System.EventHandler(this.btnCarbEstimZoomOutAll_Click);
            // 
            // btnCarbEstimScale
            // 
            resources.ApplyResources(this.btnCarbEstimScale, "btnCarbEstimScale");
            this.btnCarbEstimScale.ButtonType = Burners.Widgets.ButtonType.Scale;
            this.btnCarbEstimScale.Name = "btnCarbEstimScale";
            this.btnCarbEstimScale.Tag = "";
            this.toolTip.SetToolTip(this.btnCarbEstimScale, resources.GetString("btnCarbEstimScale.ToolTip"));
            this.btnCarbEstimScale.VisualStyle = Burners.Widgets.ButtonStyle.Classic;
            this.btnCarbEstimScale.Click += new System.EventHandler(this.btnCarbEstimScale_Click);
            // 
            // ckbCarbReal
            // 
            resources.ApplyResources(this.ckbCarbReal, "ckbCarbReal");
            this.ckbCarbReal.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbCarbReal.Checked = true;
            this.ckbCarbReal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCarbReal.Font2 = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbCarbReal.ForeColor = System.Drawing.Color.Green;
            this.ckbCarbReal.Name = "ckbCarbReal";
            this.toolTip.SetToolTip(this.ckbCarbReal, resources.GetString("ckbCarbReal.ToolTip"));
            this.ckbCarbReal.UseVisualStyleBackColor = true;
            this.ckbCarbReal.Click += new System.EventHandler(this.ckbCarbReal_Click);
            // 
            // ckbCarbEstim1
            // 
            resources.ApplyResources(this.ckbCarbEstim1, "ckbCarbEstim1");
            this.ckbCarbEstim1.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbCarbEstim1.Checked = true;
            this.ckbCarbEstim1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCarbEstim1.Font2 = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbCarbEstim1.ForeColor = System.Drawing.Color.MediumBlue;
            this.ckbCarbEstim1.Name = "ckbCarbEstim1";
            this.toolTip.SetToolTip(this.ckbCarbEstim1, resources.GetString("ckbCarbEstim1.ToolTip"));
            this.ckbCarbEstim1.UseVisualStyleBackColor = true;
            this.ckbCarbEstim1.Click += new System.EventHandler(this.ckbCarbEstim1_Click);
            // 
            // panel2Carb
            // 
            resources.ApplyResources(this.panel2Carb, "panel2Carb");
            this.panel2Carb.Controls.Add(this.graphCarbFit);
            this.panel2Carb.Name = "panel2Carb";
            this.toolTip.SetToolTip(this.panel2Carb, resources.GetString("panel2Carb.ToolTip"));
            // 
            // graphCarbFit
            // 
            resources.ApplyResources(this.graphCarbFit, "graphCarbFit");
            this.graphCarbFit.AllowUpdateInstancesView = false;
            this.graphCarbFit.GridlinesColor = System.Drawing.Color.Silver;
            this.graphCarbFit.IsEnableWheelZoom = true;
            this.graphCarbFit.IsEnableZoom = true;
            this.graphCarbFit.Name = "graphCarbFit";
            this.graphCarbFit.ShowTitle = false;
            this.toolTip.SetToolTip(this.graphCarbFit, resources.GetString("graphCarbFit.ToolTip"));
            this.graphCarbFit.VarsManager = null;
            this.graphCarbFit.XAxisPath = "Timestamp";
            this.graphCarbFit.XAxisTitle = "Carbon Real";
            this.graphCarbFit.XAxisType = ZedGraph.AxisType.Linear;
            this.graphCarbFit.XAxixLabels = null;
            this.graphCarbFit.XTickValuesFormat = "f1";
            this.graphCarbFit.Y2AxisVisible = false;
            this.graphCarbFit.ZAxisPath = null;
            this.graphCarbFit.ZoomStackChanged += new System.EventHandler(this.graphCarbFit_ZoomStackChanged);
            // 
            // pnlCarbFitOptions
            // 
            resources.ApplyResources(this.pnlCarbFitOptions, "pnlCarbFitOptions");
            this.pnlCarbFitOptions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlCarbFitOptions.Controls.Add(this.btnCarbEstimFitZoomOutAll);
            this.pnlCarbFitOptions.Controls.Add(this.btnCarbEstimFitScale);
            this.pnlCarbFitOptions.Controls.Add(this.ckbCarbEstimFit);
            this.pnlCarbFitOptions.Controls.Add(this.ckbCarbEstim2);
            this.pnlCarbFitOptions.Name = "pnlCarbFitOptions";
            this.toolTip.SetToolTip(this.pnlCarbFitOptions, resources.GetString("pnlCarbFitOptions.ToolTip"));
            // 
            // btnCarbEstimFitZoomOutAll
            // 
            resources.ApplyResources(this.btnCarbEstimFitZoomOutAll, "btnCarbEstimFitZoomOutAll");
            this.btnCarbEstimFitZoomOutAll.ButtonType = Burners.Widgets.ButtonType.ZoomOutAll;
            this.btnCarbEstimFitZoomOutAll.Name = "btnCarbEstimFitZoomOutAll";
            this.toolTip.SetToolTip(this.btnCarbEstimFitZoomOutAll, resources.GetString("btnCarbEstimFitZoomOutAll.ToolTip"));
            this.btnCarbEstimFitZoomOutAll.VisualStyle = Burners.Widgets.ButtonStyle.Classic;
            this.btnCarbEstimFitZoomOutAll.Click += new System.EventHandler(this.btnCarbEstimFitZoomOutAll_Click);
            // 
            // btnCarbEstimFitScale
            // 
            resources.ApplyResources(this.btnCarbEstimFitScale, "btnCarbEstimFitScale");
            this.btnCarbEstimFitScale.ButtonType = Burners.Widgets.ButtonType.Scale;
            this.btnCarbEstimFitScale.Name = "btnCarbEstimFitScale";
            this.btnCarbEstimFitScale.Tag = "";
            this.toolTip.SetToolTip(this.btnCarbEstimFitScale, resources.GetString("btnCarbEstimFitScale.ToolTip"));
            this.btnCarbEstimFitScale.VisualStyle = Burners.Widgets.ButtonStyle.Classic;
            this.btnCarbEstimFitScale.Click += new System.EventHandler(this.btnCarbEstimFitScale_Click);
            // 
            // ckbCarbEstimFit
            // 
            resources.ApplyResources(this.ckbCarbEstimFit, "ckbCarbEstimFit");
            this.ckbCarbEstimFit.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbCarbEstimFit.Checked = true;
            this.ckbCarbEstimFit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCarbEstimFit.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbCarbEstimFit.ForeColor = System.Drawing.Color.Red;
            this.ckbCarbEstimFit.Name = "ckbCarbEstimFit";
            this.toolTip.SetToolTip(this.ckbCarbEstimFit, resources.GetString("ckbCarbEstimFit.ToolTip"));
            this.ckbCarbEstimFit.UseVisualStyleBackColor = true;
            this.ckbCarbEstimFit.Click += new System.EventHandler(this.ckbCarbEstimFit_Click);
            // 
            // ckbCarbEstim2
            // 
            resources.ApplyResources(this.ckbCarbEstim2, "ckbCarbEstim2");
            this.ckbCarbEstim2.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbCarbEstim2.Checked = true;
            this.ckbCarbEstim2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCarbEstim2.Font2 = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbCarbEstim2.ForeColor = System.Drawing.Color.MediumBlue;
            this.ckbCarbEstim2.Name = "ckbCarbEstim2";
            this.toolTip.SetToolTip(this.ckbCarbEstim2, resources.GetString("ckbCarbEstim2.ToolTip"));
            this.ckbCarbEstim2.UseVisualStyleBackColor = true;
            this.ckbCarbEstim2.Click += new System.EventHandler(this.ckbCarbEstim2_Click);
            // 
            // pnlComposition
            // 
            resources.ApplyResources(this.pnlComposition, "pnlComposition");
            this.pnlComposition.BackColor2 = System.Drawing.Color.White;
            this.pnlComposition.Controls.Add(this.lbllblCWgtUnits);
            this.pnlComposition.Controls.Add(this.dplyCWgt);
            this.pnlComposition.Controls.Add(this.lblCWgt);
            this.pnlComposition.Controls.Add(this.lblMnWgtUnits);
            this.pnlComposition.Controls.Add(this.dplyMnWgt);
            this.pnlComposition.Controls.Add(this.lblMnWgt);
            this.pnlComposition.Controls.Add(this.lblSiWgtUnits);
            this.pnlComposition.Controls.Add(this.dplySiWgt);
            this.pnlComposition.Controls.Add(this.lblSiWgt);
            this.pnlComposition.Controls.Add(this.lblDensityUnits);
            this.pnlComposition.Controls.Add(this.dplyDensity);
            this.pnlComposition.Controls.Add(this.lblDensity);
            this.pnlComposition.Controls.Add(this.lblCUnits);
            this.pnlComposition.Controls.Add(this.dplyC);
            this.pnlComposition.Controls.Add(this.lblC);
            this.pnlComposition.Controls.Add(this.lblMnUnits);
            this.pnlComposition.Controls.Add(this.dplyMn);
            this.pnlComposition.Controls.Add(this.lblMn);
            this.pnlComposition.Controls.Add(this.lblSiUnits);
            this.pnlComposition.Controls.Add(this.dplySi);
            this.pnlComposition.Controls.Add(this.lblSi);
            this.pnlComposition.Name = "pnlComposition";
            this.pnlComposition.TitleHeight = 22;
            this.toolTip.SetToolTip(this.pnlComposition, resources.GetString("pnlComposition.ToolTip"));
            // 
            // lbllblCWgtUnits
            // 
            resources.ApplyResources(this.lbllblCWgtUnits, "lbllblCWgtUnits");
            this.lbllblCWgtUnits.BackColor2 = System.Drawing.Color.White;
            this.lbllblCWgtUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbllblCWgtUnits.Name = "lbllblCWgtUnits";
            this.lbllblCWgtUnits.Tag = "Charge C Weight";
            this.toolTip.SetToolTip(this.lbllblCWgtUnits, resources.GetString("lbllblCWgtUnits.ToolTip"));
            // 
            // dplyCWgt
            // 
            resources.ApplyResources(this.dplyCWgt, "dplyCWgt");
            this.dplyCWgt.DataSourcePath = "Scraps.ChargeCarbWt";
            this.dplyCWgt.Format = "0.00#";
            this.dplyCWgt.Name = "dplyCWgt";
            this.dplyCWgt.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblCWgt
            // 
            resources.ApplyResources(this.lblCWgt, "lblCWgt");
            this.lblCWgt.BackColor2 = System.Drawing.Color.White;
            this.lblCWgt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCWgt.Name = "lblCWgt";
            this.toolTip.SetToolTip(this.lblCWgt, resources.GetString("lblCWgt.ToolTip"));
            // 
            // lblMnWgtUnits
            // 
            resources.ApplyResources(this.lblMnWgtUnits, "lblMnWgtUnits");
            this.lblMnWgtUnits.BackColor2 = System.Drawing.Color.White;
            this.lblMnWgtUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMnWgtUnits.Name = "lblMnWgtUnits";
            this.lblMnWgtUnits.Tag = "Charge Mn Weight";
            this.toolTip.SetToolTip(this.lblMnWgtUnits, resources.GetString("lblMnWgtUnits.ToolTip"));
            // 
            // dplyMnWgt
            // 
            resources.ApplyResources(this.dplyMnWgt, "dplyMnWgt");
            this.dplyMnWgt.DataSourcePath = "Scraps.ChargeMnWt";
            this.dplyMnWgt.Name = "dplyMnWgt";
            this.dplyMnWgt.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblMnWgt
            // 
            resources.ApplyResources(this.lblMnWgt, "lblMnWgt");
            this.lblMnWgt.BackColor2 = System.Drawing.Color.White;
            this.lblMnWgt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMnWgt.Name = "lblMnWgt";
            this.toolTip.SetToolTip(this.lblMnWgt, resources.GetString("lblMnWgt.ToolTip"));
            // 
            // lblSiWgtUnits
            // 
            resources.ApplyResources(this.lblSiWgtUnits, "lblSiWgtUnits");
            this.lblSiWgtUnits.BackColor2 = System.Drawing.Color.White;
            this.lblSiWgtUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSiWgtUnits.Name = "lblSiWgtUnits";
            this.lblSiWgtUnits.Tag = "Charge Si Weight";
            this.toolTip.SetToolTip(this.lblSiWgtUnits, resources.GetString("lblSiWgtUnits.ToolTip"));
            // 
            // dplySiWgt
            // 
            resources.ApplyResources(this.dplySiWgt, "dplySiWgt");
            this.dplySiWgt.DataSourcePath = "Scraps.ChargeSiWt";
            this.dplySiWgt.Name = "dplySiWgt";
            this.dplySiWgt.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblSiWgt
            // 
            resources.ApplyResources(this.lblSiWgt, "lblSiWgt");
            this.lblSiWgt.BackColor2 = System.Drawing.Color.White;
            this.lblSiWgt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSiWgt.Name = "lblSiWgt";
            this.toolTip.SetToolTip(this.lblSiWgt, resources.GetString("lblSiWgt.ToolTip"));
            // 
            // lblDensityUnits
            // 
            resources.ApplyResources(this.lblDensityUnits, "lblDensityUnits");
            this.lblDensityUnits.BackColor2 = System.Drawing.Color.White;
            this.lblDensityUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDensityUnits.Name = "lblDensityUnits";
            this.lblDensityUnits.Tag = "Density";
            this.toolTip.SetToolTip(this.lblDensityUnits, resources.GetString("lblDensityUnits.ToolTip"));
            // 
            // dplyDensity
            // 
            resources.ApplyResources(this.dplyDensity, "dplyDensity");
            this.dplyDensity.DataSourcePath = "Scraps.Density";
            this.dplyDensity.Name = "dplyDensity";
            this.dplyDensity.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblDensity
            // 
            resources.ApplyResources(this.lblDensity, "lblDensity");
            this.lblDensity.BackColor2 = System.Drawing.Color.White;
            this.lblDensity.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDensity.Name = "lblDensity";
            this.toolTip.SetToolTip(this.lblDensity, resources.GetString("lblDensity.ToolTip"));
            // 
            // lblCUnits
            // 
            resources.ApplyResources(this.lblCUnits, "lblCUnits");
            this.lblCUnits.BackColor2 = System.Drawing.Color.White;
            this.lblCUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCUnits.Name = "lblCUnits";
            this.toolTip.SetToolTip(this.lblCUnits, resources.GetString("lblCUnits.ToolTip"));
            // 
            // dplyC
            // 
            resources.ApplyResources(this.dplyC, "dplyC");
            this.dplyC.DataSourcePath = "Scraps.Carb";
            this.dplyC.Format = "0.00#";
            this.dplyC.Name = "dplyC";
            this.dplyC.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblC
            // 
            resources.ApplyResources(this.lblC, "lblC");
            this.lblC.BackColor2 = System.Drawing.Color.White;
            this.lblC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblC.Name = "lblC";
            this.toolTip.SetToolTip(this.lblC, resources.GetString("lblC.ToolTip"));
            // 
            // lblMnUnits
            // 
            resources.ApplyResources(this.lblMnUnits, "lblMnUnits");
            this.lblMnUnits.BackColor2 = System.Drawing.Color.White;
            this.lblMnUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMnUnits.Name = "lblMnUnits";
            this.toolTip.SetToolTip(this.lblMnUnits, resources.GetString("lblMnUnits.ToolTip"));
            // 
            // dplyMn
            // 
            resources.ApplyResources(this.dplyMn, "dplyMn");
            this.dplyMn.DataSourcePath = "Scraps.Mn";
            this.dplyMn.Name = "dplyMn";
            this.dplyMn.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblMn
            // 
            resources.ApplyResources(this.lblMn, "lblMn");
            this.lblMn.BackColor2 = System.Drawing.Color.White;
            this.lblMn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMn.Name = "lblMn";
            this.toolTip.SetToolTip(this.lblMn, resources.GetString("lblMn.ToolTip"));
            // 
            // lblSiUnits
            // 
            resources.ApplyResources(this.lblSiUnits, "lblSiUnits");
            this.lblSiUnits.BackColor2 = System.Drawing.Color.White;
            this.lblSiUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSiUnits.Name = "lblSiUnits";
            this.toolTip.SetToolTip(this.lblSiUnits, resources.GetString("lblSiUnits.ToolTip"));
            // 
            // dplySi
            // 
            resources.ApplyResources(this.dplySi, "dplySi");
            this.dplySi.DataSourcePath = "Scraps.Si";
            this.dplySi.Name = "dplySi";
            this.dplySi.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblSi
            // 
            resources.ApplyResources(this.lblSi, "lblSi");
            this.lblSi.BackColor2 = System.Drawing.Color.White;
            this.lblSi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSi.Name = "lblSi";
            this.toolTip.SetToolTip(this.lblSi, resources.GetString("lblSi.ToolTip"));
            // 
            // pnlScrapMix
            // 
            resources.ApplyResources(this.pnlScrapMix, "pnlScrapMix");
            this.pnlScrapMix.BackColor2 = System.Drawing.Color.White;
            this.pnlScrapMix.Controls.Add(this.dplySample);
            this.pnlScrapMix.Controls.Add(this.lblPct);
            this.pnlScrapMix.Controls.Add(this.lblWeight);
            this.pnlScrapMix.Controls.Add(this.lblType);
            this.pnlScrapMix.Controls.Add(this.lblTotalWeightUnits);
            this.pnlScrapMix.Controls.Add(this.dplyTotalWeight);
            this.pnlScrapMix.Controls.Add(this.lblTotalWeight);
            this.pnlScrapMix.Controls.Add(this.pnlScraps);
            this.pnlScrapMix.Name = "pnlScrapMix";
            this.pnlScrapMix.TitleHeight = 22;
            this.toolTip.SetToolTip(this.pnlScrapMix, resources.GetString("pnlScrapMix.ToolTip"));
            // 
            // dplySample
            // 
            resources.ApplyResources(this.dplySample, "dplySample");
            this.dplySample.DataSourcePath = "CarbEstim.SampleCount";
            this.dplySample.Name = "dplySample";
            this.dplySample.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplySample.ValueChanged += new System.EventHandler(this.dplySample_ValueChanged);
            // 
            // lblPct
            // 
            resources.ApplyResources(this.lblPct, "lblPct");
            this.lblPct.BackColor2 = System.Drawing.Color.LightGray;
            this.lblPct.Name = "lblPct";
            this.toolTip.SetToolTip(this.lblPct, resources.GetString("lblPct.ToolTip"));
            // 
            // lblWeight
            // 
            resources.ApplyResources(this.lblWeight, "lblWeight");
            this.lblWeight.BackColor2 = System.Drawing.Color.LightGray;
            this.lblWeight.Name = "lblWeight";
            this.toolTip.SetToolTip(this.lblWeight, resources.GetString("lblWeight.ToolTip"));
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.BackColor2 = System.Drawing.Color.LightGray;
            this.lblType.Name = "lblType";
            this.toolTip.SetToolTip(this.lblType, resources.GetString("lblType.ToolTip"));
            // 
            // lblTotalWeightUnits
            // 
            resources.ApplyResources(this.lblTotalWeightUnits, "lblTotalWeightUnits");
            this.lblTotalWeightUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTotalWeightUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTotalWeightUnits.Name = "lblTotalWeightUnits";
            this.lblTotalWeightUnits.Tag = "HeatWt";
            this.toolTip.SetToolTip(this.lblTotalWeightUnits, resources.GetString("lblTotalWeightUnits.ToolTip"));
            // 
            // dplyTotalWeight
            // 
            resources.ApplyResources(this.dplyTotalWeight, "dplyTotalWeight");
            this.dplyTotalWeight.Name = "dplyTotalWeight";
            this.dplyTotalWeight.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblTotalWeight
            // 
            resources.ApplyResources(this.lblTotalWeight, "lblTotalWeight");
            this.lblTotalWeight.BackColor2 = System.Drawing.Color.White;
            this.lblTotalWeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTotalWeight.Name = "lblTotalWeight";
            this.toolTip.SetToolTip(this.lblTotalWeight, resources.GetString("lblTotalWeight.ToolTip"));
            // 
            // pnlScraps
            // 
            resources.ApplyResources(this.pnlScraps, "pnlScraps");
            this.pnlScraps.Name = "pnlScraps";
            this.toolTip.SetToolTip(this.pnlScraps, resources.GetString("pnlScraps.ToolTip"));
            // 
            // pnlFuels
            // 
            resources.ApplyResources(this.pnlFuels, "pnlFuels");
            this.pnlFuels.BackColor2 = System.Drawing.Color.White;
            this.pnlFuels.Controls.Add(this.dplyTotalFuels);
            this.pnlFuels.Controls.Add(this.lblTotalFuels);
            this.pnlFuels.Controls.Add(this.dplyCH4Injected);
            this.pnlFuels.Controls.Add(this.lblCH4Injected);
            this.pnlFuels.Controls.Add(this.dplyCInjected);
            this.pnlFuels.Controls.Add(this.lblCInjected);
            this.pnlFuels.Controls.Add(this.dplyTopFeedC);
            this.pnlFuels.Controls.Add(this.lblTopFeedC);
            this.pnlFuels.Controls.Add(this.dplyChargeC);
            this.pnlFuels.Controls.Add(this.lblChargeC);
            this.pnlFuels.Controls.Add(this.dplyScrapC);
            this.pnlFuels.Controls.Add(this.lblScrapC);
            this.pnlFuels.Controls.Add(this.dplyScrapMn);
            this.pnlFuels.Controls.Add(this.lblScrapMn);
            this.pnlFuels.Controls.Add(this.dplyScrapSi);
            this.pnlFuels.Controls.Add(this.lblScrapSi);
            this.pnlFuels.Name = "pnlFuels";
            this.pnlFuels.TitleHeight = 22;
            this.toolTip.SetToolTip(this.pnlFuels, resources.GetString("pnlFuels.ToolTip"));
            // 
            // dplyTotalFuels
            // 
            resources.ApplyResources(this.dplyTotalFuels, "dplyTotalFuels");
            this.dplyTotalFuels.DataSourcePath = "CarbEstim.TotalO2Req";
            this.dplyTotalFuels.Format = "0.000";
            this.dplyTotalFuels.Name = "dplyTotalFuels";
            this.dplyTotalFuels.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblTotalFuels
            // 
            resources.ApplyResources(this.lblTotalFuels, "lblTotalFuels");
            this.lblTotalFuels.BackColor2 = System.Drawing.Color.White;
            this.lblTotalFuels.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTotalFuels.Name = "lblTotalFuels";
            this.toolTip.SetToolTip(this.lblTotalFuels, resources.GetString("lblTotalFuels.ToolTip"));
            // 
            // dplyCH4Injected
            // 
            resources.ApplyResources(this.dplyCH4Injected, "dplyCH4Injected");
            this.dplyCH4Injected.DataSourcePath = "CarbEstim.CH4injO2Req";
            this.dplyCH4Injected.Name = "dplyCH4Injected";
            this.dplyCH4Injected.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblCH4Injected
            // 
            resources.ApplyResources(this.lblCH4Injected, "lblCH4Injected");
            this.lblCH4Injected.BackColor2 = System.Drawing.Color.White;
            this.lblCH4Injected.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCH4Injected.Name = "lblCH4Injected";
            this.toolTip.SetToolTip(this.lblCH4Injected, resources.GetString("lblCH4Injected.ToolTip"));
            // 
            // dplyCInjected
            // 
            resources.ApplyResources(this.dplyCInjected, "dplyCInjected");
            this.dplyCInjected.DataSourcePath = "CarbEstim.CinjO2Req";
            this.dplyCInjected.Format = "0.000";
            this.dplyCInjected.Name = "dplyCInjected";
            this.dplyCInjected.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblCInjected
            // 
            resources.ApplyResources(this.lblCInjected, "lblCInjected");
            this.lblCInjected.BackColor2 = System.Drawing.Color.White;
            this.lblCInjected.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCInjected.Name = "lblCInjected";
            this.toolTip.SetToolTip(this.lblCInjected, resources.GetString("lblCInjected.ToolTip"));
            // 
            // dplyTopFeedC
            // 
            resources.ApplyResources(this.dplyTopFeedC, "dplyTopFeedC");
            this.dplyTopFeedC.DataSourcePath = "CarbEstim.TFCarbO2Req";
            this.dplyTopFeedC.Format = "0.000";
            this.dplyTopFeedC.Name = "dplyTopFeedC";
            this.dplyTopFeedC.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblTopFeedC
            // 
            resources.ApplyResources(this.lblTopFeedC, "lblTopFeedC");
            this.lblTopFeedC.BackColor2 = System.Drawing.Color.White;
            this.lblTopFeedC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTopFeedC.Name = "lblTopFeedC";
            this.toolTip.SetToolTip(this.lblTopFeedC, resources.GetString("lblTopFeedC.ToolTip"));
            // 
            // dplyChargeC
            // 
            resources.ApplyResources(this.dplyChargeC, "dplyChargeC");
            this.dplyChargeC.DataSourcePath = "CarbEstim.ChCarbO2Req";
            this.dplyChargeC.Format = "0.000";
            this.dplyChargeC.Name = "dplyChargeC";
            this.dplyChargeC.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblChargeC
            // 
            resources.ApplyResources(this.lblChargeC, "lblChargeC");
            this.lblChargeC.BackColor2 = System.Drawing.Color.White;
            this.lblChargeC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblChargeC.Name = "lblChargeC";
            this.toolTip.SetToolTip(this.lblChargeC, resources.GetString("lblChargeC.ToolTip"));
            // 
            // dplyScrapC
            // 
            resources.ApplyResources(this.dplyScrapC, "dplyScrapC");
            this.dplyScrapC.DataSourcePath = "CarbEstim.ScrapCarbO2Req";
            this.dplyScrapC.Format = "0.000";
            this.dplyScrapC.Name = "dplyScrapC";
            this.dplyScrapC.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblScrapC
            // 
            resources.ApplyResources(this.lblScrapC, "lblScrapC");
            this.lblScrapC.BackColor2 = System.Drawing.Color.White;
            this.lblScrapC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblScrapC.Name = "lblScrapC";
            this.toolTip.SetToolTip(this.lblScrapC, resources.GetString("lblScrapC.ToolTip"));
            // 
            // dplyScrapMn
            // 
            resources.ApplyResources(this.dplyScrapMn, "dplyScrapMn");
            this.dplyScrapMn.DataSourcePath = "CarbEstim.ScrapMnO2Req";
            this.dplyScrapMn.Name = "dplyScrapMn";
            this.dplyScrapMn.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblScrapMn
            // 
            resources.ApplyResources(this.lblScrapMn, "lblScrapMn");
            this.lblScrapMn.BackColor2 = System.Drawing.Color.White;
            this.lblScrapMn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblScrapMn.Name = "lblScrapMn";
            this.toolTip.SetToolTip(this.lblScrapMn, resources.GetString("lblScrapMn.ToolTip"));
            // 
            // dplyScrapSi
            // 
            resources.ApplyResources(this.dplyScrapSi, "dplyScrapSi");
            this.dplyScrapSi.DataSourcePath = "CarbEstim.ScrapSiO2Req";
            this.dplyScrapSi.Name = "dplyScrapSi";
            this.dplyScrapSi.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblScrapSi
            // 
            resources.ApplyResources(this.lblScrapSi, "lblScrapSi");
            this.lblScrapSi.BackColor2 = System.Drawing.Color.White;
            this.lblScrapSi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblScrapSi.Name = "lblScrapSi";
            this.toolTip.SetToolTip(this.lblScrapSi, resources.GetString("lblScrapSi.ToolTip"));
            // 
            // pnlFreeO2
            // 
            resources.ApplyResources(this.pnlFreeO2, "pnlFreeO2");
            this.pnlFreeO2.BackColor2 = System.Drawing.Color.White;
            this.pnlFreeO2.Controls.Add(this.lblFreeO2TonUnits);
            this.pnlFreeO2.Controls.Add(this.dplyFreeO2Ton);
            this.pnlFreeO2.Controls.Add(this.lblFreeO2Ton);
            this.pnlFreeO2.Controls.Add(this.lblTotalO2ReqUnits);
            this.pnlFreeO2.Controls.Add(this.dplyTotalO2Req);
            this.pnlFreeO2.Controls.Add(this.lblTotalO2Req);
            this.pnlFreeO2.Controls.Add(this.lblTotalO2InjectedUnits);
            this.pnlFreeO2.Controls.Add(this.dplyTotalO2Injected);
            this.pnlFreeO2.Controls.Add(this.lblTotalO2Injected);
            this.pnlFreeO2.Name = "pnlFreeO2";
            this.pnlFreeO2.TitleHeight = 22;
            this.toolTip.SetToolTip(this.pnlFreeO2, resources.GetString("pnlFreeO2.ToolTip"));
            // 
            // lblFreeO2TonUnits
            // 
            resources.ApplyResources(this.lblFreeO2TonUnits, "lblFreeO2TonUnits");
            this.lblFreeO2TonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblFreeO2TonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblFreeO2TonUnits.Name = "lblFreeO2TonUnits";
            this.lblFreeO2TonUnits.Tag = "Free O2/Ton";
            this.toolTip.SetToolTip(this.lblFreeO2TonUnits, resources.GetString("lblFreeO2TonUnits.ToolTip"));
            // 
            // dplyFreeO2Ton
            // 
            resources.ApplyResources(this.dplyFreeO2Ton, "dplyFreeO2Ton");
            this.dplyFreeO2Ton.DataSourcePath = "CarbEstim.FreeO2PerTon";
            this.dplyFreeO2Ton.Name = "dplyFreeO2Ton";
            this.dplyFreeO2Ton.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblFreeO2Ton
            // 
            resources.ApplyResources(this.lblFreeO2Ton, "lblFreeO2Ton");
            this.lblFreeO2Ton.BackColor2 = System.Drawing.Color.White;
            this.lblFreeO2Ton.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblFreeO2Ton.Name = "lblFreeO2Ton";
            this.toolTip.SetToolTip(this.lblFreeO2Ton, resources.GetString("lblFreeO2Ton.ToolTip"));
            // 
            // lblTotalO2ReqUnits
            // 
            resources.ApplyResources(this.lblTotalO2ReqUnits, "lblTotalO2ReqUnits");
            this.lblTotalO2ReqUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTotalO2ReqUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTotalO2ReqUnits.Name = "lblTotalO2ReqUnits";
            this.lblTotalO2ReqUnits.Tag = "Total O2Req/Ton";
            this.toolTip.SetToolTip(this.lblTotalO2ReqUnits, resources.GetString("lblTotalO2ReqUnits.ToolTip"));
            // 
            // dplyTotalO2Req
            // 
            resources.ApplyResources(this.dplyTotalO2Req, "dplyTotalO2Req");
            this.dplyTotalO2Req.DataSourcePath = "CarbEstim.TotalO2ReqPerTon";
            this.dplyTotalO2Req.Name = "dplyTotalO2Req";
            this.dplyTotalO2Req.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblTotalO2Req
            // 
            resources.ApplyResources(this.lblTotalO2Req, "lblTotalO2Req");
            this.lblTotalO2Req.BackColor2 = System.Drawing.Color.White;
            this.lblTotalO2Req.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTotalO2Req.Name = "lblTotalO2Req";
            this.toolTip.SetToolTip(this.lblTotalO2Req, resources.GetString("lblTotalO2Req.ToolTip"));
            // 
            // lblTotalO2InjectedUnits
            // 
            resources.ApplyResources(this.lblTotalO2InjectedUnits, "lblTotalO2InjectedUnits");
            this.lblTotalO2InjectedUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTotalO2InjectedUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTotalO2InjectedUnits.Name = "lblTotalO2InjectedUnits";
            this.lblTotalO2InjectedUnits.Tag = "Total O2/Ton";
            this.toolTip.SetToolTip(this.lblTotalO2InjectedUnits, resources.GetString("lblTotalO2InjectedUnits.ToolTip"));
            // 
            // dplyTotalO2Injected
            // 
            resources.ApplyResources(this.dplyTotalO2Injected, "dplyTotalO2Injected");
            this.dplyTotalO2Injected.DataSourcePath = "CarbEstim.TotalO2PerTon";
            this.dplyTotalO2Injected.Name = "dplyTotalO2Injected";
            this.dplyTotalO2Injected.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblTotalO2Injected
            // 
            resources.ApplyResources(this.lblTotalO2Injected, "lblTotalO2Injected");
            this.lblTotalO2Injected.BackColor2 = System.Drawing.Color.White;
            this.lblTotalO2Injected.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTotalO2Injected.Name = "lblTotalO2Injected";
            this.toolTip.SetToolTip(this.lblTotalO2Injected, resources.GetString("lblTotalO2Injected.ToolTip"));
            // 
            // pnlLastSample
            // 
            resources.ApplyResources(this.pnlLastSample, "pnlLastSample");
            this.pnlLastSample.BackColor2 = System.Drawing.Color.White;
            this.pnlLastSample.Controls.Add(this.customLabel17);
            this.pnlLastSample.Controls.Add(this.customLabel15);
            this.pnlLastSample.Controls.Add(this.dplyEstimC);
            this.pnlLastSample.Controls.Add(this.dplyEstimPPM);
            this.pnlLastSample.Controls.Add(this.dplyEstimTemperature);
            this.pnlLastSample.Controls.Add(this.dplyLastC);
            this.pnlLastSample.Controls.Add(this.lblLastC);
            this.pnlLastSample.Controls.Add(this.dplyLastPPM);
            this.pnlLastSample.Controls.Add(this.lblPPM);
            this.pnlLastSample.Controls.Add(this.dplyLastTemperature);
            this.pnlLastSample.Controls.Add(this.lblTemperature);
            this.pnlLastSample.Name = "pnlLastSample";
            this.pnlLastSample.TitleHeight = 22;
            this.toolTip.SetToolTip(this.pnlLastSample, resources.GetString("pnlLastSample.ToolTip"));
            // 
            // customLabel17
            // 
            resources.ApplyResources(this.customLabel17, "customLabel17");
            this.customLabel17.BackColor2 = System.Drawing.Color.White;
            this.customLabel17.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel17.Name = "customLabel17";
            this.toolTip.SetToolTip(this.customLabel17, resources.GetString("customLabel17.ToolTip"));
            // 
            // customLabel15
            // 
            resources.ApplyResources(this.customLabel15, "customLabel15");
            this.customLabel15.BackColor2 = System.Drawing.Color.White;
            this.customLabel15.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel15.Name = "customLabel15";
            this.toolTip.SetToolTip(this.customLabel15, resources.GetString("customLabel15.ToolTip"));
            // 
            // dplyEstimC
            // 
            resources.ApplyResources(this.dplyEstimC, "dplyEstimC");
            this.dplyEstimC.DataSourcePath = "CarbEstim.CarbEstim";
            this.dplyEstimC.Format = "0.000";
            this.dplyEstimC.Name = "dplyEstimC";
            this.dplyEstimC.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyEstimPPM
            // 
            resources.ApplyResources(this.dplyEstimPPM, "dplyEstimPPM");
            this.dplyEstimPPM.DataSourcePath = "CarbEstim.PPMEstim";
            this.dplyEstimPPM.Format = "0.#";
            this.dplyEstimPPM.Name = "dplyEstimPPM";
            this.dplyEstimPPM.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyEstimTemperature
            // 
            resources.ApplyResources(this.dplyEstimTemperature, "dplyEstimTemperature");
            this.dplyEstimTemperature.DataSourcePath = "CarbEstim.TempEstim";
            this.dplyEstimTemperature.Format = "0.#";
            this.dplyEstimTemperature.Name = "dplyEstimTemperature";
            this.dplyEstimTemperature.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyLastC
            // 
            resources.ApplyResources(this.dplyLastC, "dplyLastC");
            this.dplyLastC.DataSourcePath = "CarbEstim.CarbSample";
            this.dplyLastC.Format = "0.000";
            this.dplyLastC.Name = "dplyLastC";
            this.dplyLastC.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblLastC
            // 
            resources.ApplyResources(this.lblLastC, "lblLastC");
            this.lblLastC.BackColor2 = System.Drawing.Color.White;
            this.lblLastC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblLastC.Name = "lblLastC";
            this.toolTip.SetToolTip(this.lblLastC, resources.GetString("lblLastC.ToolTip"));
            // 
            // dplyLastPPM
            // 
            resources.ApplyResources(this.dplyLastPPM, "dplyLastPPM");
            this.dplyLastPPM.DataSourcePath = "CarbEstim.PPMSample";
            this.dplyLastPPM.Format = "0.#";
            this.dplyLastPPM.Name = "dplyLastPPM";
            this.dplyLastPPM.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblPPM
            // 
            resources.ApplyResources(this.lblPPM, "lblPPM");
            this.lblPPM.BackColor2 = System.Drawing.Color.White;
            this.lblPPM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPPM.Name = "lblPPM";
            this.toolTip.SetToolTip(this.lblPPM, resources.GetString("lblPPM.ToolTip"));
            // 
            // dplyLastTemperature
            // 
            resources.ApplyResources(this.dplyLastTemperature, "dplyLastTemperature");
            this.dplyLastTemperature.DataSourcePath = "CarbEstim.TempSample";
            this.dplyLastTemperature.Format = "0.#";
            this.dplyLastTemperature.Name = "dplyLastTemperature";
            this.dplyLastTemperature.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblTemperature
            // 
            resources.ApplyResources(this.lblTemperature, "lblTemperature");
            this.lblTemperature.BackColor2 = System.Drawing.Color.White;
            this.lblTemperature.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTemperature.Name = "lblTemperature";
            this.toolTip.SetToolTip(this.lblTemperature, resources.GetString("lblTemperature.ToolTip"));
            // 
            // pnlEstimation
            // 
            resources.ApplyResources(this.pnlEstimation, "pnlEstimation");
            this.pnlEstimation.BackColor2 = System.Drawing.Color.White;
            this.pnlEstimation.Controls.Add(this.pnlEstimationcharts);
            this.pnlEstimation.Controls.Add(this.pnlEstimationOptions);
            this.pnlEstimation.Name = "pnlEstimation";
            this.pnlEstimation.TitleHeight = 22;
            this.toolTip.SetToolTip(this.pnlEstimation, resources.GetString("pnlEstimation.ToolTip"));
            // 
            // pnlEstimationcharts
            // 
            resources.ApplyResources(this.pnlEstimationcharts, "pnlEstimationcharts");
            this.pnlEstimationcharts.Controls.Add(this.tabControl);
            this.pnlEstimationcharts.Name = "pnlEstimationcharts";
            this.toolTip.SetToolTip(this.pnlEstimationcharts, resources.GetString("pnlEstimationcharts.ToolTip"));
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPagePPM);
            this.tabControl.Controls.Add(this.tabPageTemp);
            this.tabControl.Controls.Add(this.tabPageCarbon);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.toolTip.SetToolTip(this.tabControl, resources.GetString("tabControl.ToolTip"));
            // 
            // tabPagePPM
            // 
            resources.ApplyResources(this.tabPagePPM, "tabPagePPM");
            this.tabPagePPM.Controls.Add(this.splitContainerPPM);
            this.tabPagePPM.Name = "tabPagePPM";
            this.toolTip.SetToolTip(this.tabPagePPM, resources.GetString("tabPagePPM.ToolTip"));
            this.tabPagePPM.UseVisualStyleBackColor = true;
            // 
            // tabPageTemp
            // 
            resources.ApplyResources(this.tabPageTemp, "tabPageTemp");
            this.tabPageTemp.Controls.Add(this.splitContainerTemp);
            this.tabPageTemp.Name = "tabPageTemp";
            this.toolTip.SetToolTip(this.tabPageTemp, resources.GetString("tabPageTemp.ToolTip"));
            this.tabPageTemp.UseVisualStyleBackColor = true;
            // 
            // tabPageCarbon
            // 
            resources.ApplyResources(this.tabPageCarbon, "tabPageCarbon");
            this.tabPageCarbon.Controls.Add(this.splitContainerCarb);
            this.tabPageCarbon.Name = "tabPageCarbon";
            this.toolTip.SetToolTip(this.tabPageCarbon, resources.GetString("tabPageCarbon.ToolTip"));
            this.tabPageCarbon.UseVisualStyleBackColor = true;
            // 
            // pnlEstimationOptions
            // 
            resources.ApplyResources(this.pnlEstimationOptions, "pnlEstimationOptions");
            this.pnlEstimationOptions.Controls.Add(this.lblResultInfo);
            this.pnlEstimationOptions.Controls.Add(this.dplyAvgPPM);
            this.pnlEstimationOptions.Controls.Add(this.lblAvgPPM);
            this.pnlEstimationOptions.Controls.Add(this.dplyAimPPM);
            this.pnlEstimationOptions.Controls.Add(this.lblAimPPM);
            this.pnlEstimationOptions.Controls.Add(this.gprFilteredBy);
            this.pnlEstimationOptions.Name = "pnlEstimationOptions";
            this.toolTip.SetToolTip(this.pnlEstimationOptions, resources.GetString("pnlEstimationOptions.ToolTip"));
            // 
            // lblResultInfo
            // 
            resources.ApplyResources(this.lblResultInfo, "lblResultInfo");
            this.lblResultInfo.BackColor2 = System.Drawing.Color.White;
            this.lblResultInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblResultInfo.Name = "lblResultInfo";
            this.toolTip.SetToolTip(this.lblResultInfo, resources.GetString("lblResultInfo.ToolTip"));
            // 
            // dplyAvgPPM
            // 
            resources.ApplyResources(this.dplyAvgPPM, "dplyAvgPPM");
            this.dplyAvgPPM.Name = "dplyAvgPPM";
            this.dplyAvgPPM.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblAvgPPM
            // 
            resources.ApplyResources(this.lblAvgPPM, "lblAvgPPM");
            this.lblAvgPPM.BackColor2 = System.Drawing.Color.White;
            this.lblAvgPPM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAvgPPM.Name = "lblAvgPPM";
            this.toolTip.SetToolTip(this.lblAvgPPM, resources.GetString("lblAvgPPM.ToolTip"));
            // 
            // dplyAimPPM
            // 
            resources.ApplyResources(this.dplyAimPPM, "dplyAimPPM");
            this.dplyAimPPM.DataSourcePath = "CarbEstim.AimPPM";
            this.dplyAimPPM.Name = "dplyAimPPM";
            this.dplyAimPPM.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblAimPPM
            // 
            resources.ApplyResources(this.lblAimPPM, "lblAimPPM");
            this.lblAimPPM.BackColor2 = System.Drawing.Color.White;
            this.lblAimPPM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAimPPM.Name = "lblAimPPM";
            this.toolTip.SetToolTip(this.lblAimPPM, resources.GetString("lblAimPPM.ToolTip"));
            // 
            // gprFilteredBy
            // 
            resources.ApplyResources(this.gprFilteredBy, "gprFilteredBy");
            this.gprFilteredBy.Controls.Add(this.lblSamples);
            this.gprFilteredBy.Controls.Add(this.cmbOpts);
            this.gprFilteredBy.Controls.Add(this.btnCustom);
            this.gprFilteredBy.Controls.Add(this.btnNumOfSamples);
            this.gprFilteredBy.Controls.Add(this.lblNumOfSamples);
            this.gprFilteredBy.Controls.Add(this.btnYTD);
            this.gprFilteredBy.Controls.Add(this.btnMTD);
            this.gprFilteredBy.Controls.Add(this.btnWTD);
            this.gprFilteredBy.Controls.Add(this.btnToday);
            this.gprFilteredBy.Name = "gprFilteredBy";
            this.gprFilteredBy.TabStop = false;
            this.toolTip.SetToolTip(this.gprFilteredBy, resources.GetString("gprFilteredBy.ToolTip"));
            // 
            // lblSamples
            // 
            resources.ApplyResources(this.lblSamples, "lblSamples");
            this.lblSamples.BackColor2 = System.Drawing.Color.White;
            this.lblSamples.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSamples.Name = "lblSamples";
            this.toolTip.SetToolTip(this.lblSamples, resources.GetString("lblSamples.ToolTip"));
            // 
            // cmbOpts
            // 
            resources.ApplyResources(this.cmbOpts, "cmbOpts");
            this.cmbOpts.BackColor = System.Drawing.Color.Navy;
            this.cmbOpts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbOpts.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbOpts.DropDownHeight = 132;
            this.cmbOpts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOpts.DropDownWidth = 100;
            this.cmbOpts.ForeColor = System.Drawing.Color.White;
            this.cmbOpts.Items.AddRange(new object[] {
            resources.GetString("cmbOpts.Items"),
            resources.GetString("cmbOpts.Items1"),
            resources.GetString("cmbOpts.Items2")});
            this.cmbOpts.Name = "cmbOpts";
            this.toolTip.SetToolTip(this.cmbOpts, resources.GetString("cmbOpts.ToolTip"));
            // 
            // btnCustom
            // 
            resources.ApplyResources(this.btnCustom, "btnCustom");
            this.btnCustom.Name = "btnCustom";
            this.btnCustom.Tag = "Custom";
            this.toolTip.SetToolTip(this.btnCustom, resources.GetString("btnCustom.ToolTip"));
            this.btnCustom.VisualStyle = Burners.Widgets.ButtonStyle.Light;
            this.btnCustom.Click += new System.EventHandler(this.TimeSpan_Click);
            // 
            // btnNumOfSamples
            // 
            resources.ApplyResources(this.btnNumOfSamples, "btnNumOfSamples");
            this.btnNumOfSamples.Format = "0";
            this.btnNumOfSamples.MaxValue = "10000";
            this.btnNumOfSamples.Name = "btnNumOfSamples";
            this.btnNumOfSamples.Click += new System.EventHandler(this.btnNumOfSamples_Click);
            // 
            // lblNumOfSamples
            // 
            resources.ApplyResources(this.lblNumOfSamples, "lblNumOfSamples");
            this.lblNumOfSamples.BackColor2 = System.Drawing.Color.White;
            this.lblNumOfSamples.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblNumOfSamples.Name = "lblNumOfSamples";
            this.toolTip.SetToolTip(this.lblNumOfSamples, resources.GetString("lblNumOfSamples.ToolTip"));
            // 
            // btnYTD
            // 
            resources.ApplyResources(this.btnYTD, "btnYTD");
            this.btnYTD.Name = "btnYTD";
            this.btnYTD.Tag = "YTD";
            this.toolTip.SetToolTip(this.btnYTD, resources.GetString("btnYTD.ToolTip"));
            this.btnYTD.VisualStyle = Burners.Widgets.ButtonStyle.Light;
            this.btnYTD.Click += new System.EventHandler(this.TimeSpan_Click);
            // 
            // btnMTD
            // 
            resources.ApplyResources(this.btnMTD, "btnMTD");
            this.btnMTD.Name = "btnMTD";
            this.btnMTD.Tag = "MTD";
            this.toolTip.SetToolTip(this.btnMTD, resources.GetString("btnMTD.ToolTip"));
            this.btnMTD.VisualStyle = Burners.Widgets.ButtonStyle.Light;
            this.btnMTD.Click += new System.EventHandler(this.TimeSpan_Click);
            // 
            // btnWTD
            // 
            resources.ApplyResources(this.btnWTD, "btnWTD");
            this.btnWTD.Name = "btnWTD";
            this.btnWTD.Tag = "WTD";
            this.toolTip.SetToolTip(this.btnWTD, resources.GetString("btnWTD.ToolTip"));
            this.btnWTD.VisualStyle = Burners.Widgets.ButtonStyle.Light;
            this.btnWTD.Click += new System.EventHandler(this.TimeSpan_Click);
            // 
            // btnToday
            // 
            resources.ApplyResources(this.btnToday, "btnToday");
            this.btnToday.Name = "btnToday";
            this.btnToday.Tag = "Today";
            this.toolTip.SetToolTip(this.btnToday, resources.GetString("btnToday.ToolTip"));
            this.btnToday.VisualStyle = Burners.Widgets.ButtonStyle.Dark;
            this.btnToday.Click += new System.EventHandler(this.TimeSpan_Click);
            // 
            // CarbonEstimation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlEstimation);
            this.Controls.Add(this.pnlLastSample);
            this.Controls.Add(this.pnlFreeO2);
            this.Controls.Add(this.pnlFuels);
            this.Controls.Add(this.pnlScrapMix);
            this.Controls.Add(this.pnlComposition);
            this.Name = "CarbonEstimation";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Controls.SetChildIndex(this.pnlComposition, 0);
            this.Controls.SetChildIndex(this.pnlScrapMix, 0);
            this.Controls.SetChildIndex(this.pnlFuels, 0);
            this.Controls.SetChildIndex(this.pnlFreeO2, 0);
            this.Controls.SetChildIndex(this.pnlLastSample, 0);
            this.Controls.SetChildIndex(this.pnlEstimation, 0);
            this.splitContainerPPM.Panel1.ResumeLayout(false);
            this.splitContainerPPM.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPPM)).EndInit();
            this.splitContainerPPM.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlPPMOptions.ResumeLayout(false);
            this.pnlPPMOptions.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.pnlPPMFitOptions.ResumeLayout(false);
            this.pnlPPMFitOptions.PerformLayout();
            this.splitContainerTemp.Panel1.ResumeLayout(false);
            this.splitContainerTemp.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTemp)).EndInit();
            this.splitContainerTemp.ResumeLayout(false);
            this.panel1Temp.ResumeLayout(false);
            this.pnlTempOptions.ResumeLayout(false);
            this.pnlTempOptions.PerformLayout();
            this.panel2Temp.ResumeLayout(false);
            this.pnlTempFitOptions.ResumeLayout(false);
            this.pnlTempFitOptions.PerformLayout();
            this.splitContainerCarb.Panel1.ResumeLayout(false);
            this.splitContainerCarb.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCarb)).EndInit();
            this.splitContainerCarb.ResumeLayout(false);
            this.panel1Carb.ResumeLayout(false);
            this.pnlCarbOptions.ResumeLayout(false);
            this.pnlCarbOptions.PerformLayout();
            this.panel2Carb.ResumeLayout(false);
            this.pnlCarbFitOptions.ResumeLayout(false);
            this.pnlCarbFitOptions.PerformLayout();
            this.pnlComposition.ResumeLayout(false);
            this.pnlComposition.PerformLayout();
            this.pnlScrapMix.ResumeLayout(false);
            this.pnlScrapMix.PerformLayout();
            this.pnlFuels.ResumeLayout(false);
            this.pnlFreeO2.ResumeLayout(false);
            this.pnlFreeO2.PerformLayout();
            this.pnlLastSample.ResumeLayout(false);
            this.pnlEstimation.ResumeLayout(false);
            this.pnlEstimationcharts.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPagePPM.ResumeLayout(false);
            this.tabPageTemp.ResumeLayout(false);
            this.tabPageCarbon.ResumeLayout(false);
            this.pnlEstimationOptions.ResumeLayout(false);
            this.gprFilteredBy.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Owns the tooltip and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CustomGroupBox pnlComposition;
        private CustomLabel lblCUnits;
        private NumericDisplay dplyC;
        private CustomLabel lblC;
        private CustomLabel lblMnUnits;
        private NumericDisplay dplyMn;
        private CustomLabel lblMn;
        private CustomLabel lblSiUnits;
        private NumericDisplay dplySi;
        private CustomLabel lblSi;
        private CustomGroupBox pnlScrapMix;
        /// <summary>
        /// Its title is set at run time by UpdateUOMTags from the "Total O2 Req" unit.
        /// </summary>
        private CustomGroupBox pnlFuels;
        private NumericDisplay dplyScrapC;
        private CustomLabel lblScrapC;
        private NumericDisplay dplyScrapMn;
        private CustomLabel lblScrapMn;
        private NumericDisplay dplyScrapSi;
        private CustomLabel lblScrapSi;
        private CustomGroupBox pnlFreeO2;
        private CustomLabel lblFreeO2TonUnits;
        private NumericDisplay dplyFreeO2Ton;
        private CustomLabel lblFreeO2Ton;
        private CustomLabel lblTotalO2ReqUnits;
        private NumericDisplay dplyTotalO2Req;
        private CustomLabel lblTotalO2Req;
        private CustomLabel lblTotalO2InjectedUnits;
        private NumericDisplay dplyTotalO2Injected;
        private CustomLabel lblTotalO2Injected;
        private CustomGroupBox pnlLastSample;
        private NumericDisplay dplyLastC;
        private CustomLabel lblLastC;
        private NumericDisplay dplyLastPPM;
        private CustomLabel lblPPM;
        private NumericDisplay dplyLastTemperature;
        private CustomLabel lblTemperature;
        private CustomLabel lblDensityUnits;
        private NumericDisplay dplyDensity;
        private CustomLabel lblDensity;
        private NumericDisplay dplyCH4Injected;
        private CustomLabel lblCH4Injected;
        private NumericDisplay dplyCInjected;
        private CustomLabel lblCInjected;
        private NumericDisplay dplyTopFeedC;
        private CustomLabel lblTopFeedC;
        private NumericDisplay dplyChargeC;
        private CustomLabel lblChargeC;
        private CustomGroupBox pnlEstimation;
        /// <summary>
        /// Bound in the designer to "CarbEstim.TotalO2Req" with three decimals.
        /// </summary>
        private NumericDisplay dplyTotalFuels;
        private CustomLabel lblTotalFuels;
        private CustomLabel customLabel15;
        private NumericDisplay dplyEstimC;
        private NumericDisplay dplyEstimPPM;
        private NumericDisplay dplyEstimTemperature;
        private CustomLabel customLabel17;
        private CustomLabel lblWeight;
        private CustomLabel lblType;
        private CustomLabel lblTotalWeightUnits;
        /// <summary>
        /// Set only by UpdateScrapMix, as the sum of the nonzero slot weights.
        /// </summary>
        private NumericDisplay dplyTotalWeight;
        private CustomLabel lblTotalWeight;
        /// <summary>
        /// Receives the ScrapRow controls at run time from UpdateScrapMix.
        /// </summary>
        private FlowLayoutPanel pnlScraps;
        private CustomLabel lblPct;
        private CustomLabel lbllblCWgtUnits;
        private NumericDisplay dplyCWgt;
        private CustomLabel lblCWgt;
        private CustomLabel lblMnWgtUnits;
        private NumericDisplay dplyMnWgt;
        private CustomLabel lblMnWgt;
        private CustomLabel lblSiWgtUnits;
        private NumericDisplay dplySiWgt;
        private CustomLabel lblSiWgt;
        private Panel pnlEstimationcharts;
        private Panel pnlEstimationOptions;
        private GroupBox gprFilteredBy;
        private CustomButton btnYTD;
        private CustomButton btnMTD;
        private CustomButton btnWTD;
        /// <summary>
        /// Starts with the Dark style, matching the first request made in the constructor.
        /// </summary>
        private CustomButton btnToday;
        private ToolTip toolTip;
        /// <summary>
        /// Its IntValue is read on the worker thread as the sample limit. The designer caps it at
        /// 10000.
        /// </summary>
        private NumericInput btnNumOfSamples;
        private CustomLabel lblNumOfSamples;
        /// <summary>
        /// Set from code to the mean of the measured PPM of the last non-empty load.
        /// </summary>
        private NumericDisplay dplyAvgPPM;
        private CustomLabel lblAvgPPM;
        /// <summary>
        /// Bound in the designer to "CarbEstim.AimPPM".
        /// </summary>
        private NumericDisplay dplyAimPPM;
        private CustomLabel lblAimPPM;
        /// <summary>
        /// Shows either the sample count with the span or the no-samples message.
        /// </summary>
        private CustomLabel lblResultInfo;
        private SplitContainer splitContainerPPM;
        private Burners.Widgets.CustomZedGraph.CustomZedGraph graphPPM;
        private Panel pnlPPMOptions;
        private Burners.Widgets.CustomZedGraph.CustomZedGraph graphPPMFit;
        private Panel pnlPPMFitOptions;
        /// <summary>
        /// Its "Custom" tag sends TimeSpan_Click to the date range dialog.
        /// </summary>
        private CustomButton btnCustom;
        private CustomCheckBox ckbPPMEstimFit;
        private CustomCheckBox ckbPPMEstim2;
        private CustomButton btnPPMEstimFitScale;
        private CustomCheckBox ckbPPMReal;
        private CustomCheckBox ckbPPMEstim1;
        private Panel panel1;
        private Panel panel2;
        private CustomButton btnPPMEstimScale;
        /// <summary>
        /// Its ValueChanged event refreshes the scrap mix.
        /// </summary>
        private NumericDisplay dplySample;
        private CustomButton btnPPMEstimZoomOutAll;
        private CustomButton btnPPMEstimFitZoomOutAll;
        private TabControl tabControl;
        private TabPage tabPagePPM;
        private TabPage tabPageTemp;
        private TabPage tabPageCarbon;
        private SplitContainer splitContainerTemp;
        private Panel panel1Temp;
        private Burners.Widgets.CustomZedGraph.CustomZedGraph graphTemp;
        private Panel pnlTempOptions;
        private CustomButton btnTempEstimZoomOutAll;
        private CustomButton btnTempEstimScale;
        private CustomCheckBox ckbTempReal;
        private CustomCheckBox ckbTempEstim1;
        private Panel panel2Temp;
        private Burners.Widgets.CustomZedGraph.CustomZedGraph graphTempFit;
        private Panel pnlTempFitOptions;
        private CustomButton btnTempEstimFitZoomOutAll;
        private CustomButton btnTempEstimFitScale;
        private CustomCheckBox ckbTempEstimFit;
        private CustomCheckBox ckbTempEstim2;
        private SplitContainer splitContainerCarb;
        private Panel panel1Carb;
        private Burners.Widgets.CustomZedGraph.CustomZedGraph graphCarb;
        private Panel pnlCarbOptions;
        private CustomButton btnCarbEstimZoomOutAll;
        private CustomButton btnCarbEstimScale;
        private CustomCheckBox ckbCarbReal;
        private CustomCheckBox ckbCarbEstim1;
        private Panel panel2Carb;
        private Burners.Widgets.CustomZedGraph.CustomZedGraph graphCarbFit;
        private Panel pnlCarbFitOptions;
        private CustomButton btnCarbEstimFitZoomOutAll;
        private CustomButton btnCarbEstimFitScale;
        private CustomCheckBox ckbCarbEstimFit;
        private CustomCheckBox ckbCarbEstim2;
        private CustomLabel lblSamples;
        /// <summary>
        /// Holds three items from resources. The selected index is cast to CarbEstimSampleFilter
        /// for each request.
        /// </summary>
        private CustomComboBox cmbOpts;

        #endregion
    }
}
