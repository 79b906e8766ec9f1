/*
 * Shows how selected heat and slag variables behave across ranges of a chosen x-axis sample
 * variable. Samples for a date range are fetched on a background worker, grouped into x-axis
 * buckets and averaged per bucket, then plotted as text-labelled points alongside a per-bucket
 * sample count. Every fetch goes through Request, which starts _workerSamples only when it is
 * idle. WorkerSamples_RunWorkerCompleted then loads the returned table into _originalSeries on the
 * UI thread, rebuilds the buckets in _stepIndexes, fills _finalSeries and runs the caller's
 * optional callback. The x-axis filter, step, radio buttons and condition panel feed
 * UpdateFilteredSeries, which rebuilds buckets from data already loaded. CreateMemento, SetMemento
 * and DefaultState save and restore the range, x-axis settings, pencil sets and conditions.
 */
namespace Burners.UI.Compounds
{
    #region Using Directives

using System.Globalization;
using Burners.Data.Entities;
    using Kernel.Message;
using System;
    using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
    using System.Media;
using System.Windows.Forms;
using Burners.Data;
    using Burners.DataClient;
using Burners.Diagnostics;
using Util = Burners.UI.Util;
    using Burners.LogPackage;
    using Burners.UI.Dialogs;
    using Burners.UI.Model;
    using Burners.Widgets;
using Burners.Widgets.CustomZedGraph;
using ZedGraph;

#endregion

    public partial class SlagPerformance : UserControl
    {
        #region Constants

        /// <summary>
        /// Path of the synthetic series that holds the number of samples in each x-axis bucket.
        /// FillFinalSeries fills it from the bucket sizes, and LoadPencilSets skips it because
        /// penItemSamplesCount is its fixed legend item.
        /// </summary>
        private const string SampleCountName = "SampleCount";
        /// <summary>
        /// Upper bound on the bucket count in GetStepsIndexes. When the range divided by the user's
        /// step exceeds it, the step becomes a tenth of the range. For example, 0 to 1000 with step
        /// 5 would make 200 buckets, so the step becomes 100 and ten buckets are made.
        /// </summary>
        public const double MaxSteps = 100;

        #endregion

        #region Event declarations

        /// <summary>
        /// Raised from the completion handler with the error message and the exception when a fetch
        /// fails; nothing is shown when no handler is attached.
        /// </summary>
        public event MessageDialog ShowMessageDialogRequested;

        #endregion

        #region Fields

        /// <summary>
        /// Contains the initial date for the current analysis
        /// </summary>
        private DateTime _from;

        /// <summary>
        /// Contains the final date for the current analysis
        /// </summary>
        private DateTime _to;

        /// <summary>
        /// Contains the date range selector that's currently selected
        /// </summary>
        private CustomButton _selectedTimeSpanButton;

        /// <summary>
        /// Contains the date range selector that the user has selected but the process isn't finished yet
        /// </summary>
        private CustomButton _clickedTimeSpanButton;

        /// <summary>
        /// Contains the working state control
        /// </summary>
        private WorkingStateControl _wscSlagPerfromance = new WorkingStateControl();

        /// <summary>
        /// Contains the worker in charge of retrieve the samples from the server
        /// </summary>
        private BackgroundWorker _workerSamples = new BackgroundWorker();

        /// <summary>
        /// Contains the variable manager
        /// </summary>
        private IVarsManager _varsManager;

        /// <summary>
        /// Contains the condition elements
        /// </summary>
        private readonly List<ConditionDescription> _conditions = new List<ConditionDescription>();

        /// <summary>
        /// Contains the list of parameters to filter
        /// </summary>
        private SerieCollection _finalSeries = new SerieCollection();

        /// <summary>
        /// Contains the list of all parameters showed on the graph plus slagSamples.featureCount parameters to filter and the complementaries for sigma values
        /// </summary>
        private SerieCollection _originalSeries = new SerieCollection();

        /// <summary>
        /// Filter tracker
        /// </summary>
        private FilteredSerieTracker _filterTracker = new FilteredSerieTracker();

        /// <summary>
        /// Contains the list of filtered series (variables with FTX prefix)
        /// </summary>
        private Dictionary<string, IFilteredSerie> _filteredSeries = new Dictionary<string, IFilteredSerie>();

        /// <summary>
        /// Contains the pencil sets to be show on graph
        /// </summary>
        private PencilSetCollection _pencilSetCollection = new PencilSetCollection();

        /// <summary>
        /// Contains the widgets related to the pencil sets
        /// </summary>
        private Dictionary<string, PencilItemRemovable> _pencilItems = new Dictionary<string, PencilItemRemovable>();

        /// <summary>
        /// Contains the x-axis groups
        /// </summary>
        private Dictionary<string, List<int>> _stepIndexes = new Dictionary<string, List<int>>();

        /// <summary>
        /// Contains the colors for the pencils
        /// </summary>
        private Dictionary<string, Color> _colors = new Dictionary<string, Color>();

        /// <summary>
        /// Fixed legend item for the sample-count series. It sits in pnlPencils but not in
        /// _pencilItems, so Request(from, to) and ClearPencilSets never touch it. It has no
        /// label-click or removal handlers.
        /// </summary>
        private PencilItem penItemSamplesCount = new PencilItem();

        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public SlagPerformance()
        {
            // Must run first, because every later step uses the controls it creates.
            InitializeComponent();

            // The working-state overlay is docked over the chart panel and brought to the front,
            // so it covers the panel while a fetch runs. Request shows it and the completion
            // handler hides it.
            pnlSlagPerformance.Controls.Add(_wscSlagPerfromance);
            _wscSlagPerfromance.Dock = DockStyle.Fill;
            _wscSlagPerfromance.BringToFront();
            _wscSlagPerfromance.Visible = false;

            // The graph's x axis starts from the radio button checked in the designer. It uses the
            // text axis type, so the bucket keys from UpdateXAxisSteps show as category labels.
            graphSlagPerformance.XAxisPath = XAxisPath;
            graphSlagPerformance.XAxisTitle = XAxisTitle;
            graphSlagPerformance.XAxisType = AxisType.Text;

            // Today starts as the selected range button, matching the Tertiary style it gets in
            // the designer.
            _selectedTimeSpanButton = btnToday;

            // The initial range is the last 24 hours. The first completed fetch replaces it with
            // its own range.
            _to = DateTime.Now;
            _from = _to.AddDays(-1);

            // A single worker serves every fetch. DoWork calls the server on a worker thread and
            // RunWorkerCompleted applies the result to the controls.
            _workerSamples.DoWork += WorkerSamples_DoWork;
            _workerSamples.RunWorkerCompleted += WorkerSamples_RunWorkerCompleted;

            // Runtime setup that needs the screen manager's variable manager and the variable
            // resources.
            if (!DesignMode)
            {
                _varsManager = ScreenManager.Instance.VarsManager;
                conditionPanel.VarsManager = _varsManager;
                conditionPanel.ResourceManager = Properties.Variables.ResourceManager;

                // The sample-count item plots the SampleCount series as violet diamonds on a solid
                // line, and its label cannot be toggled.
                penItemSamplesCount.Path = SampleCountName;
                penItemSamplesCount.Caption = Properties.Resources.samplesCount;
                penItemSamplesCount.BackColor = Color.White;
                penItemSamplesCount.AutoSizeCaption = true;
                penItemSamplesCount.IsLineVisible = true;
                penItemSamplesCount.LineColor = Color.Violet;
                penItemSamplesCount.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                penItemSamplesCount.ShowSymbolPreferences = true;
                penItemSamplesCount.ShowLinePreferences = true;
                penItemSamplesCount.SymbolType = SymbolType.Diamond;
                penItemSamplesCount.ToggleableLabel = false;
                // It shares the checked and preference handlers with the removable items, so it
                // can be shown, hidden or restyled the same way.
                penItemSamplesCount.CheckedChanged += item_CheckedChanged;
                penItemSamplesCount.PreferencesChanged += item_PreferencesChanged;
                pnlPencils.Controls.Add(penItemSamplesCount);
            }

            // Double-clicking a point opens a detail chart for that bucket's raw samples.
            graphSlagPerformance.DoubleClickEvent += graphSlagPerformance_DoubleClickEvent;
        }



        #endregion

        #region Properties

        #region XAxisPath

        /// <summary>
        /// The Tag of the checked radio button gives the path; when B3Sample is not checked,
        /// MgOSatDif is used, so a path is always returned. This is the key into _originalSeries,
        /// _filteredSeries and _finalSeries for the x values.
        /// </summary>
        protected string XAxisPath => rdbB3Sample.Checked ? rdbB3Sample.Tag.ToString() : rdbMgOSatDif.Tag.ToString();

        #endregion

        #region XAxisTitle

        /// <summary>
        /// Picks the axis title from the checked radio button's text by the same rule as XAxisPath.
        /// </summary>
        protected string XAxisTitle => rdbB3Sample.Checked ? rdbB3Sample.Text : rdbMgOSatDif.Text;

        #endregion

        #endregion

        #region Private Methods and Event Handlers

        #region AddVariable

        /// <summary>
        /// Adds a pencil for path to psets if it is missing and records its color. Sets are keyed
        /// by the variable config Id when _varsManager knows the path, and otherwise by the path
        /// itself with a new VarConfig. Paths with the same Id therefore share one set and one
        /// axis. Repeat calls for the same path change nothing.
        /// </summary>
        private void AddVariable(string path, Color color, PencilSetCollection psets)
        {
            var psetId = path;
            var varConfig = _varsManager.GetByPath(path);

            if (varConfig != null)
            {
                psetId = varConfig.Id;
            }

            // Each newly created set goes on the opposite side from the previous new set by
            // flipping _isY2: the first set goes on Y, the second on Y2 and the third on Y again.
            // DefaultState also calls this method, so reading that property advances the toggle
            // too.
            if (!psets.Contains(psetId))
            {
                psets.Add(new PencilSet(psetId, varConfig == null ? new VarConfig(psetId) : varConfig));
                psets[psetId].IsY2Axis = _isY2;
                _isY2 = !_isY2;
            }

            if (!psets[psetId].Contains(path))
            {
                psets[psetId].Add(Pencil.CreateSymbolLineTrend(path, color, SymbolType.Default));
            }

            // _colors keeps the first color given to a path. ColorRotator reads its values to pick
            // the next color for a new variable.
            if (!_colors.ContainsKey(path))
            {
                _colors.Add(path, color);
            }
        }

        #endregion

        #region RemoveVariable

        /// <summary>
        /// Undoes AddVariable for one path by dropping its pencil. When the set becomes empty, the
        /// set and its graph axis are dropped as well. The curve and the color are removed in every
        /// case. The data in _originalSeries and _finalSeries is not touched here.
        /// </summary>
        private void RemoveVariable(string path)
        {
            var psetId = _pencilSetCollection.GetIdByPath(path);
            if (!string.IsNullOrEmpty(psetId))
            {
                _pencilSetCollection[psetId].Remove(path);
                if (_pencilSetCollection[psetId].Count == 0)
                {
                    graphSlagPerformance.RemoveAxis(psetId);
                    _pencilSetCollection.Remove(psetId);
                }
            }

            HideCurve(path);
            _colors.Remove(path);
        }

        #endregion

        #region Request

        /// <summary>
        /// Request data from web service (samples)
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        private void Request(DateTime from, DateTime to)
        {
            // A full reload requests every removable item's path plus both x-axis candidates. The
            // sample-count item is not in _pencilItems and is not added here.
            var paths = new List<string>();
            foreach (var pencilItem in _pencilItems.Values)
            {
                paths.Add(pencilItem.Path);
            }

            if (!paths.Contains(rdbB3Sample.Tag.ToString()))
            {
                paths.Add(rdbB3Sample.Tag.ToString());
            }

            if (!paths.Contains(rdbMgOSatDif.Tag.ToString()))
            {
                paths.Add(rdbMgOSatDif.Tag.ToString());
            }

            // Passing reload as true makes the completion handler reset all series before loading
            // and rebuild the x-axis buckets.
            Request(paths, from, to, true);
        }

        /// <summary>
        /// Request data from web service (samples)
        /// </summary>
        /// <param name="paths"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="reload"></param>
        private void Request(ICollection<string> paths, DateTime from, DateTime to, bool reload)
        {
            // Same request with no follow-up callback.
            Request(paths, from, to, reload, null);
        }

        /// <summary>
        /// Request data from web service (samples)
        /// </summary>
        /// <param name="paths"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="reload"></param>
        /// <param name="callback"></param>
        private void Request(ICollection<string> paths, DateTime from, DateTime to, bool reload, SlagSamplesCallback callback)
        {
            // Only one fetch runs at a time. A call made while the worker is busy is dropped
            // without notice, and its callback never runs. The overlay is shown here and hidden in
            // the completion handler's finally block.
            if (!_workerSamples.IsBusy)
            {
                lock (_workerSamples)
                {
                    _wscSlagPerfromance.Show();
                    _workerSamples.RunWorkerAsync(new SlagSamplesRequestArgument(paths, from, to, reload, callback));
                }
            }
        }

        /// <summary>
        /// Registers a path in all three series stores the first time it is seen. The raw series
        /// goes into _originalSeries and the per-bucket series into _finalSeries. A FilteredSerie
        /// wrapper over the raw series is subscribed to _filterTracker so condition expressions
        /// reach it. The graph receives the per-bucket series, once per path.
        /// </summary>
        private void AddSerie(string path)
        {
            if (!_originalSeries.Contains(path))
            {
                _originalSeries.Add(path);
                _finalSeries.Add(path);

                IFilteredSerie f = new FilteredSerie(_originalSeries[path]);
                _filteredSeries.Add(f.Name, f);

                _filterTracker.Subscribe(f);
            }

            if (!graphSlagPerformance.ContainsSerie(path))
            {
                graphSlagPerformance.AddSerie(_finalSeries[path]);
            }
        }

        #endregion

        #region UpdatePencilItem

        /// <summary>
        /// Points an existing removable item at a new path. The old variable is removed and the
        /// item is re-keyed through GetItemKey and relabelled. Its existing Pencil object then
        /// moves into the set for the new path. Unlike AddVariable, this does not create a pencil,
        /// flip _isY2 or touch _colors. Nothing happens when item is null or the path is unchanged.
        /// </summary>
        private void UpdatePencilItem(PencilItemRemovable item, string path)
        {
            if (item != null)
            {
                // Tag holds the item's key in _pencilItems, so it is read before the key is
                // replaced.
                string oldKey = item.Tag as string;
                string oldPath = item.Path;

                if (oldPath != path)
                {
                    RemoveVariable(oldPath);
                    _pencilItems.Remove(oldKey);

                    item.Path = path;
                    item.Pencil.Label.Text = item.Path;
                    item.Caption = Util.Translate(Properties.Variables.ResourceManager, path);

                    var key = GetItemKey(item.Path);
                    item.Tag = key;
                    _pencilItems.Add(key, item);

                    // The set id follows the same rule as AddVariable: the config Id when the path
                    // is known, else the path.
                    var psetId = item.Path;
                    var varConfig = _varsManager.GetByPath(item.Path);

                    if (varConfig != null)
                    {
                        psetId = varConfig.Id;
                    }

                    if (!_pencilSetCollection.Contains(psetId))
                    {
                        _pencilSetCollection.Add(new PencilSet(psetId, varConfig == null ? new VarConfig(psetId) : varConfig));
                    }

                    if (!_pencilSetCollection[psetId].Contains(item.Pencil.Path))
                    {
                        _pencilSetCollection[psetId].Add(item.Pencil);
                    }

                    // retrieve new series
                    string[] paths = new[] { item.Path };
                    DateTime from = _from;
                    DateTime to = _to;
                    bool reload = false;

                    // Runs after the data arrives. Checking the item raises its checked event,
                    // which draws the curve. If the item is already checked, the handler is called
                    // directly so the curve is redrawn for the new path either way.
                    SlagSamplesCallback updatePencilItem = delegate
                                                {
                                                    if (!item.Checked)
                                                    {
                                                        item.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        item_CheckedChanged(item, EventArgs.Empty);
                                                    }
                                                };

                    // A non-reload fetch of only the new path over the current range, so the other
                    // series keep their data.
                    Request(paths, from, to, reload, updatePencilItem);
                }
            }
        }

        #endregion

        #region UpdateXAxisSteps

        /// <summary>
        /// Update x-axis values
        /// </summary>
        private void UpdateXAxisSteps()
        {
            // Rebuilds the bucket map from the x-axis filtered series. It finds the indexes that
            // pass the min/max filter and their value range, splits that range into buckets, and
            // makes the bucket keys the graph's text labels. When no index passes, _stepIndexes
            // and the labels keep their previous contents.
            double tmpMin, tmpMax;
            int[] filteredIndexes = GetFilteredIndexes(_filteredSeries[XAxisPath], out tmpMin, out tmpMax);

            if (filteredIndexes.Length > 0)
            {
                _stepIndexes = GetStepsIndexes(
                    filteredIndexes,
                    tmpMin,
                    tmpMax
                );

                // The labels follow the enumeration order of _stepIndexes. FillFinalSeries and the
                // double-click handler walk it in the same order, so position i on the axis, value
                // i of each final series and bucket i are the same group.
                var xAxisLabels = new string[_stepIndexes.Keys.Count];
                _stepIndexes.Keys.CopyTo(xAxisLabels, 0);

                graphSlagPerformance.XAxixLabels = xAxisLabels;
            }
        }

        #endregion

        #region UpdateFilteredSeries

        /// <summary>
        /// Recomputes the plotted points from data already loaded, without fetching. _finalSeries
        /// is reset first and refilled only when the current x-axis path already has a filtered
        /// series. Otherwise the points stay empty until a fetch brings that path.
        /// </summary>
        private void UpdateFilteredSeries()
        {
            _finalSeries.ResetSeries();

            if (_filteredSeries.ContainsKey(XAxisPath))
            {
                UpdateXAxisSteps();
                // Every series with a filtered wrapper is refilled, so the bucket means reflect
                // the current condition expression.
                FillFinalSeries(_filteredSeries.Keys);
                graphSlagPerformance.Refresh();
            }
        }
        #endregion

        #region GetFilteredIndexes
        /// <summary>
        /// Get the indexes of the values that fit into the filter provided  by the user
        /// Find also minimum and maximum values
        /// </summary>
        private int[] GetFilteredIndexes(ISerie xSerie, out double min, out double max)
        {
            // Scans the x values once, keeping an index when the filter checkbox is off or the
            // value lies within btnMin..btnMax inclusive. Min and max are tracked over kept values
            // only. For values 3, 8 and 15 with a filter of 5..20, it returns indexes 1 and 2 with
            // min 8 and max 15. When nothing is kept, min stays double.MaxValue and max
            // double.MinValue.
            var indexList = new List<int>();

            var xItems = xSerie.Items;
            max = double.MinValue;
            min = double.MaxValue;
            for (int i = 0; i < xItems.Length; i++)
            {
                double value = xItems[i];
                if (!ckbFilterXAxis.Checked || (value <= btnMax.DoubleValue && value >= btnMin.DoubleValue))
                {
                    indexList.Add(i);
                    min = value < min ? value : min;
                    max = value > max ? value : max;
                }
            }

            return indexList.ToArray();
        }
        #endregion

        #region GetStepsIndexes
        /// <summary>
        /// Divide values into groups
        /// </summary>
        private Dictionary<string, List<int>> GetStepsIndexes(int[] filteredIndexes, double min, double max)
        {
            // Splits min..max into buckets and assigns each filtered index to the bucket holding
            // its x value. A step of zero or less means ten equal buckets.
            var steps = new List<double[]>();

            double step = btnStep.DoubleValue <= 0 ? (max - min) / 10.0 : btnStep.DoubleValue;

            // if the number of steps exceeds MaxSteps, fall back to ten steps
            if ((max - min) / step > MaxSteps)
            {
                step = (max - min) / 10.0;
            }

            // The last bucket is clamped to max. Bucket ends are exclusive, except that the last
            // bucket also takes a sample equal to max. When min equals max the loop never runs, so
            // no buckets are made.
            for (double i = min; i < max; i += step)
            {
                // Example: min 0, max 25 and step 10 give the buckets 0-10, 10-20 and 20-25, the
                // last clamped. With step 0 the step becomes 2.5, giving ten buckets from 0.0 -
                // 2.5 through 22.5 - 25.0.
                double vStep = i + step;
                if (vStep >= max)
                    vStep = max;

                steps.Add(new[] { i, vStep });
            }

            // Each bucket gets a key as soon as the first index is processed, so empty buckets
            // still become labels, with an empty list.
            var stepIndexes = new Dictionary<string, List<int>>();
            foreach (int idx in filteredIndexes)
            {
                // The indexes come from the filtered x series, but bucket placement reads the raw
                // x value at the same index.
                double xItem = _originalSeries[XAxisPath][idx];
                foreach (var step2 in steps)
                {
                    // The key is both the x-axis label and the range that later gets parsed back
                    // by splitting on " - ". It is formatted with one decimal in the invariant
                    // culture, and the parsers read it with the invariant culture.
                    string key = string.Format(CultureInfo.InvariantCulture, "{0:0.0} - {1:0.0}", step2[0], step2[1]);
                    if (!stepIndexes.ContainsKey(key))
                    {
                        stepIndexes.Add(key, new List<int>());
                    }

                    // With buckets 10-20 and 20-25, a value of 20 lands only in 20-25 because ends
                    // are exclusive. A value of 25, equal to max, lands in 20-25 through the
                    // second clause.
                    if (xItem >= step2[0] && (xItem < step2[1] || (xItem == max && step2[1] == max)))
                    {
                        stepIndexes[key].Add(idx);
                    }
                }
            }
            return stepIndexes;
        }
        #endregion

        #region FillFinalSeries

        /// <summary>
        /// Appends one mean per bucket to each listed final series, in _stepIndexes order, by
        /// averaging the filtered values at the bucket's indexes. Indexes 2 and 5 holding 4 and 6
        /// give 5. An empty bucket gives 0 divided by 0, which is NaN in double arithmetic. Each
        /// path must exist in both _filteredSeries and _finalSeries.
        /// </summary>
        private void FillFinalSeries(ICollection<string> paths)
        {
            foreach (var path in paths)
            {
                foreach (var idxStep in _stepIndexes)
                {
                    double mean = 0;
                    foreach (var idx in idxStep.Value)
                    {
                        mean += _filteredSeries[path][idx];
                    }

                    mean /= idxStep.Value.Count;
                    _finalSeries[path].Add(mean);
                }
            }

            // The count series is reset and refilled from the bucket sizes on each call, whichever
            // paths were passed, so afterwards it holds one count per bucket.
            if (_finalSeries.Contains(SampleCountName))
            {
                _finalSeries[SampleCountName].Reset();
            }

            foreach (var item in _stepIndexes.Values)
            {
                _finalSeries[SampleCountName].Add(item.Count);
            }
        }
        #endregion

        #region ClearPencilItems

        /// <summary>
        /// Clear pencil items and sets
        /// </summary>
        private void ClearPencilSets()
        {
            // The keys are copied first, because removing entries while enumerating a Dictionary's
            // keys throws. Each item is unhooked and taken out of the panel. penItemSamplesCount
            // is untouched because it is not in _pencilItems. The pencil sets are cleared, but the
            // series data stays.
            var keys = new string[_pencilItems.Keys.Count];
            _pencilItems.Keys.CopyTo(keys, 0);

            foreach (string key in keys)
            {
                _pencilItems[key].LabelClick -= item_LabelClick;
                _pencilItems[key].CheckedChanged -= item_CheckedChanged;
                _pencilItems[key].ItemRemoved -= item_ItemRemoved;

                pnlPencils.Controls.Remove(_pencilItems[key]);
                _pencilItems.Remove(key);
            }

            _pencilSetCollection.Clear();
        }

        #endregion

        #region CreatePencilItem

        /// <summary>
        /// Builds a removable legend item with a translated caption and wires all four item
        /// handlers. The caller adds it to the panel and to _pencilItems.
        /// </summary>
        private PencilItemRemovable CreatePencilItem(Pencil pencil)
        {
            var item = new PencilItemRemovable(pencil);
            item.AutoSizeCaption = true;
            item.Caption = Util.Translate(Properties.Variables.ResourceManager, pencil.Path);
            item.BackColor = Color.LightGray;
            item.LabelClick += item_LabelClick;
            item.CheckedChanged += item_CheckedChanged;
            item.ItemRemoved += item_ItemRemoved;
            item.PreferencesChanged += item_PreferencesChanged;
            return item;
        }

        #endregion

        #region LoadPensilSets

        /// <summary>
        /// Synthesize pencil sets in chart and create pencil items in panel
        /// </summary>
        private void LoadPencilSets(PencilSetCollection psetCollection)
        {
            // Applies each set's axis configuration to the graph. It creates a legend item, key
            // and series for each pencil except SampleCount, whose fixed item already exists. No
            // curves are drawn here; the callback of SetMemento's fetch draws them after the data
            // arrives.
            foreach (PencilSet pset in psetCollection)
            {
                graphSlagPerformance.SetAxisConfiguration(pset);

                foreach (Pencil pencil in pset.Pencils)
                {
                    if (!pencil.Path.Equals(SampleCountName))
                    {
                        var item = CreatePencilItem(pencil);
                        pnlPencils.Controls.Add(item);

                        var key = GetItemKey(pencil.Path);
                        item.Tag = key;
                        _pencilItems.Add(key, item);

                        AddSerie(pencil.Path);
                    }
                }
            }
        }

        #endregion

        #region ShowCurve

        /// <summary>
        /// create curve to the graph
        /// </summary>
        /// <param name="pset"></param>
        /// <param name="pencil"></param>
        /// <param name="caption"></param>
        private void ShowCurve(PencilSet pset, Pencil pencil, string caption)
        {
            // Draws a pencil only when the graph already holds its series. The set's axis is added
            // on the Y or Y2 side according to IsY2Axis. Any existing curve for the path is
            // removed before the new one is added, so repeat calls redraw the curve rather than
            // duplicate it.
            if (graphSlagPerformance.ContainsSerie(pencil.Path))
            {
                if (pset.IsY2Axis)
                {
                    graphSlagPerformance.AddY2Axis(caption, pset);
                }
                else
                {
                    graphSlagPerformance.AddYAxis(caption, pset);
                }

                graphSlagPerformance.RemoveCurve(pset.Id, pencil.Path);
                graphSlagPerformance.AddCurve(Util.Translate(Properties.Variables.ResourceManager, pencil.Path), pset.Id, pencil);
            }
        }

        #endregion

        #region HideCurve

        /// <summary>
        /// hide curve to the graph
        /// </summary>
        /// <param name="path"></param>
        private void HideCurve(string path)
        {
            // Removes only the curve for the path; the axis and pencil set stay.
            graphSlagPerformance.RemoveCurve(path);
        }

        #endregion

        #region GetItemKey

        /// <summary>
        /// Get key from specific path
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string GetItemKey(string path)
        {
            // Builds a short unique key for _pencilItems from the text after the last dot.
            // "SlagSample.FeO" gives "FeO", or "FeO_1" if that is taken. If "FeO_1" is taken too,
            // the suffix is appended to the already suffixed text, giving "FeO_1_2". A path
            // without a dot is used whole.
            string result = path;
            int addedValue = 0;

            if (result.LastIndexOf('.') >= 0)
            {
                result = result.Substring(result.LastIndexOf('.') + 1);
            }

            while (_pencilItems.ContainsKey(result))
            {
                result = string.Format(CultureInfo.InvariantCulture, "{0}_{1}", result, ++addedValue);
            }

            return result;
        }

        #endregion

        #region Worker

        /// <summary>
        /// Runs on the worker thread and returns the same argument object as e.Result. Samples is
        /// filled when the server returned a table and left null otherwise. Any failure, including
        /// no connection, is thrown as DataClientException and reaches the completion handler as
        /// e.Error.
        /// </summary>
        private void WorkerSamples_DoWork(object sender, DoWorkEventArgs e)
        {
            var arg = e.Argument as SlagSamplesRequestArgument;
            if (WebClient.Instance.Connected)
            {
                try
                {
                    var paths = new List<string>(arg.Paths);
                    // Util.ToUniversalTime converts From and To for the call, but the argument
                    // keeps the unconverted values, which the completion handler copies into _from
                    // and _to.
                    Kernel.Message.Table data = WebClient.Instance.GetSlagAndHeatSampleTable(
                        paths,
                        Util.ToUniversalTime(arg.From),
                        Util.ToUniversalTime(arg.To)
                    );

                    if (data != null)
                    {
                        arg.Samples = data;
                    }

                    e.Result = arg;
                }
                catch (Exception ex)
                {
                    throw new DataClientException(global::Burners.UI.Properties.Messages.ErrorGetHeatSlagSamples, ex);
                }
            }
            else
            {
                throw new DataClientException(global::Burners.UI.Properties.Messages.WebServerNotAvailable);
            }
        }


        /// <summary>
        /// Applies a finished fetch on the UI thread. The work is posted with BeginInvoke when this
        /// runs off that thread and run directly otherwise. Any exception inside is logged, and the
        /// overlay is hidden in every case.
        /// </summary>
        private void WorkerSamples_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MethodInvoker method = new MethodInvoker(
                () =>
                {

                    try
                    {
                        string msg = "";
                        // On error the message is forwarded and msg stays empty. The info label
                        // then shows the unchanged previous range with no status text.
                        if (e.Error != null)
                        {
                            if (ShowMessageDialogRequested != null)
                            {
                                ShowMessageDialogRequested(e.Error.Message, e.Error);
                            }
                        }
                        else if (e.Result != null && e.Result is SlagSamplesRequestArgument && !e.Cancelled)
                        {
                            var req = e.Result as SlagSamplesRequestArgument;
                            // The range is committed only when the worker returned a result, so
                            // after a failed fetch _from and _to keep the previous range.
                            _from = req.From;
                            _to = req.To;

                            // Ensures the count series exists before FillFinalSeries writes to it.
                            AddSerie(SampleCountName);

                            if (req.Samples != null)
                            {
                                // Each column name maps through the table's Properties to a
                                // variable path. New paths get series, and known paths are reset
                                // so the new rows replace their old data instead of extending it.
                                foreach (Column col in req.Samples.Columns)
                                {
                                    string variable = (string)req.Samples.Properties[col.Name];
                                    if (!_originalSeries.Contains(variable))
                                    {
                                        AddSerie(variable);
                                    }
                                    else
                                    {
                                        _originalSeries[variable].Reset();
                                        _finalSeries[variable].Reset();
                                    }
                                }

                                // On a reload, ResetSeries runs on both collections after the
                                // per-column resets and before any rows are appended.
                                if (req.Reload)
                                {
                                    _originalSeries.ResetSeries();
                                    _finalSeries.ResetSeries();
                                }

                                // Appends each row's value to the raw series of every column,
                                // converting with the invariant culture.
                                foreach (DataLine line in req.Samples)
                                {
                                    var values = new Dictionary<string, double>();

                                    foreach (Column col in req.Samples.Columns)
                                    {
                                        string variable = (string)req.Samples.Properties[col.Name];
                                        values.Add(variable, Convert.ToDouble(line[col.Name], CultureInfo.InvariantCulture));
                                        _originalSeries[variable].Add(values[variable]);
                                    }
                                }


                                // Buckets are rebuilt only on a reload or when the x-axis series
                                // came with this fetch; otherwise the new series are averaged into
                                // the existing buckets.
                                if (req.Reload || req.Paths.Contains(XAxisPath))
                                {
                                    UpdateXAxisSteps();
                                }

                                // Only the requested paths are filled here.
                                FillFinalSeries(req.Paths);

                                msg = string.Format("{0} samples retrieved.", req.Samples.Count);


                            }
                            else
                            {
                                // no data available...
                                msg = global::Burners.UI.Properties.Messages.NoSamplesFound;

                                // A missing table means no samples. Both collections are reset and
                                // the status says so, but the range is still committed.
                                _originalSeries.ResetSeries();
                                _finalSeries.ResetSeries();
                            }

                            // The clicked range button becomes the selected one only here, after a
                            // result arrives. All five buttons are reset to Secondary and the
                            // clicked one is set to Tertiary.
                            if (_clickedTimeSpanButton != null)
                            {
                                if (_selectedTimeSpanButton != _clickedTimeSpanButton)
                                {
                                    var buttons = new CustomButton[]
                                                      {
                                                          btnToday, btnWTD, btnMTD, btnYTD,
                                                          btnCustom
                                                      };
                                    foreach (var bt in buttons)
                                    {
                                        bt.VisualStyle = ButtonStyle.Secondary;
                                    }
                                    _clickedTimeSpanButton.VisualStyle = ButtonStyle.Tertiary;
                                    _selectedTimeSpanButton = _clickedTimeSpanButton;
                                }
                            }

                            graphSlagPerformance.Refresh();
         
                            // user callback
                            if (req.Callback != null)
                            {
                                // The caller's follow-up runs last, after data, buckets and graph
                                // are updated. It receives the request and null.
                                req.Callback(req, null);
                            }
                        }
                        else
                        {
                            // Reached when the result is missing, of another type, or the run was
                            // cancelled.
                            msg = "Error getting samples";
                            SystemSounds.Beep.Play();
                        }

                        // The info label shows the committed range as month, day and year,
                        // followed by the status text.
                        lblQueryByInfo.Text = string.Format("From: {0:MMM dd, yyyy} to {1:MMM dd, yyyy}. {2}", _from, _to, msg);
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.SlagAnalysis.SlagPerformance", ex);
                    }
                    finally
                    {
                        _wscSlagPerfromance.Hide();
                    }

                }
            );

            if (InvokeRequired)
            {
                // post async to avoid deadlock
                BeginInvoke(method);
            }
            else
            {
                method();
            }
        }

#endregion

        #region TimeSpan_Click

        /// <summary>
        /// Time span selector
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        private bool GetFromAndTo(string tag, out DateTime from, out DateTime to)
        {
            // The default is midnight today up to now. The week-to-date case goes back by
            // DayOfWeek days, which is zero on Sunday, and starts at midnight of that day.
            to = DateTime.Now;
            from = new DateTime(to.Year, to.Month, to.Day);

            switch (tag)
            {
                case "Today":
                    from = new DateTime(to.Year, to.Month, to.Day);
                    break;
                case "WTD":
                    // On a Wednesday, whose value is 3, from becomes midnight of the Sunday three
                    // days earlier.
                    int dif = Math.Abs((int)to.DayOfWeek);
                    from = new DateTime(to.Year, to.Month, to.Day).AddDays(-dif);
                    break;
                case "MTD":
                    from = new DateTime(to.Year, to.Month, 1);
                    break;
                case "YTD":
                    from = new DateTime(to.Year, 1, 1);
                    break;
                default:
                    // Any other tag, "Custom" included, opens the range dialog seeded with
                    // midnight today to now. Cancelling returns false and leaves those default
                    // values in the outputs.
                    DateRangeSelectorResult res = DateRangeSelector.Select(from, to);
                    if (res.DialogResult == DialogResult.Cancel)
                    {
                        return false;
                    }
                    from = res.FromDate;
                    to = res.ToDate;
                    break;
            }

            return true;
        }

        /// <summary>
        /// It's called from toolbar buttons (Today, WTD, MTD, YTD and Custom)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimeSpan_Click(object sender, EventArgs e)
        {
            // The button's Tag selects the range. The button is only recorded as clicked here, and
            // its highlight moves when the fetch completes with a result. A cancelled custom
            // dialog changes nothing.
            CustomButton btn = sender as CustomButton;
            if (btn != null)
            {
                // These starting values are overwritten, because GetFromAndTo sets both outputs on
                // every path.
                DateTime to = DateTime.Now;
                DateTime from = new DateTime(to.Year, to.Month, to.Day);

                if (GetFromAndTo(btn.Tag.ToString(), out from, out to))
                {
                    _clickedTimeSpanButton = btn;
                    Request(from, to);
                }
            }
        }
        #endregion

        #region XAxis_CheckedChanged
        /// <summary>
        /// Changes in the x axis
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XAxis_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so it also fires for the button being
            // unchecked; the Checked test acts only for the newly checked one.
            CustomRadioButton rbt = sender as CustomRadioButton;

            if (rbt.Checked)
            {
                graphSlagPerformance.XAxisTitle = XAxisTitle;
                graphSlagPerformance.XAxisPath = XAxisPath;
                // A path not yet in the graph is registered and fetched without reload. The
                // completion handler rebuilds the buckets because the path is in the request.
                // Otherwise the buckets are recomputed from data already loaded.
                if (!graphSlagPerformance.ContainsSerie(XAxisPath))
                {
                    AddSerie(XAxisPath);
                    Request(new[] { XAxisPath }, _from, _to, false);
                }
                else
                {
                    UpdateFilteredSeries();
                }

                // Each removable item's curve is redrawn against the new x axis.
                // penItemSamplesCount is not in _pencilItems, so it is not redrawn here.
                foreach (PencilItemRemovable pir in _pencilItems.Values)
                {
                    var psetId = _pencilSetCollection.GetIdByPath(pir.Path);
                    ShowCurve(_pencilSetCollection[psetId], pir.Pencil, pir.Caption);
                }
            }
        }



        #endregion

        #region ckbFilterXAxis_Click
        /// <summary>
        /// Click on filter by condition
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbFilterXAxis_Click(object sender, EventArgs e)
        {
            // Toggling the min/max filter only recomputes from data already loaded.
            UpdateFilteredSeries();
        }

        #endregion

        #region btnScaling_Click
        /// <summary>
        /// Show scaling dialog window
        /// </summary>
        private void btnScaling_Click(object sender, EventArgs e)
        {
            // The dialog receives the pencil sets themselves as axis configurations. On OK, each
            // is applied to the graph again in the same order.
            var archives = new List<IVarConfigurable>();

            foreach (var pset in _pencilSetCollection)
            {
                archives.Add(pset);
            }

            DialogResult dr = ScaleSelector.SelectConfig(
                archives.ToArray()
            );

            if (dr == DialogResult.OK)
            {
                for (int i = 0; i < archives.Count; i++)
                {
                    graphSlagPerformance.SetAxisConfiguration(archives[i]);
                }
            }
        }

        #endregion

        #region graphSlagPerformance_ZoomStackChanged
        private void graphSlagPerformance_ZoomStackChanged(object sender, EventArgs e)
        {
            // The zoom-out button is enabled only while the graph is zoomed.
            btnZoomOutAll.Enabled = graphSlagPerformance.Zoomed;
        }

        #endregion

        #region graphTrend_DoubleClickEvent
        /// <summary>
        /// Open Custom Dialog on scatter chart double click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        bool graphSlagPerformance_DoubleClickEvent(
            CustomZedGraph sender, MouseEventArgs e)
        {
            // Builds a detail chart for the bucket under the double-click. The nearest point's
            // index is the bucket's position in _stepIndexes, and its key is parsed back into the
            // range. The raw values of every series at that bucket's sample indexes are copied
            // into a new collection.
            var originalSeries = new SerieCollection();
            CurveItem selectedCurve;

            int iPoint;
            if (graphSlagPerformance.FindNearestPoint(e.Location, out selectedCurve, out iPoint))
            {
                // If the key does not split into two parts, the range stays open from
                // double.MinValue to double.MaxValue.
                double min = double.MinValue;
                double max = double.MaxValue;
                double sampleId = _finalSeries[XAxisPath][iPoint];

                int iKey = -1;

                // Walks the keys in enumeration order to reach position iPoint, the same order
                // used for the labels and means.
                foreach (var k in _stepIndexes.Keys)
                {
                    if (++iKey == iPoint)
                    {

                        var paths = _stepIndexes[k];

                        var values = k.Split(new[] { " - " }, System.StringSplitOptions.RemoveEmptyEntries);

                        if (values.Length > 1)
                        {

                            min = Convert.ToDouble(values[0].Trim(), CultureInfo.InvariantCulture);
                            max = Convert.ToDouble(values[1].Trim(), CultureInfo.InvariantCulture);
                        }

                        foreach (var item in _originalSeries)
                        {
                            originalSeries.Add(item.Name);

                            foreach (int i in paths)
                            {
                                originalSeries[item.Name].Add(_originalSeries[item.Name][i]);
                            }
                        }

                        break;
                    }
                }

                // The dialog gets its own VarsManager holding only the paths of the current pencil
                // sets.
                IVarsManager varsManager = new VarsManager();


                foreach (var pset in _pencilSetCollection)
                {
                    varsManager.AddPaths(pset.Id, pset.Paths);
                }

                var customChartDialog = new CustomChartDialog(
                    "Default",
                    varsManager,
                    new GenericChartDataSource("SlagPerformance", originalSeries, varsManager),
                    false,
                    _pencilSetCollection,
                    XAxisPath, min, max);
                customChartDialog.Show();



            }
            // Returns false in every case.
            return false;
        }
        #endregion

        #region btnZoomOutAll_Click
        private void btnZoomOutAll_Click(object sender, EventArgs e)
        {
            graphSlagPerformance.UnzoomAll();
        }

        #endregion

        #region XAxisFilter_ValueChanged
        private void XAxisFilter_ValueChangedUI(object sender, EventArgs e)
        {
            // Min, max and step edits recompute the buckets from data already loaded.
            UpdateFilteredSeries();
        }
        #endregion

        #region conditionPanel_ConditionChanged
        private void conditionPanel_ConditionChanged(object sender, EventArgs e)
        {
            // A condition change refetches everything with reload and applies the new expression
            // only after the data arrives. Clearing the tracker first means no expression is set
            // on it while the new data loads.
            _filterTracker.SetConditionExpression(null);

            var tmpPaths = new List<string>();
            string[] parameters = conditionPanel.ConditionExpression.Parameters;

            // The paths are every loaded series except the count, plus condition parameters that
            // have no filtered series yet, so the condition's inputs are fetched with the rest.
            tmpPaths.AddRange(_originalSeries.SeriesName);
            tmpPaths.Remove(SampleCountName);

            if (parameters != null)
            {
                foreach (string path in parameters)
                {
                    if (!_filteredSeries.ContainsKey(path))
                    {
                        tmpPaths.Add(path);
                    }
                }
            }

            Request(
                tmpPaths.ToArray(),
                _from,
                _to,
                true,
                delegate
                {
                    // Runs after the fetch: the new expression goes to the tracker and the points
                    // are recomputed under it.
                    _filterTracker.SetConditionExpression(conditionPanel.ConditionExpression);
                    UpdateFilteredSeries();
                }
            );
        }
        #endregion

        #region btnAddPencil_Click
        /// <summary>
        /// Add pencil
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddPencil_Click(object sender, EventArgs e)
        {
            // Offers heat-log and slag paths and takes one choice. A path already shown by a
            // removable item is refused with a popup.
            var paths = NewVariableSelector.GetHeatLogAndSlagPaths();

            VariableSelectorResult dr = NewVariableSelector.SelectSingle(
                paths.ToArray(), Properties.Variables.ResourceManager);

            if (dr.DialogResult == DialogResult.OK && dr.Paths != null && dr.Paths.Length > 0)
            {
                string path = dr.Paths[0];

                foreach (var pencilItem in _pencilItems.Values)
                {
                    if (pencilItem.Path.Equals(path))
                    {
                        MessagePopup.Show("Slag Performace", "The variable was already added to the chart");
                        return;
                    }
                }

                // Creates the pencil, set and color, then the legend item and its key. The data is
                // fetched without reload, and the callback draws the curve once it arrives.
                AddVariable(path, ColorRotator.GetNextColor(_colors.Values), _pencilSetCollection);

                var psetId = _pencilSetCollection.GetIdByPath(path);

                PencilSet pset = _pencilSetCollection[psetId];
                // pset[path] is the pencil that AddVariable just created.
                var item = CreatePencilItem(pset[path]);
                pnlPencils.Controls.Add(item);

                var key = GetItemKey(path);
                item.Tag = key;
                _pencilItems.Add(key, item);

                // retrieve new serie
                string[] paths2 = new[] { path };
                DateTime from = _from;
                DateTime to = _to;
                bool reload = false;



                Request(paths2, from, to, reload, delegate { ShowCurve(pset, pset[item.Path], item.Caption); });
            }
        }
        #endregion

        #region item_LabelClick
        /// <summary>
        /// Clicking an item's label lets the user swap its variable. The same duplicate rule
        /// applies, and UpdatePencilItem then does the swap and the fetch.
        /// </summary>
        private void item_LabelClick(object sender, EventArgs e)
        {
            var paths = NewVariableSelector.GetHeatLogAndSlagPaths();

            VariableSelectorResult dr = NewVariableSelector.SelectSingle(
                paths.ToArray(), Properties.Variables.ResourceManager);

            if (dr.DialogResult == DialogResult.OK)
            {
                string path = dr.Paths[0];

                foreach (var pencilItem in _pencilItems.Values)
                {
                    if (pencilItem.Path.Equals(path))
                    {
                        MessagePopup.Show("Slag Performace", "The variable was already added to the chart");
                        return;
                    }
                }


                PencilItemRemovable item = sender as PencilItemRemovable;

                UpdatePencilItem(item, path);

            }
        }
        #endregion

        #region item_CheckedChanged
        /// <summary>
        /// Show/Hide curve on the graph
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_CheckedChanged(object sender, EventArgs e)
        {
            // Looks up the item's pencil set by path. When none is found, a temporary set with one
            // plain pencil is built so the curve or axis can still be handled.
            PencilItem item = sender as PencilItem;

            var psetId = _pencilSetCollection.GetIdByPath(item.Path);
            PencilSet pset = _pencilSetCollection[psetId];

            if (pset == null)
            {
                pset = new PencilSet(psetId);
                pset.Add(new Pencil(item.Path));
            }



            // Checking draws the curve on the set's axis; unchecking removes the set's axis by its
            // Id.
            if (item.Checked)
            {
                ShowCurve(pset, pset[item.Path], item.Caption);
            }
            else
            {
                graphSlagPerformance.RemoveAxis(pset.Id);
            }


        }
        #endregion

        #region item_ItemRemoved
        /// <summary>
        /// Remove pencil
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_ItemRemoved(object sender, EventArgs e)
        {
            // Acts only when the item's set is found. The item leaves _pencilItems by its Tag key
            // and leaves the panel. RemoveVariable then drops the pencil, curve and color, plus
            // the set and axis if the set is now empty.
            PencilItemRemovable item = sender as PencilItemRemovable;

            var psetId = _pencilSetCollection.GetIdByPath(item.Path);
            PencilSet pset = _pencilSetCollection[psetId];

            if (pset != null)
            {
                _pencilItems.Remove(item.Tag.ToString());
                pnlPencils.Controls.Remove(item);

                RemoveVariable(item.Path);
            }
        }
        #endregion

        #region item_PreferencesChanged
        private void item_PreferencesChanged(object sender, EventArgs e)
        {
            // Style changes are sent to the graph only for checked items.
            PencilItem item = sender as PencilItem;
            if (item.Checked)
            {
                graphSlagPerformance.SetCurvePreferences(item.Path, item.Pencil);
            }
        }
        #endregion

        #region btnOpenChart_Click
        private void btnOpenChart_Click(object sender, EventArgs e)
        {
            // Opens the raw samples in a separate chart bounded by the overall bucket range. Each
            // key is parsed back into its start and end, and the smallest start and largest end
            // are kept. Keys "0.0 - 10.0" and "10.0 - 20.0" give 0 and 20. With no buckets, lmin
            // stays double.MaxValue and lmax double.MinValue.
            double min = double.MaxValue;
            double max = double.MinValue;
            double lmin = double.MaxValue;
            double lmax = double.MinValue;
            foreach (var k in _stepIndexes.Keys)
            {

                var values = k.Split(new[] { " - " }, System.StringSplitOptions.RemoveEmptyEntries);

                if (values.Length > 1)
                {

                    min = Convert.ToDouble(values[0].Trim(), CultureInfo.InvariantCulture);
                    max = Convert.ToDouble(values[1].Trim(), CultureInfo.InvariantCulture);
                }

                lmin = min < lmin ? min : lmin;
                lmax = max > lmax ? max : lmax;

            }

            Pencil p;

            // Line visibility is turned off on the pencils of _pencilSetCollection itself, the
            // same objects the dialog receives.
            foreach (var pset in _pencilSetCollection)
            {
                foreach (var path in pset.Paths)
                {
                    p = pset[path];
                    p.Line.IsVisible = false;
                }
            }


            // The dialog gets the full raw series from _originalSeries, not the bucket means.
            var customChartDialog = new CustomChartDialog(
                "Default",
                _varsManager,
                new GenericChartDataSource("SlagPerformance", _originalSeries, _varsManager),
                false,
                _pencilSetCollection, XAxisPath, lmin, lmax);
            customChartDialog.Show();
        }

#endregion

        #region CreateMemento

        /// <summary>
        /// Create memento of the current state
        /// </summary>
        /// <returns></returns>
        public Composite CreateMemento()
        {
            // Captures the state SetMemento reads back: the selected range button and dates, the
            // x-axis path and filter settings, and the pencil sets through ChartMementoModel. The
            // condition expression is serialized to bytes and stored only when present and valid.
            var memento = new Composite();

            var selectedTimeSpan = new Collection("TimeSpan");
            // The button is saved by its Name, and SetMemento finds it again with Controls.Find
            // inside gprQueryBy.
            selectedTimeSpan.Add("Button", _selectedTimeSpanButton.Name);
            selectedTimeSpan.Add("From", typeof(DateTime), _from);
            selectedTimeSpan.Add("To", typeof(DateTime), _to);

            memento.Add(selectedTimeSpan.Name, selectedTimeSpan);

            var xaxis = new Collection("XAxis");
            xaxis.Add("XAxisPath", XAxisPath);
            xaxis.Add("Filter", typeof(bool), ckbFilterXAxis.Checked);
            xaxis.Add("Min", typeof(double), btnMin.DoubleValue);
            xaxis.Add("Max", typeof(double), btnMax.DoubleValue);
            xaxis.Add("Step", typeof(double), btnStep.DoubleValue);

            memento.Add(xaxis.Name, xaxis);

            var chartMomento = ChartMementoModel.CreateMemento(XAxisPath, ChartType.Scatter, _pencilSetCollection, null, null);
            memento.Add(chartMomento.Name, chartMomento);


            var conditions = conditionPanel.ConditionExpression;
            if (conditions != null && conditions.IsValid)
            {
                var binary = new Binary();
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                conditions.Serialize(ms);
                binary.Memory = ms.ToArray();

                memento.Add("Conditions", binary);
            }

            return memento;
        }

        #endregion

        #region SetMemento

        /// <summary>
        /// Sets the specified memento.
        /// </summary>
        /// <param name="memento">The memento.</param>
        public void SetMemento(Composite memento)
        {
            // Restores a saved state and ends with a reloading fetch. The memento must hold the
            // "XAxis" and "TimeSpan" collections. Pencil sets come from "ChartMomento", else from
            // an older "Variables" collection, else from six default slag variables.
            var xaxis = memento["XAxis"] as Collection;

            var x = Convert.ToString(xaxis["XAxisPath"], CultureInfo.InvariantCulture);

            // The handler is detached while the radio button is checked, so no fetch or redraw
            // runs before the pencil sets are rebuilt; the graph axis is set by hand below. Any
            // path other than the MgOSatDif tag selects B3Sample.
            if (x.Equals(rdbMgOSatDif.Tag.ToString()))
            {
                rdbMgOSatDif.CheckedChanged -= XAxis_CheckedChanged;
                rdbMgOSatDif.Checked = true;
                rdbMgOSatDif.CheckedChanged += XAxis_CheckedChanged;
            }
            else
            {
                rdbB3Sample.CheckedChanged -= XAxis_CheckedChanged;
                rdbB3Sample.Checked = true;
                rdbB3Sample.CheckedChanged += XAxis_CheckedChanged;
            }


            graphSlagPerformance.XAxisPath = XAxisPath;
            graphSlagPerformance.XAxisTitle = XAxisTitle;

            // Registers the x-axis series so the fetch below fills it.
            AddSerie(x);

            ckbFilterXAxis.Checked = Convert.ToBoolean(xaxis["Filter"], CultureInfo.InvariantCulture);
            btnMin.Value = Convert.ToDouble(xaxis["Min"], CultureInfo.InvariantCulture);
            btnMax.Value = Convert.ToDouble(xaxis["Max"], CultureInfo.InvariantCulture);
            btnStep.Value = Convert.ToDouble(xaxis["Step"], CultureInfo.InvariantCulture);

            // The old items and sets are dropped, and a new collection replaces the old one.
            ClearPencilSets();

            _pencilSetCollection = new PencilSetCollection();

            if (memento.ContainsKey("ChartMomento"))
            {
                var chartMomento = memento["ChartMomento"] as Composite;
                var psets = chartMomento["PencilSets"] as Binary;
                
                _pencilSetCollection.Unserialize(new System.IO.MemoryStream(psets.Memory));
            }
            else if (memento.ContainsKey("Variables"))
            {
                // In the older format each key is a path, and only paths mapped to true are added.
                var vars = memento["Variables"] as Collection;
                int iColor = 0;
                foreach (string path in vars.Keys)
                {
                    if ((bool)vars[path])
                    {
                        AddVariable(path, ColorRotator.GetNextColor(_colors.Values), _pencilSetCollection);
                    }
                    iColor++;
                }
            }
            else
            {
                AddVariable("SlagSample.ArcEfficiency", ColorRotator.GetNextColor(_colors.Values), _pencilSetCollection);
                AddVariable("SlagSample.FeO", ColorRotator.GetNextColor(_colors.Values), _pencilSetCollection);
                AddVariable("SlagSample.kWhTon", ColorRotator.GetNextColor(_colors.Values), _pencilSetCollection);
                AddVariable("SlagSample.POn", ColorRotator.GetNextColor(_colors.Values), _pencilSetCollection);
                AddVariable("SlagSample.PPMSample", ColorRotator.GetNextColor(_colors.Values), _pencilSetCollection);
                AddVariable("SlagSample.CarbSample", ColorRotator.GetNextColor(_colors.Values), _pencilSetCollection);
            }


            // The count series needs a pencil set so its values can be drawn. It gets the same
            // violet as penItemSamplesCount.
            if (!_pencilSetCollection.ContainsPath(SampleCountName))
            {
                AddVariable(SampleCountName, Color.Violet, _pencilSetCollection);
            }

            // Creates legend items and series for the restored pencils; the curves are drawn in
            // the fetch callback.
            LoadPencilSets(_pencilSetCollection);

            // The distinct paths of all sets, SampleCount included, form the fetch list.
            var paths = new List<string>();

            foreach (var pset in _pencilSetCollection)
            {
                foreach (var path in pset.Paths)
                {
                    if (!paths.Contains(path))
                    {
                        paths.Add(path);
                    }
                }
            }

            // Restores the saved condition expression into the panel.
            if (memento.ContainsKey("Conditions"))
            {
                var conditions = memento["Conditions"] as Binary;
                var expression = new ConditionExpression();
                expression.Unserialize(new System.IO.MemoryStream(conditions.Memory));

                conditionPanel.SetConditionExpression(expression);
            }

            // This range is used when the saved button is not found: midnight of the current UTC
            // date to the current UTC time.
            DateTime to = DateTime.UtcNow;
            DateTime from = new DateTime(to.Year, to.Month, to.Day);

            var ts = memento["TimeSpan"] as Collection;
            var controls = gprQueryBy.Controls.Find(Convert.ToString(ts["Button"], CultureInfo.InvariantCulture), false);
            if (controls != null && controls.Length > 0)
            {
                var btn = controls[0] as CustomButton;
                if (btn != null)
                {
                    // Custom restores the saved dates. Other buttons recompute their range from
                    // now, so a saved MTD means the current month. The button becomes the clicked
                    // one and is highlighted once the fetch completes with a result.
                    if (btn == btnCustom)
                    {
                        from = Convert.ToDateTime(ts["From"], CultureInfo.InvariantCulture);
                        to = Convert.ToDateTime(ts["To"], CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        GetFromAndTo(btn.Tag.ToString(), out from, out to);
                    }
                    _clickedTimeSpanButton = btn;
                }
            }

            // Both x-axis candidates are always added to the fetch, as in Request(from, to).
            if (!paths.Contains(rdbB3Sample.Tag.ToString()))
            {
                paths.Add(rdbB3Sample.Tag.ToString());
            }

            if (!paths.Contains(rdbMgOSatDif.Tag.ToString()))
            {
                paths.Add(rdbMgOSatDif.Tag.ToString());
            }

            // A reloading fetch. The callback draws the curve of each removable item whose path
            // was requested, then checks the sample-count item.
            Request(paths, from, to, true, delegate
                            {
                                foreach (var item in _pencilItems)
                                {
                                    if (paths.Contains(item.Value.Path))
                                    {
                                        ShowCurve(
                                            _pencilSetCollection[_pencilSetCollection.GetIdByPath(item.Value.Path)],
                                            item.Value.Pencil, item.Value.Caption);
                                    }
                                }

                                penItemSamplesCount.Checked = true;
                            }
            );
        }

        #endregion

        #region DefaultState

        /// <summary>
        /// Builds a starting memento without applying it: the Today range, the MgOSatDif axis, the
        /// current filter values, six slag variables with fixed colors plus the count series, and
        /// an empty "Filters" collection. Building it calls AddVariable, which changes _colors and
        /// _isY2 even though the sets go into a local collection.
        /// </summary>
        public Composite DefaultState
        {
            get
            {
                var memento = new Composite();

                var timespan = new Collection("TimeSpan");
                timespan.Add("Button", btnToday.Name);
                // From and To hold the current values, but SetMemento recomputes the range for
                // Today and ignores them.
                timespan.Add("From", typeof (DateTime), _from);
                timespan.Add("To", typeof (DateTime), _to);

                memento.Add(timespan.Name, timespan);


                var xaxis = new Collection("XAxis");
                xaxis.Add("XAxisPath", rdbMgOSatDif.Tag.ToString());
                xaxis.Add("Filter", typeof (bool), ckbFilterXAxis.Checked);
                xaxis.Add("Min", typeof (double), btnMin.DoubleValue);
                xaxis.Add("Max", typeof (double), btnMax.DoubleValue);
                xaxis.Add("Step", typeof (double), btnStep.DoubleValue);

                memento.Add(xaxis.Name, xaxis);

                var psets = new PencilSetCollection();

                AddVariable("SlagSample.ArcEfficiency", Color.MediumBlue, psets);
                AddVariable("SlagSample.FeO", Color.Red, psets);
                AddVariable("SlagSample.kWhTon", Color.Green, psets);
                AddVariable("SlagSample.POn", Color.DarkOrange, psets);
                AddVariable("SlagSample.PPMSample", Color.Olive, psets);
                AddVariable("SlagSample.CarbSample", Color.Goldenrod, psets);
                AddVariable(SampleCountName, Color.Violet, psets);

                var chartMomento = ChartMementoModel.CreateMemento(rdbMgOSatDif.Tag.ToString(), ChartType.Scatter, psets, null, null);
                memento.Add(chartMomento.Name, chartMomento);

                var filters = new Collection("Filters");
                memento.Add(filters.Name, filters);

                return memento;
            }
        }

        #endregion
        #endregion
        #region fields
        /// <summary>
        /// Contains a boolean value to check if is y2 or not
        /// </summary>
        private bool _isY2;
        #endregion

        #region SlagSamplesRequestArgument (private class)

        /// <summary>
        /// Carries one fetch from Request through the worker to the completion handler. Paths,
        /// range, reload flag and callback go in, and the worker stores the returned table in
        /// Samples on the same instance.
        /// </summary>
        private sealed class SlagSamplesRequestArgument
        {
            public DateTime From
            {
                get;
                set;
            }

            public DateTime To
            {
                get;
                set;
            }

            public Kernel.Message.Table Samples
            {
                get;
                set;
            }

            public ICollection<string> Paths
            {
                get;
                set;
            }

            public bool Reload
            {
                get;
                set;
            }

            public SlagSamplesCallback Callback
            {
                get;
                set;
            }

            public SlagSamplesRequestArgument(ICollection<string> paths, DateTime from, DateTime to, bool reload, SlagSamplesCallback callback = null)
            {
                Paths = paths;
                From = from;
                To = to;
                Reload = reload;
                Callback = callback;
            }

        }

        #endregion

        #region Delegate SlagSamplesCallback

        /// <summary>
        /// Signature of the follow-up steps run after a fetch completes. The completion handler
        /// passes the request and null, and the callbacks in this class ignore both.
        /// </summary>
        private delegate void SlagSamplesCallback(SlagSamplesRequestArgument request, object arg);

        #endregion
    }
}
