/*
 * Loads water-leak event data for a date range from the web client and plots it as a scatter
 * chart, with the x axis set by either heat number or timestamp, plus day, week and month event
 * counters and CSV or tab-separated export. Date-range changes, pencil adds and edits, condition
 * edits, axis toggles and memento restores all go through Request, which starts the single
 * background worker or queues the request when it is busy. The worker fetches records and rewrites
 * the LeakEvent column into 0/1 flags, and the completed handler, run on the UI thread, fills the
 * series, updates the info label, runs the request's callback and then starts the next queued
 * request. Pencil items are kept by a short tag key, pencil sets by axis id, and series by
 * variable path, and these three maps must stay in step when variables are added, replaced or
 * removed. BindData subscribes the heat-sequence holder so heat changes refresh the counters, and
 * Unload releases it.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.Specialized;

using Kernel.Message;

using ZedGraph;

using CommonUtilities;

using Burners.Model;
using Burners.LogPackage;
using Burners.Diagnostics;
using Burners.DataClient;
using Burners.Data.Entities;
using Burners.UI.Dialogs;
using Burners.UI.Model;
using Burners.Data.DataAccess;
using Burners.Widgets;
using Burners.Widgets.Data;

namespace Burners.UI.Compounds.WaterLeak
{
    public partial class AwvEventDetectionMatching : UserControl
    {
        #region Fields

        /// <summary>
        /// Holds the handlers of ShowMessageDialogRequested; the completed handler invokes it with
        /// the error message and exception when the worker fails, and skips the call while it is
        /// null.
        /// </summary>
        private MessageDialog dm;

        /// <summary>
        /// Busy overlay: docked over pnlRoot by the constructor, shown when a request starts and
        /// hidden in the completed handler's finally block.
        /// </summary>
        private WorkingStateControl _wscSlagPerfromance = new WorkingStateControl();
        /// <summary>
        /// The one worker that fetches event records, so at most one fetch runs at a time; Request
        /// checks IsBusy before starting it.
        /// </summary>
        private BackgroundWorker _workerSamples = new BackgroundWorker();
        /// <summary>
        /// Requests that arrive while the worker is busy, in arrival order; the completed handler
        /// takes one per completion and passes it back through Request, which adds the x-axis paths
        /// at that point.
        /// </summary>
        private Queue<AwvEventsRequestArgument> _pendingRequests = new Queue<AwvEventsRequestArgument>();

        private List<ConditionDescription> _conditions = new List<ConditionDescription>();

        // local control collections
        private SerieCollection _originalSeries = new SerieCollection();
        /// <summary>
        /// Every filtered serie subscribes here, so one condition expression set on the tracker
        /// filters all of them together.
        /// </summary>
        private FilteredSerieTracker _filterTracker = new FilteredSerieTracker();
        /// <summary>
        /// AddSerie stores each wrapper under serie.Name and then reads it back by path, so a
        /// serie's name must equal its path.
        /// </summary>
        private Dictionary<string, IFilteredSerie> _filteredSeries = new Dictionary<string, IFilteredSerie>();

        /// <summary>
        /// Pencil sets keyed by axis id; each set holds pencils keyed by path and becomes one Y or
        /// Y2 axis on the graph.
        /// </summary>
        private PencilSetCollection _pencilSetCollection = new PencilSetCollection();
        /// <summary>
        /// Keyed by the tag from GetItemKey, not by path; each item's Tag holds this key so removal
        /// can find its entry.
        /// </summary>
        private Dictionary<string, PencilItemRemovable> _pencilItems = new Dictionary<string, PencilItemRemovable>();

        /// <summary>
        /// Stays null in design mode, because the constructor builds it only at run time.
        /// </summary>
        private IVarsManager _varsManager;
        /// <summary>
        /// UpdateStatistics reads the DayEvents, WeekEvents and MonthEvents entries of this
        /// collection.
        /// </summary>
        private Collection _statistics;

        // table fields
        private string[] _eventFields = new string[]
        {
            "wle.LeakEvent",
            "wle.LeakSeverity",
            "wle.LeakLocation"
        };

        // Valores por defecto de pencil
        private readonly Dictionary<string, Pencil> _defaultPencils = new Dictionary<string, Pencil>()
        {
            {"wle.LeakEvent", Pencil.CreateSymbolScater("wle.LeakEvent", Color.MediumBlue, SymbolType.Square)},
            {"Alarms.AbnormalVapor", Pencil.CreateSymbolScater("Alarms.AbnormalVapor", Color.Red, SymbolType.XCross)},
            {"wle.LeakSeverity", Pencil.CreateSymbolLineTrend("wle.LeakSeverity", Color.Purple, SymbolType.Default)}
        };

        /// <summary>
        /// Color per variable path; ColorRotator is given the colors already in use when a new one
        /// is picked.
        /// </summary>
        private Dictionary<string, Color> _colors = new Dictionary<string, Color>();

        /// <summary>
        /// Flipped each time AddVariable creates a pencil set, so new sets alternate axes: the
        /// first goes on Y, the second on Y2, the third on Y again. The flag is shared by every
        /// collection passed to AddVariable.
        /// </summary>
        private bool _isY2 = false;
        #endregion
        #region Events

        /// <summary>
        /// Custom accessors so handlers can be added and removed without a lock.
        /// </summary>
        public event MessageDialog ShowMessageDialogRequested
        {
            // Combines the new handler into dm by compare-and-swap.
            add
            {
                // Reads the current delegate, builds the combined one, and stores it only if dm
                // still holds what was read; if another thread changed dm in between, the loop
                // retries with the newer value.
                MessageDialog tempDialog = dm;
                MessageDialog initialDialog;
                do
                {
                    initialDialog = tempDialog;
                    MessageDialog newDialog = (MessageDialog)Delegate.Combine(initialDialog, value);
                    tempDialog =
                        System.Threading.Interlocked.CompareExchange(ref dm, newDialog, initialDialog);
                }
                while (tempDialog != initialDialog);
            }
            // Same compare-and-swap loop as add, using Delegate.Remove; removing a handler that is
            // not present leaves the delegate as it was.
            remove
            {
                MessageDialog tempDialog = dm;
                MessageDialog initialDialog;
                do
                {
                    initialDialog = tempDialog;
                    MessageDialog event_dispatcher = (MessageDialog)Delegate.Remove(initialDialog, value);
                    tempDialog =
                        System.Threading.Interlocked.CompareExchange(ref dm, event_dispatcher, initialDialog);
                }
                while (tempDialog != initialDialog);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Paths de x axis
        /// </summary>
        protected string XAxisPath
        {
            get
            {
                // Returns the Tag of the checked radio, "HeatNumber" for heats and "StartTime"
                // otherwise; these tags are also the column paths that every request fetches.
                return rdbHeats.Checked ? rdbHeats.Tag.ToString() : rdbTimestamp.Tag.ToString();
            }
        }

        protected string XAxisTitle
        {
            get
            {
                // The title comes from the radio's resource text, so it follows the UI language.
                return rdbTimestamp.Checked ? rdbTimestamp.Text : rdbHeats.Text;
            }
        }
        #endregion
        #region Constructor

        public AwvEventDetectionMatching()
        {
            // Must run first, since every later step uses controls it creates.
            InitializeComponent();

            // Loading wsc
            pnlRoot.Controls.Add(_wscSlagPerfromance);
            // Docked to fill and brought to the front so that, once shown, the overlay covers the
            // graph and the panels.
            _wscSlagPerfromance.Dock = DockStyle.Fill;
            _wscSlagPerfromance.BringToFront();
            _wscSlagPerfromance.Visible = false;

            // Configurando grafica
            graph.XAxisPath = XAxisPath;
            graph.XAxisTitle = XAxisTitle;
            // Starts as a text axis; the radio handler and SetMemento later switch it to Date or
            // LinearAsOrdinal.
            graph.XAxisType = AxisType.Text;

            // Loading days of statistics
            dateRangePanel.To = DateTime.Now;
            // The default range is the 24 hours ending now; To is set first because From is
            // derived from it.
            dateRangePanel.From = dateRangePanel.To.AddDays(-1);

            // Configurando worker de datos
            _workerSamples.DoWork += new DoWorkEventHandler(WorkerSamples_DoWork);
            // Completion is handled on the UI thread, through the invoke in that handler.
            _workerSamples.RunWorkerCompleted += new RunWorkerCompletedEventHandler(WorkerSamples_RunWorkerCompleted);

            // Inicializacion de estadisticas
            _statistics = WaterLeakEventModel.GetStatisticsModel();

            // Skipped inside the designer, where the UI and web client singletons are not used.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                // Builds the variable catalog from the package variable names, the external
                // variables and the heat-log and slag-sample database columns.
                _varsManager = HeatsTrendsVarsManager.CreateHeatsTrendsVarsManager(UIClient.Instance.PackageDefinition.VariablesName, WebClient.Instance.GetExternalVariables(), HeatLogsUtils.DBColumns, SlagSampleUtils.DBColumns, null);

                // Inicializando gestor de variables para condiciones
                conditionPanel.VarsManager = _varsManager;
                // Variable names in the condition panel are translated with the same resources as
                // the pencil captions.
                conditionPanel.ResourceManager = Properties.Variables.ResourceManager;
            }

            // Subscribing event of range event
            dateRangePanel.DateRangeSelected += new DateRangeSelectedHandler(dateRangePanel_DateRangeSelected);
        }

        #endregion
        #region Methods
        #region Graph       
        /// <summary>
        /// Adds path to psets, creating its pencil set when needed and giving it a color. The set
        /// id is the variable config's Id when the vars manager knows the path, otherwise the path
        /// itself; for example, an unknown "wle.LeakEvent" gets a set with id "wle.LeakEvent". A
        /// pencil already in its set is left as it is, and the first color recorded for a path is
        /// kept.
        /// </summary>
        private void AddVariable(string path, PencilSetCollection psets, Pencil pencil = null)
        {
            // Setting default pencil set
            string psetId = path;
            // A null config means the path is not a catalog variable, as with the event fields.
            IVarConfigurable conf = _varsManager.GetByPath(path);

            if (conf != null)
            {
                psetId = conf.Id;
            }

            // Only a new set takes the current Y/Y2 side and flips it, so pencils added to an
            // existing set share that set's axis.
            if (!psets.Contains(psetId))
            {
                // Create new pencil set
                psets.Add(new PencilSet(psetId, (conf == null) ? new VarConfig(psetId) : conf));
                // New sets get the current side and the flag is flipped straight after, so the
                // next new set goes to the other axis.
                psets[psetId].IsY2Axis = _isY2;

                _isY2 = !_isY2;
            }

            // A color is picked on every call, but it is only used and recorded when the pencil or
            // the path is new.
            Color color = ColorRotator.GetNextColor(_colors.Values);

            if (!psets[psetId].Contains(path))
            {
                // A default pencil goes in as a copy, so an item's check or preferences leave the default as it is.
                psets[psetId].Add((pencil == null) ? Pencil.CreateSymbolLineTrend(path, color, SymbolType.Default) : new Pencil(path, pencil));
            }

            if (!_colors.ContainsKey(path))
            {
                _colors.Add(path, color);
            }
        }

        /// <summary>
        /// Removes path from its pencil set, dropping the set and its graph axis once the set is
        /// empty, then removes the curve and the color. A path found in no set still has its curve
        /// and color removed.
        /// </summary>
        private void RemoveVariable(string path)
        {
            // Removing to psets
            string psetId = _pencilSetCollection.GetIdByPath(path);

            if (!string.IsNullOrEmpty(psetId))
            {
                _pencilSetCollection[psetId].Remove(path);

                if (_pencilSetCollection[psetId].Count == 0)
                {
                    // Removing axis
                    graph.RemoveAxis(psetId);
                    _pencilSetCollection.Remove(psetId);
                }
            }

            HideCurve(path);
            _colors.Remove(path);
        }

        /// <summary>
        /// Reloads every variable shown as a pencil item for the given range.
        /// </summary>
        private void Request(DateTime from, DateTime to)
        {
            List<string> paths = new List<string>();

            foreach (PencilItemRemovable item in _pencilItems.Values)
            {
                paths.Add(item.Path);
            }

            // reload is true, so all series are reset before the new rows are added.
            Request(paths, from, to, true);
        }

        /// <summary>
        /// Request whose callback reshows, once the data has arrived, the curve of each pencil item
        /// whose path was requested.
        /// </summary>
        private void Request(ICollection<string> paths, DateTime from, DateTime to, bool reload)
        {
            Request(paths, from, to, reload,
                (AwvEventsRequestArgument x, object y) =>
                {
                    // Adding curve
                    foreach (var pset in _pencilItems)
                    {
                        // The callback uses the paths passed to this overload, which do not
                        // include the x-axis columns added later.
                        if (paths.Contains(pset.Value.Path))
                        {
                            ShowCurve(_pencilSetCollection[_pencilSetCollection.GetIdByPath(pset.Value.Path)], pset.Value.Pencil, pset.Value.Caption);
                        }
                    }
                });
        }

        private void Request(ICollection<string> paths, DateTime from, DateTime to, bool reload, AwvEventsCallback callback)
        {
            // A request made while the worker is busy is queued, together with its callback, and
            // started once the running request completes.
            if (!_workerSamples.IsBusy)
            {
                // Requestin paths
                List<string> listPaths = new List<string>();
                // Copies the paths so the caller's collection stays unchanged when the axis
                // columns are added.
                listPaths.AddRange(paths);

                // Both x-axis columns are always fetched, so either axis mode has data. For
                // example, ["wle.LeakEvent"] becomes ["wle.LeakEvent", "HeatNumber", "StartTime"].
                if (!listPaths.Contains(rdbHeats.Tag.ToString()))
                {
                    listPaths.Add(rdbHeats.Tag.ToString());
                }

                if (!listPaths.Contains(rdbTimestamp.Tag.ToString()))
                {
                    listPaths.Add(rdbTimestamp.Tag.ToString());
                }

                // Starindg waiting controll
                lock (_workerSamples)
                {
                    // The overlay is shown before the worker starts; the completed handler hides
                    // it again.
                    _wscSlagPerfromance.Show();

                    // Running Worker
                    _workerSamples.RunWorkerAsync(new AwvEventsRequestArgument(listPaths, from, to, reload, callback));
                }
            }
            else
            {
                // A queued request keeps its paths as given; the axis columns are added when the
                // request is replayed.
                _pendingRequests.Enqueue(new AwvEventsRequestArgument(paths, from, to, reload, callback));
            }
        }

        /// <summary>
        /// Adds a series.
        /// </summary>
        /// <param name="path"></param>
        private void AddSerie(string path)
        {
            // The original serie, its filtered wrapper and the tracker subscription are created
            // once per path; a second call for the same path only makes sure the graph holds the
            // serie.
            if (!_originalSeries.Contains(path))
            {
                _originalSeries.Add(path);

                IFilteredSerie serie = new FilteredSerie(_originalSeries[path]);
                _filteredSeries.Add(serie.Name, serie);
                _filterTracker.Subscribe(serie);
            }

            if (!graph.ContainsSerie(path))
            {
                // The graph is given the filtered wrapper, so condition filtering changes what is
                // drawn.
                graph.AddSerie(_filteredSeries[path]);
            }
        }
        #endregion
        #region Pencil Sets

        /// <summary>
        /// Points an existing pencil item at a new variable: removes the old variable from the
        /// model, re-keys the item, adds the new path to its pencil set and fetches its data. A
        /// null item or an unchanged path does nothing.
        /// </summary>
        private void UpdatePencilItem(PencilItemRemovable item, string path)
        {
            if (item != null)
            {
                // The old key is read before the item is re-tagged, so the old dictionary entry
                // can still be removed.
                string oldtag = item.Tag as string;
                string oldpath = item.Path;

                if (oldpath != path)
                {
                    // Removing from model
                    RemoveVariable(oldpath);

                    // Removing from local curves
                    _pencilItems.Remove(oldtag);

                    item.Path = path;
                    // The item's own pencil object is renamed and reused, so its color and style
                    // stay the same.
                    item.Pencil.Label.Text = item.Path;
                    item.Caption = Util.Translate(Properties.Variables.ResourceManager, path);

                    // Adding to local pencils
                    string itemtag = GetItemKey(item.Path);

                    item.Tag = itemtag;
                    _pencilItems.Add(itemtag, item);

                    // Adding to model
                    string psetId = item.Path;
                    IVarConfigurable conf = _varsManager.GetByPath(item.Path);

                    if (conf != null)
                    {
                        psetId = conf.Id;
                    }

                    if (!_pencilSetCollection.Contains(psetId))
                    {
                        _pencilSetCollection.Add(new PencilSet(psetId, (conf == null) ? new VarConfig(psetId) : conf));
                    }

                    // Adds the item's existing pencil instance, not a new one, so the item and the
                    // set share it.
                    if (!_pencilSetCollection[psetId].Contains(item.Pencil.Path))
                    {
                        _pencilSetCollection[psetId].Add(item.Pencil);
                    }

                    // Request data
                    this.Request(new string[] { item.Path }, this.dateRangePanel.From, this.dateRangePanel.To, false,
                        (AwvEventsRequestArgument x, object y) =>
                        {
                            // Once the data is there, the item is checked, or, if it already was,
                            // item_CheckedChanged is run directly so ShowCurve places the new
                            // curve.
                            if (!item.Checked)
                            {
                                item.Checked = true;
                            }
                            else
                            {
                                item_CheckedChanged(item, EventArgs.Empty);
                            }
                        });
                }
            }
        }

        /// <summary>
        /// Detaches and removes every pencil item and empties the pencil set collection.
        /// </summary>
        private void ClearPencilSets()
        {
            // The keys are copied first because entries are removed inside the loop, and changing
            // a Dictionary while enumerating its Keys throws.
            string[] keys = new String[_pencilItems.Keys.Count];
            _pencilItems.Keys.CopyTo(keys, 0);

            foreach (string key in keys)
            {
                _pencilItems[key].LabelClick -= new EventHandler(item_LabelClick);
                _pencilItems[key].CheckedChanged -= new EventHandler(item_CheckedChanged);
                _pencilItems[key].ItemRemoved -= new EventHandler(item_ItemRemoved);
                // Takes the item out of the flow panel before it leaves the dictionary.
                pnlPencilItems.Controls.Remove(_pencilItems[key]);
                _pencilItems.Remove(key);
            }

            _pencilSetCollection.Clear();
        }

        /// <summary>
        /// Creates pencil item
        /// </summary>
        /// <param name="pencil"></param>
        private PencilItemRemovable CreatePencilItem(Pencil pencil)
        {
            // Wraps a pencil in a removable item with a translated caption and hooks its four
            // events to this control's handlers.
            PencilItemRemovable item = new PencilItemRemovable(pencil);
            item.AutoSizeCaption = true;
            item.Caption = Util.Translate(Properties.Variables.ResourceManager, pencil.Path);
            item.BackColor = Color.LightGray;
            item.LabelClick += new EventHandler(item_LabelClick);
            item.CheckedChanged += new EventHandler(item_CheckedChanged);
            item.ItemRemoved += new EventHandler(item_ItemRemoved);
            item.PreferencesChanged += new EventHandler(item_PreferencesChanged);

            return item;
        }

        /// <summary>
        /// Loads new pencil sets into controls.
        /// </summary>
        /// <param name="psetCollection"></param>
        private void LoadPencilSets(PencilSetCollection psetCollection)
        {
            // Builds the UI for a whole collection: for each set, its axis configuration, then an
            // item, a key and a serie per pencil. Curves are not shown here; the request callback
            // in SetMemento shows them once data arrives.
            foreach (PencilSet pset in psetCollection)
            {
                this.graph.SetAxisConfiguration(pset);

                foreach (Pencil pencil in pset.Pencils)
                {
                    PencilItemRemovable item = this.CreatePencilItem(pencil);

                    pnlPencilItems.Controls.Add(item);

                    string tag = GetItemKey(pencil.Path);
                    item.Tag = tag;
                    _pencilItems.Add(tag, item);

                    // Creates the serie empty; the completed handler fills it.
                    AddSerie(pencil.Path);
                }
            }
        }

        /// <summary>
        /// Agrega curva a RGraph.
        /// </summary>
        private void ShowCurve(PencilSet pset, Pencil pencil, string caption)
        {
            // Does nothing until the graph holds a serie for the path, so curves appear only after
            // their data exists.
            if (graph.ContainsSerie(pencil.Path))
            {
                // The set's flag picks the axis, so every pencil of a set is drawn on the same
                // side.
                if (pset.IsY2Axis)
                {
                    this.graph.AddY2Axis(caption, pset);
                }
                else
                {
                    this.graph.AddYAxis(caption, pset);
                }

                // Removing before adding means repeated calls replace the curve instead of adding
                // a second one.
                this.graph.RemoveCurve(pset.Id, pencil.Path);
                this.graph.AddCurve(Util.Translate(Properties.Variables.ResourceManager, pencil.Path), pset.Id, pencil);
            }
        }
        private void HideCurve(string path)
        {
            // Removes by path alone, whatever set the curve is in.
            this.graph.RemoveCurve(path);
        }

        /// <summary>
        /// Builds a unique item key from the last dot-separated part of a path. "wle.LeakEvent"
        /// gives "LeakEvent"; if that is taken, "LeakEvent_1"; if that is taken too,
        /// "LeakEvent_1_2", because each suffix is appended to the previous key. A path without a
        /// dot is used whole.
        /// </summary>
        private string GetItemKey(string path)
        {
            string key = path;
            int suffix = 0;

            if (key.LastIndexOf('.') >= 0)
            {
                key = key.Substring(key.LastIndexOf('.') + 1);
            }

            while (_pencilItems.ContainsKey(key))
            {
                key = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}_{1}", key, ++suffix);
            }

            return key;
        }
        #endregion
        #region Statistics

        /// <summary>
        /// Request statics until.
        /// </summary>
        /// <param name="utcTo"></param>
        private void RequestStatistics(DateTime utcTo)
        {
            // Runs synchronously on the calling thread; while disconnected, the counters keep
            // their previous values.
            if (WebClient.Instance.Connected)
            {
                // Counters are counted up to utcTo, which callers pass in UTC.
                _statistics = WebClient.Instance.GetWaterLeakFullStatistic(utcTo);

                // Updating statistics
                UpdateStatistics();
            }
        }

        /// <summary>
        /// Updates statistics values.
        /// </summary>
        private void UpdateStatistics()
        {
            // With no statistics collection, the displays keep their current values.
            if (_statistics != null)
            {
                dplyEventsDay.Value = _statistics["DayEvents"];
                dplyEventsWeek.Value = _statistics["WeekEvents"];
                dplyEventsMonth.Value = _statistics["MonthEvents"];
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Funcion para cargar los eventos desde el servidor.
        /// </summary>
        void WorkerSamples_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, so it reads only the request argument and the web client
            // and touches no control.
            AwvEventsRequestArgument raw = e.Argument as AwvEventsRequestArgument;

            // When disconnected, the exception thrown here reaches the completed handler as
            // e.Error.
            if (WebClient.Instance.Connected)
            {
                try
                {
                    // From and To are converted to UTC for the server, while the argument keeps
                    // local times for the range panel.
                    List<string> paths = new List<string>(raw.Paths);
                    Composite records = WebClient.Instance.GetHeatWLEvents(paths, Util.ToUniversalTime(raw.From), Util.ToUniversalTime(raw.To));

                    // Null records leave raw.Records null, which the completed handler reports as
                    // "No data found".
                    if (records != null)
                    {
                        // Records without a "Data" entry are passed on unchanged.
                        if (records.ContainsKey("Data"))
                        {
                            Table data = records["Data"] as Table;
                            Table stat = records["Stats"] as Table;

                            // The LeakEvent column is rewritten in place into 0/1 flags, and the
                            // number of rows set to 1 is written into the stats.
                            if (data.Columns.Contains("LeakEvent"))
                            {
                                // abnormal tracks an open run that a code 1 starts; begin is the
                                // first row with code 2 reached while no run is open; count is the
                                // number of rows set to 1.
                                bool abnormal = false;
                                int begin = -1;
                                int count = 0;

                                for (int i = 0; i < data.Count; i++)
                                {
                                    // Rows with a null LeakEvent are skipped by both passes and
                                    // are not counted.
                                    if (data[i]["LeakEvent"] != null)
                                    {
                                        // The cast needs a boxed long; the values written back are
                                        // longs too, so the column keeps one type.
                                        long leakevent = (long)data[i]["LeakEvent"];

                                        // Code 1 opens a run and sets 1; code 2 closes it and sets
                                        // 0; code 3 sets 1 without opening a run; any other code
                                        // sets 1 inside a run and 0 outside. For codes
                                        // [0,0,2,0,1,0,2] the first pass gives [0,0,0,0,1,1,0]
                                        // with count 2 and begin 2.
                                        switch (Convert.ToInt32(leakevent))
                                        {
                                            case 1:
                                                abnormal = true;
                                                data[i]["LeakEvent"] = 1L;
                                                count++;

                                                break;

                                            // A code 2 with no open run is the end of a run that
                                            // started before the first row; only the first such
                                            // row is recorded.
                                            case 2:
                                                if (!abnormal)
                                                {
                                                    if (begin == -1)
                                                    {
                                                        begin = i;
                                                    }
                                                }

                                                abnormal = false;
                                                data[i]["LeakEvent"] = 0L;

                                                break;

                                            case 3:
                                                abnormal = false;
                                                data[i]["LeakEvent"] = 1L;
                                                count++;

                                                break;

                                            default:
                                                data[i]["LeakEvent"] = abnormal ? 1L : 0L;
                                                count += abnormal ? 1 : 0;

                                                break;
                                        }
                                    }
                                }

                                // Filling begin
                                for (int i = 0; i < begin; i++)
                                {
                                    if (data[i]["LeakEvent"] != null)
                                    {
                                        data[i]["LeakEvent"] = 1L;
                                        count++;
                                    }
                                }

                                // Updating events count
                                stat[0]["EventsCount"] = count;
                            }
                        }

                        // Set even when no LeakEvent column came back, so the other columns still
                        // load.
                        raw.Records = records;
                    }
                    
                    // The result is returned even with null records, so the completed handler
                    // takes its no-data path instead of its error path.
                    e.Result = raw;
                }
                catch (Exception ex)
                {
                    // Any failure is wrapped with a fixed message; the completed handler shows it
                    // through dm.
                    throw new DataClientException(Properties.Messages.ErrorGetHeatWLEventsTable, ex);
                }
            }
            else
            {
                throw new DataClientException(Properties.Messages.WebServerNotAvailable);
            }
        }

        /// <summary>
        /// Worker que carga los datos en la grafica.
        /// </summary>
        void WorkerSamples_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // All of the completion work is in this delegate so it can run on the UI thread.
            MethodInvoker mi = delegate
            {                
                try
                {
                    string info = "";

                    // A worker exception is handed to the dialog handlers; this path does not
                    // touch the series, the range or the callback.
                    if (e.Error != null)
                    {
                        // Lanzando error
                        if (dm != null) dm(e.Error.Message, e.Error);
                    }
                    else if (e.Result != null && e.Result is AwvEventsRequestArgument && !e.Cancelled)
                    {
                        // Reached only when the worker finished without error, was not cancelled
                        // and returned a request argument.
                        AwvEventsRequestArgument raw = e.Result as AwvEventsRequestArgument;

                        if (raw.Records != null)
                        {
                            Table source = raw.Records["Data"] as Table;

                            // Seteando valores
                            foreach (Column column in source.Columns)
                            {
                                // The table's Properties map each column name to its variable
                                // path; series are keyed by that path.
                                string varPath = source.Properties[column.Name] as string;

                                if (!_originalSeries.Contains(varPath))
                                {
                                    // A new path gets its serie here; for an existing one Reset is
                                    // called before the new values are added.
                                    AddSerie(varPath);
                                }
                                else
                                {
                                    _originalSeries[varPath].Reset();
                                }
                            }

                            if (raw.Reload)
                            {
                                // On reload, ResetSeries is also called on every serie, including
                                // paths this request did not fetch.
                                _originalSeries.ResetSeries();
                            }

                            foreach (DataLine row in source)
                            {
                                Dictionary<string, double> values = new Dictionary<string, double>();

                                foreach (Column column in source.Columns)
                                {
                                    string varPath = source.Properties[column.Name] as string;

                                    // Dates are marked as UTC before being converted to ZedGraph
                                    // date numbers, so every timestamp is read the same way.
                                    if (row[column.Name] is DateTime)
                                    {
                                        // Antes de agregar la muestra se la marca como utc.
                                        values.Add(varPath, XDate.DateTimeToXLDate(DateTime.SpecifyKind((DateTime)row[column.Name], DateTimeKind.Utc).ToUniversalTime()));
                                    }
                                    else
                                    {
                                        // Other values go through invariant-culture conversion; a
                                        // value that cannot be converted throws, and the catch
                                        // below logs it.
                                        values.Add(varPath, Convert.ToDouble(row[column.Name], System.Globalization.CultureInfo.InvariantCulture));
                                    }

                                    // Each row adds one value to every requested serie, so all
                                    // series keep the same length and index. Two columns mapped to
                                    // the same path would make the values Add throw.
                                    _originalSeries[varPath].Add(values[varPath]);
                                    AddSerie(varPath);
                                }
                            }

                            // Getting statistics
                            Table stats = raw.Records["Stats"] as Table;

                            // For example HeatsCount 12, AlarmsCount 5 and EventsCount 4 give " 12
                            // heats, 5 detections, 4 reported events."
                            if (stats != null && stats.Count > 0)
                            {
                                int heats = Convert.ToInt32(stats[0]["HeatsCount"]);
                                int alarms = Convert.ToInt32(stats[0]["AlarmsCount"]);
                                int events = Convert.ToInt32(stats[0]["EventsCount"]);

                                info = String.Format(" {0} heats, {1} detections, {2} reported events.", heats, alarms, events);
                            }
                        }
                        else
                        {
                            info = "No data found";
                            // With no data, every serie is reset, so old points are not left on
                            // screen.
                            _originalSeries.ResetSeries();
                        }

                        // Changing range
                        this.dateRangePanel.DateRangeSelected -= dateRangePanel_DateRangeSelected;
                        this.dateRangePanel.From = raw.From;
                        this.dateRangePanel.To = raw.To;
                        this.dateRangePanel.DateRangeSelected += dateRangePanel_DateRangeSelected;

                        // Redraws after the series are filled and before the callback adds or
                        // updates curves.
                        graph.Refresh();

                        // Calling callback
                        if (raw.Callback != null)
                        {
                            // The callback runs on the UI thread after the series hold data;
                            // ShowCurve depends on that order.
                            raw.Callback(raw, null);
                        }
                    }
                    else
                    {
                        // A missing result, a wrong result type or a cancelled run ends here, with
                        // a beep.
                        info = "Error getting data";

                        System.Media.SystemSounds.Beep.Play();
                    }

                    // Example: "From: Mar 01, 2021 to Mar 02, 2021.  12 heats, 5 detections, 4
                    // reported events."
                    this.lblQueryByInfo.Text = string.Format("From: {0:MMM dd, yyyy} to {1:MMM dd, yyyy}. {2}", this.dateRangePanel.From, this.dateRangePanel.To, info);
                }
                catch (Exception ex)
                {
                    // Display errors are logged and not rethrown, so the finally block still runs.
                    Logger.Instance.Publish(Diagnostics.Priority.High, DateTime.UtcNow, "UI.WaterLeak.AwvEventMatching", ex);
                }
                finally
                {
                    // The next queued request starts only after this one has been fully handled,
                    // one request per completion.
                    _wscSlagPerfromance.Hide();

                    if (_pendingRequests.Count > 0)
                    {
                        AwvEventsRequestArgument next = _pendingRequests.Dequeue();
                        Request(next.Paths, next.From, next.To, next.Reload, next.Callback);
                    }
                }
            };

            // Completed can come from a thread other than the UI thread; BeginInvoke queues the
            // work on it without blocking.
            if (InvokeRequired)
            {
                BeginInvoke(mi);
            }
            else
            {
                mi.Invoke();
            }
        }

        void dateRangePanel_DateRangeSelected(object sender, DateRangeSelectedEventArg e)
        {
            // The scale is set right after the request starts, so the time axis follows the chosen
            // range even before the data arrives. The counters are counted up to the range's end.
            this.Request(this.dateRangePanel.From, this.dateRangePanel.To);
            // The counters are not part of the worker request; they are fetched synchronously
            // here.
            this.RequestStatistics(this.dateRangePanel.To.ToUniversalTime());

            // Only the timestamp axis gets an explicit scale; the heat axis keeps its auto scale.
            if (rdbTimestamp.Checked)
            {
                // Actualizando escalas de tiempo
                this.graph.XAxisScaleMin = ZedGraph.XDate.DateTimeToXLDate(dateRangePanel.From);
            }

            if (rdbTimestamp.Checked)
            {
                // Actualizando escalas de tiempo
                this.graph.XAxisScaleMax = ZedGraph.XDate.DateTimeToXLDate(dateRangePanel.To);
            }
        }

        #endregion
        #region Graph Event Handlers

        /// <summary>
        /// Cuando cambian los radios de selección de eje x.
        /// </summary>
        private void XAxis_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios share this handler and each toggle fires it twice, once for the radio
            // turning off and once for the one turning on; only the checked one does the work.
            CustomRadioButton src = sender as CustomRadioButton;

            if (src.Checked)
            {
                this.graph.XAxisTitle = this.XAxisTitle;
                this.graph.XAxisPath = this.XAxisPath;

                // Heats are plotted as ordinal positions and timestamps as dates.
                this.graph.XAxisType = rdbHeats.Checked ? AxisType.LinearAsOrdinal : AxisType.Date;

                if (rdbHeats.Checked)
                {
                    // The heat axis scales itself; the timestamp axis is pinned to the selected
                    // range below.
                    this.graph.XAxisScaleAuto = true;
                }

                if (rdbTimestamp.Checked)
                {
                    // Actualizando escalas de tiempo
                    this.graph.XAxisScaleMin = XDate.DateTimeToXLDate(dateRangePanel.From);
                }

                if (rdbTimestamp.Checked)
                {
                    // Actualizando escalas de tiempo
                    this.graph.XAxisScaleMax = XDate.DateTimeToXLDate(dateRangePanel.To);
                }

                // "f1" formats heat ticks as numbers with one decimal, and "MM/dd HH:mm" formats
                // dates.
                this.graph.XTickValuesFormat = rdbHeats.Checked ? "f1" : "MM/dd HH:mm";

                // Agregando serie
                if (!graph.ContainsSerie(XAxisPath))
                {
                    this.AddSerie(XAxisPath);

                    this.Request(new string[] { XAxisPath }, this.dateRangePanel.From, this.dateRangePanel.To, false);
                }

                // Actualizando curvas actulaes
                foreach (var item in this._pencilItems.Values)
                {
                    // Every pencil's curve is added again so it is drawn against the new x axis.
                    string id = this._pencilSetCollection.GetIdByPath(item.Path);

                    // Reinsertando curva
                    this.ShowCurve(this._pencilSetCollection[id], item.Pencil, item.Caption);
                }
            }
        }

        /// <summary>
        /// Boton para cambio de escala
        /// </summary>
        private void btnScaling_Click(object sender, EventArgs e)
        {
            // Pencil sets are passed to the scale dialog as their variable configurations.
            List<IVarConfigurable> psets = new List<IVarConfigurable>();

            foreach (var pset in _pencilSetCollection)
            {
                psets.Add(pset);
            }

            // The dialog edits the configurations directly; OK only makes the graph apply them to
            // its axes.
            if (ScaleSelector.SelectConfig(psets.ToArray()) == System.Windows.Forms.DialogResult.OK)
            {
                for (int i = 0; i < psets.Count; i++)
                {
                    graph.SetAxisConfiguration(psets[i]);
                }
            }
        }

        /// <summary>
        /// Evento que indica que se cambio el grado de zoom de las graficas.
        /// </summary>
        private void graph_ZoomStackChanged(object sender, EventArgs e)
        {
            // The zoom-out button is enabled only while the graph is zoomed.
            this.btnZoomOutAll.Enabled = this.graph.Zoomed;
        }

        /// <summary>
        /// Boton para resetear el zoom
        /// </summary>
        private void btnZoomOutAll_Click(object sender, EventArgs e)
        {
            this.graph.UnzoomAll();
        }

        /// <summary>
        /// Cuando la expresion de condiciones cambia.
        /// </summary>
        private void conditionPanel_ConditionChanged(object sender, EventArgs e)
        {
            // The filter is cleared before the reload and set again in the callback, so it never
            // runs on data that is still being fetched.
            _filterTracker.SetConditionExpression(null);

            List<string> paths = new List<string>();
            // Condition parameters that have no filtered serie yet are added to the request, so
            // the filter has data for every variable it uses. For example, series A and B with
            // condition parameters B and C request A, B and C.
            string[] parameters = conditionPanel.ConditionExpression.Parameters;

            paths.AddRange(this._originalSeries.SeriesName);

            if (parameters != null)
            {
                foreach (string parameter in parameters)
                {
                    if (!this._filteredSeries.ContainsKey(parameter))
                    {
                        paths.Add(parameter);
                    }
                }
            }

            this.Request(paths.ToArray(), this.dateRangePanel.From, this.dateRangePanel.To, true,
                (AwvEventsRequestArgument req, object res) =>
                {
                    // The condition is enabled only after its variables have loaded.
                    conditionPanel.ConditionExpression.Enabled = true;

                    _filterTracker.SetConditionExpression(conditionPanel.ConditionExpression);
                    graph.UpdateView();
                });
        }

        /// <summary>
        /// Cuando se solicita agregar una variable al mapa.
        /// </summary>
        private void btnAddPencil_Click(object sender, EventArgs e)
        {
            // Offers every catalog variable plus the three event fields, which are not in the
            // catalog.
            List<string> fields= new List<string>(_varsManager.Paths);
            fields.AddRange(_eventFields);

            VariableSelectorResult res = NewVariableSelector.SelectSingle(fields.ToArray(), Properties.Variables.ResourceManager);

            if (res.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // A result with no path is ignored.
                if (res.Paths != null && res.Paths.Length > 0)
                {
                    string path = res.Paths[0];

                    // Verificando que no se haya agregado aun
                    foreach (PencilItemRemovable added in _pencilItems.Values)
                    {
                        // The same variable cannot be shown twice; paths are compared exactly.
                        if (added.Path.Equals(path))
                        {
                            MessagePopup.Show(this.pnlRoot.Title, Properties.Messages.VariableAlreadyAdded);

                            return;
                        }
                    }

                    // Known event variables use their default pencil, copied by AddVariable; other
                    // paths get a line pencil in the next free color.
                    this.AddVariable(path, this._pencilSetCollection, _defaultPencils.ContainsKey(path) ? _defaultPencils[path] : null);

                    string psetId = _pencilSetCollection.GetIdByPath(path);
                    PencilSet pset = _pencilSetCollection[psetId];
                    // The item wraps the pencil that is now inside the set, so later edits through
                    // the item also reach the set.
                    PencilItemRemovable item = this.CreatePencilItem(pset[path]);
                    this.pnlPencilItems.Controls.Add(item);

                    string key = GetItemKey(path);
                    item.Tag = key;
                    _pencilItems.Add(key, item);

                    // Pidiendo datos
                    this.Request(new string[] { path }, this.dateRangePanel.From, this.dateRangePanel.To, false,
                        (AwvEventsRequestArgument x, object y) =>
                    {
                        this.ShowCurve(pset, pset[item.Path], item.Caption);
                    });
                }
            }
        }

        /// <summary>
        /// Al dar click en el label del pencil.
        /// </summary>
        void item_LabelClick(object sender, EventArgs e)
        {
            // Replacing a variable offers only heat-log columns, the first entry of each column
            // description.
            List<string> fields = new List<string>();

            foreach (StringCollection data in HeatLogsUtils.DBColumns)
            {
                fields.Add(data[0]);
            }

            VariableSelectorResult res = NewVariableSelector.SelectSingle(fields.ToArray(), Properties.Variables.ResourceManager);

            if (res.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // Takes the first selected path.
                string path = res.Paths[0];

                // Verificando que no se haya agregado aun
                foreach (PencilItemRemovable i in _pencilItems.Values)
                {
                    if (i.Path.Equals(path))
                    {
                        MessagePopup.Show(this.pnlRoot.Title, Properties.Messages.VariableAlreadyAdded);

                        return;
                    }
                }

                // The clicked item is replaced in place, keeping its position in the panel.
                PencilItemRemovable item = sender as PencilItemRemovable;

                // Actualizando
                this.UpdatePencilItem(item, path);
            }
        }

        void item_CheckedChanged(object sender, EventArgs e)
        {
            PencilItem item = sender as PencilItem;
            // A path in no set gets a temporary set with a plain pencil, so the call still has
            // something to work on.
            string id = this._pencilSetCollection.GetIdByPath(item.Path);
            PencilSet pset = this._pencilSetCollection[id];

            if (pset == null)
            {
                // Pending remote request
                pset = new PencilSet(id);
                pset.Add(new Pencil(item.Path));
            }

            // Checking shows the curve; unchecking removes the set's axis by id.
            if (item.Checked)
            {
                this.ShowCurve(pset, pset[item.Path], item.Caption);
            }
            else
            {
                this.graph.RemoveAxis(pset.Id);
            }
        }

        void item_ItemRemoved(object sender, EventArgs e)
        {
            // Items whose path is in no set are left in place.
            PencilItemRemovable item = sender as PencilItemRemovable;
            string id = this._pencilSetCollection.GetIdByPath(item.Path);
            PencilSet pset = this._pencilSetCollection[id];

            if (pset != null)
            {
                // Removing control watching
                this._pencilItems.Remove(item.Tag.ToString());
                this.pnlPencilItems.Controls.Remove(item);

                // Removing curve if aplicaable
                this.RemoveVariable(item.Path);
            }
        }

        /// <summary>
        /// Cuando se modifica items, se actualiza ese cambio.
        /// </summary>
        void item_PreferencesChanged(object sender, EventArgs e)
        {
            // Style changes of an unchecked item are kept on its pencil but not applied to the
            // graph.
            PencilItem item = sender as PencilItem;

            if (item.Checked)
            {
                this.graph.SetCurvePreferences(item.Path, item.Pencil);
            }
        }

        /// <summary>
        /// Event to export counters .
        /// </summary>
        private void btnExportCounters_Click(object sender, EventArgs e)
        {
            // Holding Shift offers to open the file after export.
            bool visual = (ModifierKeys == Keys.Shift);

            if (WebClient.Instance.Connected)
            {
                // The range defaults to the panel's range but can be changed for this export only.
                DateRangeSelectorResult results = DateRangeSelector.Select(dateRangePanel.From, dateRangePanel.To);

                if (results.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // The export data is a separate server query, not the rows loaded into the
                    // chart.
                    Table data = WebClient.Instance.GetWaterLeakData(results.FromDate.ToUniversalTime(), results.ToDate.ToUniversalTime());
                    
                    if (data != null)
                    {
                        SaveFileDialog sfd = new SaveFileDialog();

                        try
                        {
                            sfd.DefaultExt = "csv";
                            sfd.FileName = "AbnormalVaporEvents";
                            sfd.Filter = "Comma-separated values File (.csv)|*.csv|Excel File (.xls)|*.xls|All Files|*.*";
                            sfd.Title = Properties.Messages.ExportTrends;

                            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                // A .xls name gets tab-separated text; any other name gets commas.
                                char separator = sfd.FileName.EndsWith(".xls", StringComparison.OrdinalIgnoreCase) ? '\t' : ',';

                                try
                                {
                                    using (System.IO.StreamWriter sr = new System.IO.StreamWriter(sfd.FileName))
                                    {
                                        StringBuilder sb = new StringBuilder();

                                        // Cabecera
                                        foreach (Column col in data.Columns)
                                        {
                                            // Each column name gets a separator appended, and the
                                            // last one is cut off when the line is written.
                                            sb.Append(col.Name + separator);
                                        }

                                        sr.WriteLine(sb.ToString(0, sb.Length - 1));
                                        
                                        // Holds the leak location name from the current row;
                                        // LeakPanel labels are looked up under it, so LeakLocation
                                        // must come before LeakPanel in the column order.
                                        string sts = "";

                                        // Datos
                                        for (int i = 0; i < data.Count; i++)
                                        {
                                            sb = new StringBuilder();

                                            foreach (Column col in data.Columns)
                                            {
                                                object val = data[i][col.Name];
                                                
                                                switch (col.Name)
                                                {
                                                    case "EventType":
                                                        // A nonzero code is written as its enum name, and
                                                        // zero as an empty field.
                                                        val = ((Convert.ToInt32(val) != 0) ? Enum.GetName(typeof(WL_EventType), Convert.ToInt32(val)) : "");
                                                        break;

                                                    case "LeakSeverity":
                                                        val = ((Convert.ToInt32(val) != 0) ? Enum.GetName(typeof(WL_Severity), Convert.ToInt32(val)) : "");
                                                        break;

                                                    case "LeakLocation":
                                                        val = ((Convert.ToInt32(val) != 0) ? Enum.GetName(typeof(WL_Location), Convert.ToInt32(val)) : "");
                                                        sts = val.ToString();
                                                        break;

                                                    case "LeakPanel":
                                                        if (val != null)
                                                        {
                                                            string labels = "";
                                                            // Panel ids come comma-separated; each id is turned
                                                            // into a label through the model path
                                                            // "PanelsModel.{location}.[Id={id}].Label" and the
                                                            // labels are joined with "; ".
                                                            string[] ids = val.ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                                                            foreach (string id in ids)
                                                            {
                                                                if (!(String.IsNullOrEmpty(id) || String.IsNullOrEmpty(id.Trim())))
                                                                {
                                                                    labels += ModelManager.Instance.GetStringValue(String.Format("PanelsModel.{0}.[Id={1}].Label", sts, id.Trim())) + "; ";
                                                                }
                                                            }

                                                            // Cuts the final "; "; when no labels were found,
                                                            // the field is empty.
                                                            labels = (labels.Length > 2) ? labels.Substring(0, labels.Length - 2) : "";
                                                            
                                                            val = labels;
                                                        }

                                                        break;

                                                    case "Detected":
                                                        // A missing detection time or DateTime.MinValue is
                                                        // written as an empty field.
                                                        if (val == null || Convert.ToDateTime(val) == DateTime.MinValue)
                                                        {
                                                            val = "";
                                                        }
                                                        break;
                                                }

                                                // Values are formatted in the current UI culture.
                                                sb.AppendFormat(System.Globalization.CultureInfo.CurrentUICulture, "{0}{1}", val, separator);
                                            }

                                            sr.WriteLine(sb.ToString(0, sb.Length - 1));
                                        }
                                    }

                                    // Lanzando ventana con opcion de aceptar
                                    if (visual)
                                    {
                                        OpenFilePopup.Show(String.Format(System.Globalization.CultureInfo.InvariantCulture, Burners.UI.Properties.Messages.ExportDone, System.IO.Path.GetFileName(sfd.FileName)), sfd.FileName);
                                    }
                                }
                                catch (System.IO.IOException)
                                {
                                    // Write failures are reported to the user, not thrown.
                                    MessagePopup.Show(Properties.Messages.CannotCreateFile);
                                }
                                catch (Exception)
                                {
                                    MessagePopup.Show(Properties.Messages.ErrorTryingCreateFile);
                                }
                            }
                        }
                        finally
                        {
                            // The dialog is disposed whether or not anything was written.
                            if (sfd != null) sfd.Dispose();
                        }

                        // Return after any save attempt; the not-available popup is shown only
                        // when disconnected, when the range dialog is cancelled or when the server
                        // returned no table.
                        return;
                    }
                }
            }

            MessagePopup.Show(Properties.Messages.AbnormalVaporsExport, Properties.Messages.NotAvailableData);
        }

        /// <summary>
        /// Evento al precionar el boton de exportar a CSV.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Holding Shift changes how the export is presented.
            bool visual = (ModifierKeys == Keys.Shift);

            Dictionary<string, double[]> data = new Dictionary<string, double[]>();

            // Exports every filtered serie, including the x-axis columns, with filtering applied.
            foreach (KeyValuePair<string, IFilteredSerie> item in _filteredSeries)
            {
                data.Add(item.Key, item.Value.Items);
            }

            // Timestamp mode exports as trends and heat mode as plain values.
            if (rdbTimestamp.Checked)
            {
                Util.ExportTrends(data, visual);
            }
            else
            {
                Util.ExportValues(data, visual);
            }
        }

        /// <summary>
        /// Event on heat changing.
        /// </summary>
        private void dhHeatSeq_ValueChanged(object sender, EventArgs e)
        {
            // A new heat sequence number refreshes the counters up to the end of the current
            // range.
            this.RequestStatistics(dateRangePanel.To.ToUniversalTime());
        }
        #endregion

        #region Interface members

        /// <summary>
        /// Initializes data bindings.
        /// </summary>
        public void BindData()
        {
            // Initializing data holder.
            ModelManager.Instance.Subscribe(dhHeatSeq);
            // Counters are loaded right away instead of waiting for the first heat change.
            this.RequestStatistics(dateRangePanel.To.ToUniversalTime());
        }

        /// <summary>
        /// Releases data bindings.
        /// </summary>
        public void Unload()
        {
            // Must pair with BindData, or the holder stays subscribed.
            ModelManager.Instance.Unsubscribe(dhHeatSeq);
        }

        #endregion

        #region IMemento Members

        /// <summary>
        /// Saves the range, the x-axis path, the pencil sets and, when valid, the condition
        /// expression; SetMemento reads these back.
        /// </summary>
        public Composite CreateMemento()
        {
            Composite memento = new Composite();

            Collection timeSpan = new Collection("TimeSpan");
            timeSpan.Add("From", typeof(DateTime), dateRangePanel.From);
            timeSpan.Add("To", typeof(DateTime), dateRangePanel.To);
            // When this tag is not null, SetMemento rebuilds the range from now and the tag
            // instead of using the stored dates.
            timeSpan.Add("Tag", this.dateRangePanel.Selected.ToString());

            memento.Add(timeSpan.Name, timeSpan);

            Collection xAxisCol = new Collection("XAxis");
            xAxisCol.Add("XAxisPath", XAxisPath);

            memento.Add(xAxisCol.Name, xAxisCol);

            // Agregando serie
            Composite psets = ChartMementoModel.CreateMemento(this.XAxisPath, ChartType.Scatter, this._pencilSetCollection);
            memento.Add(psets.Name, psets);

            // Agregando condiciones
            ConditionExpression condition = conditionPanel.ConditionExpression;

            if (condition != null && condition.IsValid)
            {
                Binary cond = new Binary();

                // The condition is serialized into memory and stored as a byte array.
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                condition.Serialize(stream);

                cond.Memory = stream.ToArray();

                memento.Add("Conditions", cond);
            }

            return memento;
        }

        /// <summary>
        /// Restores the control from a memento: x axis, then pencil sets with the three event
        /// variables made sure of, then conditions and range, and finally one reload request that
        /// shows the curves.
        /// </summary>
        public void SetMemento(Composite memento)
        {
            // Agregando eje current
            Collection xAxisCol = memento["XAxis"] as Collection;
            string xAxisPath = Convert.ToString(xAxisCol["XAxisPath"], System.Globalization.CultureInfo.InvariantCulture);

            // Cambiando eje de x
            this.rdbHeats.CheckedChanged -= new EventHandler(this.XAxis_CheckedChanged);
            this.rdbTimestamp.CheckedChanged -= new EventHandler(this.XAxis_CheckedChanged);

            // Any stored path other than the heats tag selects the timestamp axis.
            if (xAxisPath.Equals(this.rdbHeats.Tag.ToString()))
            {
                this.rdbHeats.Checked = true;
            }
            else
            {
                this.rdbTimestamp.Checked = true;
            }

            this.rdbHeats.CheckedChanged += new EventHandler(this.XAxis_CheckedChanged);
            this.rdbTimestamp.CheckedChanged += new EventHandler(this.XAxis_CheckedChanged);

            // This restore uses an empty heat format, while the radio handler uses "f1".
            this.graph.XAxisType = rdbHeats.Checked ? AxisType.LinearAsOrdinal : AxisType.Date;
            this.graph.XTickValuesFormat = rdbHeats.Checked ? "" : "MM/dd HH:mm";
            // Both axis modes start auto-scaled here; the timestamp range is pinned again on the
            // next range selection or radio change.
            this.graph.XAxisScaleAuto = true;

            // Estableciendo eje principal
            this.graph.XAxisPath = this.XAxisPath;
            this.graph.XAxisTitle = this.XAxisTitle;

            // Agregando serie
            this.AddSerie(xAxisPath);

            // Borrando estado anterior
            this.ClearPencilSets();

            // A new collection replaces the old one, which ClearPencilSets has just emptied.
            this._pencilSetCollection = new PencilSetCollection();

            // Cargando vars
            if (memento.ContainsKey("ChartMomento"))
            {
                Composite charMemento = memento["ChartMomento"] as Composite;
                Binary binPsets = charMemento["PencilSets"] as Binary;

                this._pencilSetCollection.Unserialize(new System.IO.MemoryStream(binPsets.Memory));
            }
            else if (memento.ContainsKey("Variables"))
            {
                Collection variables = memento["Variables"] as Collection;

                foreach (string path in variables.Keys)
                {
                    if ((bool)variables[path])
                    {
                        this.AddVariable(path, this._pencilSetCollection);
                    }
                }
            }

            // Adding mandatory fields
            if (!_pencilSetCollection.ContainsPath("wle.LeakEvent"))
            {
                AddVariable("wle.LeakEvent", this._pencilSetCollection, _defaultPencils["wle.LeakEvent"]);
            }

            if (!_pencilSetCollection.ContainsPath("Alarms.AbnormalVapor"))
            {
                AddVariable("Alarms.AbnormalVapor", this._pencilSetCollection, _defaultPencils["Alarms.AbnormalVapor"]);
            }

            if (!_pencilSetCollection.ContainsPath("wle.LeakSeverity"))
            {
                AddVariable("wle.LeakSeverity", this._pencilSetCollection, _defaultPencils["wle.LeakSeverity"]);
            }

            // Cargando lista de pencilSets
            this.LoadPencilSets(this._pencilSetCollection);

            // Reset implicitas
            List<string> paths = new List<string>();

            // Collects each pencil path once, both for the request and for the callback's Contains
            // check.
            foreach (PencilSet pset in this._pencilSetCollection)
            {
                foreach (string path in pset.Paths)
                {
                    if (!paths.Contains(path))
                    {
                        paths.Add(path);
                    }
                }
            }

            // Setting conditions
            if (memento.ContainsKey("Conditions"))
            {
                // The condition is restored before the request, so ConditionChanged, if raised,
                // queues behind or starts ahead of the reload.
                var bc = memento["Conditions"] as Binary;
                var cf = new ConditionExpression();

                cf.Unserialize(new System.IO.MemoryStream(bc.Memory));
                this.conditionPanel.SetConditionExpression(cf);
            }

            // Pedimos cambio de fecha al principio
            this.dateRangePanel.DateRangeSelected -= dateRangePanel_DateRangeSelected;

            // Seteando fecha
            Collection dates = ((Collection)memento["TimeSpan"]);

            if (dates.ContainsKey("Tag") && dates["Tag"] != null)
            {
                // A tagged range is recomputed from now; for example a "WTD" tag passes the
                // current time and "WTD" to DateRange.GetFromDate.
                this.dateRangePanel.To = DateTime.Now;
                this.dateRangePanel.From = DateRange.GetFromDate(DateTime.Now, ((Collection)memento["TimeSpan"])["Tag"].ToString());
            }
            else
            {
                this.dateRangePanel.From = (DateTime)dates["From"];
                this.dateRangePanel.To = (DateTime)dates["To"];
            }

            this.dateRangePanel.DateRangeSelected += dateRangePanel_DateRangeSelected;

            // Pedimos el rango de fechas
            if (!paths.Contains(rdbHeats.Tag.ToString()))
            {
                paths.Add(rdbHeats.Tag.ToString());
            }

            if (!paths.Contains(rdbTimestamp.Tag.ToString()))
            {
                paths.Add(rdbTimestamp.Tag.ToString());
            }

            // reload is true, so every serie is reset before the restored range is loaded.
            this.Request(paths, this.dateRangePanel.From, this.dateRangePanel.To, true,
                (AwvEventsRequestArgument x, object y) =>
                {
                    // Adding curve
                    foreach (var pset in this._pencilItems)
                    {
                        if (paths.Contains(pset.Value.Path))
                        {
                            this.ShowCurve(this._pencilSetCollection[this._pencilSetCollection.GetIdByPath(pset.Value.Path)], pset.Value.Pencil, pset.Value.Caption);
                        }
                    }
                });
        }

        /// <summary>
        /// Builds the starting memento: a seven-day range tagged "WTD", the heats x axis, the three
        /// event variables with default pencils and an empty filter collection.
        /// </summary>
        public Composite DefaultState
        {
            get
            {
                Composite memento = new Composite();

                Collection timeSpan = new Collection("TimeSpan");
                // Because the tag "WTD" is not null, SetMemento recomputes From from the tag
                // instead of using this stored date.
                timeSpan.Add("From", typeof(DateTime), DateTime.Now.AddDays(-7));
                timeSpan.Add("To", typeof(DateTime), DateTime.Now);
                timeSpan.Add("Tag", typeof(string), "WTD");

                memento.Add(timeSpan.Name, timeSpan);

                Collection xAxisCol = new Collection("XAxis");
                xAxisCol.Add("XAxisPath", this.rdbHeats.Tag.ToString());

                memento.Add(xAxisCol.Name, xAxisCol);

                // Agregando serie
                PencilSetCollection psets = new PencilSetCollection();

                // AddVariable still records colors in _colors and flips _isY2 while building this
                // temporary collection.
                AddVariable("wle.LeakEvent", psets, _defaultPencils["wle.LeakEvent"]);
                AddVariable("Alarms.AbnormalVapor", psets, _defaultPencils["Alarms.AbnormalVapor"]);
                AddVariable("wle.LeakSeverity", psets, _defaultPencils["wle.LeakSeverity"]);
                
                // The chart memento records the timestamp tag as its x path, while the XAxis entry
                // above selects heats.
                Composite chartChemento = ChartMementoModel.CreateMemento(this.rdbTimestamp.Tag.ToString(), ChartType.Scatter, psets);

                memento.Add(chartChemento.Name, chartChemento);

                Collection filters = new Collection("Filters");
                memento.Add(filters.Name, filters);

                return memento;
            }
        }
        #endregion

        #endregion
        #region Async arguments definition
        /// <summary>
        /// Carga de datos.
        /// </summary>
        private sealed class AwvEventsRequestArgument
        {
            /// <summary>
            /// Local times; the worker converts them to UTC for the server and the completed
            /// handler writes them back to the range panel.
            /// </summary>
            public DateTime From { get; set; }
            public DateTime To { get; set; }
            /// <summary>
            /// Filled by the worker; null when the server returned nothing.
            /// </summary>
            public Composite Records { get; set; }
            public ICollection<string> Paths { get; set; }
            /// <summary>
            /// True resets all series before loading; false adds only the requested paths.
            /// </summary>
            public bool Reload { get; set; }
            /// <summary>
            /// Run on the UI thread after the series are filled; may be null.
            /// </summary>
            public AwvEventsCallback Callback { get; set; }

            /// <summary>
            /// The same instance goes into the worker and comes back as its result, and a queued
            /// request is rebuilt from it.
            /// </summary>
            public AwvEventsRequestArgument(ICollection<string> paths, DateTime from, DateTime to, bool reload, AwvEventsCallback callback = null)
            {
                this.Paths = paths;
                this.From = from;
                this.To = to;

                this.Reload = reload;
                this.Callback = callback;
            }
        }

        /// <summary>
        /// Callback ejecutado despues de una llamada asincronica.
        /// </summary>
        private delegate void AwvEventsCallback(AwvEventsRequestArgument request, Object arg);
        #endregion
    }
}
