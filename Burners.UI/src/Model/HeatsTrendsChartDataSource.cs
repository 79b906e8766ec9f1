/*
 * Feeds a trend chart with per-heat values. A heat-sheet table for a date range is fetched through
 * HeatSheetsLoader and turned into one series per column, plus a LocalTimestamp series of chart
 * dates. RequestDataAsync queues PerformRequest on the thread pool, which rebuilds the path list,
 * clears the series with tracking suspended and issues the loader request, filing its success and
 * error callbacks in _mapCallbacks under the returned request. The loader's table-loaded or
 * message event finds those callbacks by the same request, fills or empties the series, resumes
 * tracking and reports back. A subscription to the heat sequence number reruns the last tagged
 * request, and GetModel with the Composite constructor saves and restores the date range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZedGraph;
using Burners.LogPackage;
using Burners.Data.Entities;
using Kernel.Message;
using System.Threading;
using CommonUtilities;
using Burners.UI.Compounds;
using System.Globalization;
using Burners.Data;
using Burners.Widgets.Data;
using Burners.DataClient;

namespace Burners.UI.Model
{
    public class HeatsTrendsChartDataSource 
        : BaseChartDataSource, IChartDataSource, IDisposable
    {
        public const int ModelVersion = 1;
        public const string DataSourceName = "HeatsTrends";

        private HeatSheetsLoader _loader;
        /// <summary>
        /// Maps each issued loader request to a two-element array: index 0 is the success callback
        /// and index 1 is the error callback. It is locked because PerformRequest writes it on a
        /// pool thread while the loader event handlers read it.
        /// </summary>
        private Dictionary<IRequest, object[]> _mapCallbacks = new Dictionary<IRequest, object[]>();
        /// <summary>
        /// Remembered by PerformRequest so that a heat-number change can rerun the same request
        /// with a moved date window.
        /// </summary>
        private WorkItemArg _lastWorkItemArg;

        /// <summary>
        /// Watches the heat sequence number; each change of its value may trigger a rerun of the
        /// last request.
        /// </summary>
        private DataHolder _dhHeatNumber = new DataHolder();

        #region Constructors

        /// <summary>
        /// Defaults to a window covering the last 24 hours up to now in local time, with a fresh
        /// loader and an empty series collection.
        /// </summary>
        public HeatsTrendsChartDataSource()
            :this(   new HeatSheetsLoader(),
                    new DateRange(DateTime.Now.AddDays(- 1), DateTime.Now, null),
                    ScreenManager.Instance.HeatTrendsVarsManager,
                    new SerieCollection())
        { }

        public HeatsTrendsChartDataSource(HeatSheetsLoader loader
                            , DateRange dateRange
                            , IVarsManager varsManager
                            , SerieCollection series)
            :base(DataSourceName, series, varsManager)
        {
            Loader = loader;

            Version = ModelVersion;
            DateRange = dateRange;
            Paths = new List<string>();
            // Both constructors wire the same loader events; without them the callbacks filed in
            // _mapCallbacks would never be called and tracking would stay suspended.
            Loader.HeatSheetsTableLoaded += new ResponseLoadedHandler(Loader_HeatSheetsTableLoaded);
            Loader.MessageEvent += new MessageEventHandler(Loader_MessageEvent);

            _dhHeatNumber.DataSourcePath = "HeatStatus.HeatSeqNo";
            _dhHeatNumber.ValueChanged += new EventHandler(dhHeatNumber_ValueChanged);
            Burners.DataClient.ModelManager.Instance.Subscribe(_dhHeatNumber);

        }

        /// <summary>
        /// Restores a saved source; the DateRange collection read here has the From/To layout that
        /// GetModel writes. Without it, the window falls back to the last 24 hours.
        /// </summary>
        public HeatsTrendsChartDataSource(Composite model)
            :base(model)
        {
            Version = ModelVersion;
            VarsManager = ScreenManager.Instance.HeatTrendsVarsManager;
            Loader = new HeatSheetsLoader();
            Paths = new List<string>();
            
            DateTime from = DateTime.Now.AddDays(- 1);
            DateTime to = DateTime.Now;
            if (model.ContainsKey("DateRange"))
            {
                Collection dateRange = model["DateRange"] as Collection;
                from = (DateTime)dateRange["From"];
                to = (DateTime)dateRange["To"];
            }

            DateRange = new DateRange(from, to, null);

            Loader.HeatSheetsTableLoaded += new ResponseLoadedHandler(Loader_HeatSheetsTableLoaded);
            Loader.MessageEvent += new MessageEventHandler(Loader_MessageEvent);

            _dhHeatNumber.DataSourcePath = "HeatStatus.HeatSeqNo";
            _dhHeatNumber.ValueChanged += new EventHandler(dhHeatNumber_ValueChanged);
            Burners.DataClient.ModelManager.Instance.Subscribe(_dhHeatNumber);
        }
        
        #endregion Constructors

        #region Properties
        
        /// <summary>
        /// The getter always returns DataSourceName, so a value set here reaches only the base
        /// property.
        /// </summary>
        public string SourceName
        {
            get { return DataSourceName; }
            set
            {
                base.SourceName = value;
            }
        }
        
        public bool IsTimestampSupported { get { return true; } }

        public DateRange DateRange { get; private set; }

        public String DateRangeTag { get; private set; }

        public List<string> Paths
        {
            get;
            private set;
        }

        private HeatSheetsLoader Loader
        {
            get
            {
                return _loader;
            }
            set
            {
                _loader = value;
            }
        }

        #endregion Properties
        
        /// <summary>
        /// Only SourceName and the date range are added to the base model; the tag and requested
        /// paths are not saved.
        /// </summary>
        public Composite GetModel()
        {
            Composite model = base.GetModel();
            model.Properties["SourceName"] = SourceName;
            if (DateRange != null)
            {
                Collection collRange = new Collection("DateRange");
                collRange.Add("From", DateRange.From);
                collRange.Add("To", DateRange.To);
                model.Add("DateRange", collRange);
            }

            return model;
        }
        /// <summary>
        /// Appends one point per accepted row to the series named after each column. Each row's
        /// last StartTime-like column, converted from UTC to local time, becomes its point in
        /// LocalTimestamp. It suspends tracking and resumes it once at the end, and does nothing
        /// for a null table.
        /// </summary>
        private void LoadHeatsData(Table heats)
        {
            if (heats != null)
            {
                SuspendTracking();
                // LocalTimestamp is emptied or created only when the table has a StartTime column.
                if (heats.Columns.Contains("StartTime"))
                {
                    if (Series.Contains("LocalTimestamp"))
                        Series["LocalTimestamp"].Reset();
                    else
                        Series.Add("LocalTimestamp", heats.Count);
                }

                foreach (Column column in heats.Columns)
                {
                    if (!Series.Contains(column.Name))
                        Series.Add(column.Name, heats.Count);
                }

                ISerie timestampSerie = Series["LocalTimestamp"];
                foreach (DataLine line in heats)
                {
                    // A row with a null start time adds no point to any series, so every series
                    // keeps one point per row of LocalTimestamp.
                    if (heats.Columns.Any(c => c.Name.EndsWith("StartTime") && line[c.Name] == null))
                        continue;
                    // Stays MinValue when the row has no column ending in StartTime, and then no
                    // timestamp point is added.
                    DateTime ts = DateTime.MinValue;
                    foreach (Column column in heats.Columns)
                    {
                        // Start times are stored as UTC, reinterpreted as such, shifted to local
                        // time and stored as chart dates; with several such columns, ts keeps the
                        // last one in column order.
                        if (column.Name.EndsWith("StartTime"))
                        {
                            ts = Util.ToLocalTime(DateTime.SpecifyKind((DateTime)line[column.Name], DateTimeKind.Utc));

                            Series[column.Name].Add(XDate.DateTimeToXLDate(ts));
                        }
                        else if (column.Name == "HeatNumber")
                        {
                            // HeatNumber is converted with the current culture, unlike every other
                            // column, which uses the invariant culture.
                            Series[column.Name].Add(Convert.ToDouble(line[column.Name]));
                        }
                        else
                        {
                            Series[column.Name].Add(Convert.ToDouble(line[column.Name], CultureInfo.InvariantCulture));
                        }
                    }

                    if (ts != DateTime.MinValue)
                        timestampSerie.Add(XDate.DateTimeToXLDate(ts));
                }

                UpdateXAxisFormat();
                ResumeTracking();
            }
        }

        /// <summary>
        /// Picks a tick format from the whole-day span between the first and last timestamp points.
        /// For example, 40 days gives "yyyy MM/dd", 5 days gives "dd HH:mm:ss", and 1 day 12 hours
        /// (Days = 1) gives "HH:mm:ss.ff". With fewer than two points the format is left unchanged.
        /// </summary>
        private void UpdateXAxisFormat()
        {
            if (Series.Contains("LocalTimestamp")
                && Series["LocalTimestamp"].Count > 1)
            {

                DateTime start = XDate.XLDateToDateTime(Series["LocalTimestamp"][0]);
                DateTime end = XDate.XLDateToDateTime(Series["LocalTimestamp"][Series["LocalTimestamp"].Count - 1]);

                TimeSpan inteval = end - start;
                if (inteval.Days > 28)
                {
                    XAxisFormat = "yyyy MM/dd";
                }
                else if (inteval.Days <= 28 && inteval.Days > 1)
                {
                    XAxisFormat = "dd HH:mm:ss";
                }
                else
                {
                    XAxisFormat = "HH:mm:ss.ff";
                }
            }
        }

        /// <summary>
        /// Applies the filter through the asynchronous overload without callbacks and always
        /// returns true, even before any missing data has arrived.
        /// </summary>
        public bool SetConditionExpression(ConditionExpression condExp)
        {
            SetConditionExpression(condExp, null, null);
            return true;
        }

        /// <summary>
        /// A condition may refer to a path that has no series yet. Those paths are fetched first,
        /// and the filter is applied only in the success callback. When every path is already
        /// loaded, the filter is applied and reported at once.
        /// </summary>
        public void SetConditionExpression(ConditionExpression condExp, ResponseLoadedHandler callback = null, MessageEventHandler errorCallback = null)
        {
            List<string> paths = new List<string>();
            foreach (IConditionElement condExpEle in condExp.Elements)
            {
                ConditionDescription condDesc = condExpEle as ConditionDescription;
                if (condDesc != null)
                {
                    if (!Series.Contains(condDesc.Path))
                        paths.Add(condDesc.Path);
                }
            }

            // The model carries no RiseDataUpdate flag, so RequestDataAsync also raises
            // DataUpdated after the inner callback has raised it.
            if (paths.Count > 0)
            {
                Composite model = new Composite();
                model.Properties.Add("Paths", paths.ToArray());
                RequestDataAsync(
                    model,
                    (sender, e) =>
                    {
                        FilterTracker.SetConditionExpression(condExp);
                        RiseDataUpdated();
                        if (callback != null)
                            callback(sender, LoaderResponseEvenArg.Empty);
                    },
                    (sender, e) =>
                    {
                        if (errorCallback != null)
                            errorCallback(sender, MessageEventArg.Empty);
                    });
            }
            else
            {
                FilterTracker.SetConditionExpression(condExp);
                RiseDataUpdated();
                if (callback != null)
                    callback(this, LoaderResponseEvenArg.Empty);
            }
        }

        /// <summary>
        /// Runs on a pool thread. It collects the paths to load, applies any date range, tag or
        /// path overrides from the model, clears the series and issues the loader request. The
        /// result arrives later through the loader events, so the callbacks are only filed here.
        /// Arguments that are not a WorkItemArg are ignored.
        /// </summary>
        private void PerformRequest(object args)
        {
            if (args == null)
                return;

            WorkItemArg workItemArg = args as WorkItemArg;
            if (workItemArg != null)
            {
                _lastWorkItemArg = workItemArg;
            }
            else
                return;

            Composite model = null;
            if (workItemArg.Argument != null)
            {
                model = workItemArg.Argument as Composite;
            }

            CallbackEventArgs callbackArg = new CallbackEventArgs(workItemArg.Argument);
            try
            {
                // Re-requests every series already shown, since the series are cleared below;
                // LocalTimestamp is derived locally and is not a loader path.
                Paths.Clear();
                Paths.AddRange(Series.SeriesName.ToArray());
                Paths.Remove("LocalTimestamp");

                if (model != null)
                {
                    if (model.Properties.ContainsKey("FromDateTime"))
                    {
                        // These overrides change the shared DateRange object in place, so they
                        // persist for later requests and for GetModel.
                        DateRange.From = (DateTime)model.Properties["FromDateTime"];
                    }

                    if (model.Properties.ContainsKey("ToDateTime"))
                    {
                        DateRange.To = (DateTime)model.Properties["ToDateTime"];
                    }

                    if (model.Properties.ContainsKey("Tag"))
                    {
                        DateRangeTag = (string)model.Properties["Tag"]; ;
                    }

                    if (model.Properties.ContainsKey("Paths"))
                    {
                        string[] paths = (string[])model.Properties["Paths"];
                        foreach (string path in paths)
                        {
                            if (!Paths.Contains(path))
                                Paths.Add(path);
                        }
                    }
                }

                // StartTime is always requested because LoadHeatsData builds the timestamps from
                // it.
                if (!Paths.Contains("StartTime"))
                    Paths.Add("StartTime");

                // Tracking stays suspended until a loader event or the catch below resumes it.
                SuspendTracking();
                Series.ResetSeries();
                Series.Clear();
                IRequest request = Loader.RequestHeatSheetsTable(Paths, DateRange.From, DateRange.To);

                // Both wrappers report callbackArg, which carries the original argument; the error
                // wrapper also copies the error from the event it receives.
                CallbackEventHandler succed = (sender, e) => { workItemArg.CallSucceedCallback(sender, callbackArg); };
                CallbackEventHandler error = (sender, e) => { callbackArg.Error = e.Error; workItemArg.CallErrorCallback(sender, callbackArg); };
                lock (_mapCallbacks)
                    _mapCallbacks.Add(request, new object[] { succed, error });


            }
            catch (Exception ex)
            {
                // A failure before the request is filed would otherwise leave tracking suspended
                // and the caller without any answer.
                ResumeTracking();
                callbackArg.Error = ex;
                workItemArg.CallErrorCallback(this, callbackArg);
            }
        }

        private void PerformRefreshSuper()
        {
            if (SuperDataSource != null)
                SuperDataSource.Refresh();
        }

        /// <summary>
        /// Queues the load and returns whether the thread pool accepted it. The wrapped callbacks
        /// run in this order: refresh the parent source, call the caller's callback, optionally
        /// raise DataUpdated, then signal that work is off. This pairs with the working-on signal
        /// raised here.
        /// </summary>
        public bool RequestDataAsync(object args, CallbackEventHandler succeed = null, CallbackEventHandler error = null)
        {
            RiseWorkingOn();
            Composite model = null;
            // A null argument becomes an empty model that asks for DataUpdated to be raised; a
            // model without the flag also defaults to raising it.
            if (args == null)
            {
                model = new Composite();
                model.Properties.Add("RiseDataUpdate", true);
                args = model;
            }
            else
            {
                model = args as Composite;
            }

            bool riseDataUpdate = model.Properties.ContainsKey("RiseDataUpdate") ? (bool)model.Properties["RiseDataUpdate"] : true;

            return ThreadPool.QueueUserWorkItem(this.PerformRequest
                                               , new WorkItemArg(args
                                                          , (sender, arg) =>
                                                            {
                                                                PerformRefreshSuper();
                                                                if (succeed != null)
                                                                    succeed(sender, arg);
                                                                if (riseDataUpdate)
                                                                    RiseDataUpdated();
                                                                RiseWorkingOff();
                                                            }
                                                          , (sender, arg) =>
                                                            {
                                                                PerformRefreshSuper();
                                                                if (error != null)
                                                                    error(sender, arg);
                                                                if (riseDataUpdate)
                                                                    RiseDataUpdated();
                                                                RiseWorkingOff();
                                                            }));
        }

        /// <summary>
        /// Reruns the last request only if it carried a Tag. The window is recomputed from the tag
        /// and ends at the current UTC time, and the stored model is updated so later reruns reuse
        /// it.
        /// </summary>
        private void dhHeatNumber_ValueChanged(object sender, EventArgs e)
        {
            if (_lastWorkItemArg != null)
            {
                Composite composite = _lastWorkItemArg.Argument as Composite;
                if (composite != null && composite.Properties.ContainsKey("Tag"))
                {
                    composite.Properties["FromDateTime"] = DateRange.GetFromDate(DateTime.UtcNow, DateRangeTag);
                    composite.Properties["ToDateTime"] = DateTime.UtcNow;

                    // Called directly, not queued, so the request is issued on the thread that
                    // raised the value change.
                    PerformRequest(_lastWorkItemArg);
                }
            }
        }

        /// <summary>
        /// Handles a successful loader response. It takes the window from the request actually
        /// sent, fills the series or creates empty ones, resumes tracking and calls the success
        /// callback filed for that request.
        /// </summary>
        private void Loader_HeatSheetsTableLoaded(object sender, LoaderResponseEvenArg e)
        {
            DateRange.From = (DateTime)e.Response.Request.Parameters["FromDate"];
            DateRange.To = (DateTime)e.Response.Request.Parameters["ToDate"];

            // A non-null result that is not a Table leaves LoadHeatsData with nothing to do, so
            // tracking is resumed here instead.
            if (e.Response.Result != null)
            {
                Table heats = e.Response.Result as Table;
                LoadHeatsData(heats);
                if (heats == null)
                    ResumeTracking();
            }
            else
            {
                // With no result, an empty series is created for every requested variable,
                // external and slag sample. The chart then still has its named series, each with
                // zero points.
                ICollection<string> variables = e.Response.Request.Parameters["Variables"] as ICollection<string>;
                ICollection<string> externals = e.Response.Request.Parameters["Externals"] as ICollection<string>;
                ICollection<string> slagSamples = e.Response.Request.Parameters["SlagSampleVariables"] as ICollection<string>;
                Series.Add("LocalTimestamp", 0);
                if (variables != null)
                {
                    foreach (string variable in variables)
                    {
                        Series.Add(variable, 0);
                    }
                }
                if (externals != null)
                {
                    foreach (string external in externals)
                    {
                        Series.Add(external, 0);
                    }
                }
                if (slagSamples != null)
                {
                    foreach (string slagSample in slagSamples)
                    {
                        Series.Add(slagSample, 0);
                    }
                }
                ResumeTracking();
            }

            // Responses to requests not found in the map update the series but call no callback.
            object callback = null;
            lock (_mapCallbacks)
            {
                if (e.Response.Request != null && _mapCallbacks.ContainsKey(e.Response.Request))
                    callback = _mapCallbacks[e.Response.Request][0];
            }
            if (callback != null && callback is CallbackEventHandler)
                ((CallbackEventHandler)callback)(this, CallbackEventArgs.Empty);
        }

        /// <summary>
        /// Every message is forwarded. Tracking is resumed and the error callback is called only
        /// when the message belongs to a request filed in _mapCallbacks.
        /// </summary>
        private void Loader_MessageEvent(object sender, MessageEventArg e)
        {
            RiseMessageEvent(e);
            object callback = null;
            bool found = false;
            lock (_mapCallbacks)
            {
                if (e.Request != null && _mapCallbacks.ContainsKey(e.Request))
                {
                    found = true;
                    callback = _mapCallbacks[e.Request][1];
                }
            }
            if (found)
            {
                ResumeTracking();
                if (callback != null && callback is CallbackEventHandler)
                    ((CallbackEventHandler)callback)(this, CallbackEventArgs.Empty);

            }
        }

        /// <summary>
        /// With no label and no enabled filter this yields "Heats Resume."; an enabled filter
        /// appends " Filtered by: " and its text after the dot.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}.{1}"
                               , string.IsNullOrEmpty(Label) ? "Heats Resume" : Label
                               , ConditionExpression != null ? ConditionExpression.Enabled ? " Filtered by: " + ConditionExpression.ToString() : "" : "");
        }

        private bool disposed = false;

        /// <summary>
        /// Suppressing finalization is harmless here because the class declares no finalizer.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called. 
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed and unmanaged resources.
                if (disposing)
                {
                    // Unsubscribing first stops heat-number changes from triggering requests while
                    // the holder is being disposed.
                    Burners.DataClient.ModelManager.Instance.Unsubscribe(_dhHeatNumber);

                    if (_dhHeatNumber != null)
                        _dhHeatNumber.Dispose();
                    if (_dhHeatNumber != null)
                        _dhHeatNumber = null;
                }
                this.disposed = true;
            }
        }


    }
}
