namespace Burners.UI.Compounds
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using Burners.Data.Entities;

    using Burners.Diagnostics;
    using Util = Burners.UI.Util;

    using Burners.UI.Dialogs;
    using Burners.UI.Model;
    using Burners.UI.Properties;

    using Burners.Widgets;

    using Kernel.Message;
    using NCalc;
    using Burners.DataClient;
    using Burners.Widgets.CustomZedGraph;
    using LogProcessor.Core;
    using Burners.Data.DataAccess;
    using Burners.Model;
    using global::ZedGraph;

    /// <summary>
    /// The Heat Log Trends control
    /// </summary>
    public partial class HeatsTrends : UserControl, IViewState
    {

        #region CONSTS

        /// <summary>
        /// Name used to identify the Heat Sheet Trends
        /// in any of the event mementos.
        /// </summary>
        public const string HeatsTrendsSourceName = "HeatsTrendsSourceName";

        /// <summary>
        /// Name of the custom pencil set.
        /// </summary>
        public const string CustomPencilSetName = "Custom";

        #endregion

        /// <summary>
        ///  Delegate for an event that will pass an exception or an error
        ///  </summary>
        private MessageEventHandler messageEvent;

        /// <summary>
        /// Delegate for the HeatSelected event.
        /// </summary>
        private HeatSelectedHandler heatSelected;

        /// <summary>
        /// Events that signals a new message available.
        /// </summary>
        public event MessageEventHandler MessageEvent
        {
            add
            {
                MessageEventHandler oldHandler;
                MessageEventHandler localHandler = messageEvent;
                do
                {
                    oldHandler = localHandler;
                    MessageEventHandler newHandler = (MessageEventHandler)System.Delegate.Combine(oldHandler, value);
                    // CompareExchange writes the new delegate only if the field still holds the
                    // value read before. If another thread changed it in between, the loop
                    // combines again from the fresher value. No handler is lost, and no lock is
                    // taken.
                    localHandler = System.Threading.Interlocked.CompareExchange(ref messageEvent, newHandler, oldHandler);
                }
                while (localHandler != oldHandler);
            }
            remove
            {
                MessageEventHandler oldHandler;
                MessageEventHandler localHandler = messageEvent;
                do
                {
                    oldHandler = localHandler;
                    // This is the same retry loop as add. Delegate.Remove returns the list
                    // unchanged when value was never subscribed.
                    MessageEventHandler newHandler = (MessageEventHandler)System.Delegate.Remove(oldHandler, value);
                    localHandler = System.Threading.Interlocked.CompareExchange(ref messageEvent, newHandler, oldHandler);
                }
                while (localHandler != oldHandler);
            }
        }

        /// <summary>
        /// The event arrives while a heat is selected on the graph.
        /// </summary>
        public event HeatSelectedHandler HeatSelected
        {
            add
            {
                HeatSelectedHandler oldHandler;
                HeatSelectedHandler localHandler = heatSelected;
                do
                {
                    oldHandler = localHandler;
                    HeatSelectedHandler newHandler = (HeatSelectedHandler)System.Delegate.Combine(oldHandler, value);
                    // This is the same lock-free retry as MessageEvent.add.
                    localHandler = System.Threading.Interlocked.CompareExchange(ref heatSelected, newHandler, oldHandler);
                }
                while (localHandler != oldHandler);
            }
            remove
            {
                HeatSelectedHandler oldHandler;
                HeatSelectedHandler localHandler = heatSelected;
                do
                {
                    oldHandler = localHandler;
                    // This is the same lock-free retry as MessageEvent.remove.
                    HeatSelectedHandler newHandler = (HeatSelectedHandler)System.Delegate.Remove(oldHandler, value);
                    localHandler = System.Threading.Interlocked.CompareExchange(ref heatSelected, newHandler, oldHandler);
                }
                while (localHandler != oldHandler);
            }
        }

        /// <summary>
        /// Gets the start timestamp of the requested range.
        /// </summary>
        public DateTime FromDate
        {
            get
            {
                return _from;
            }
        }

        /// <summary>
        /// Gets the end timestamp of the requested range.
        /// </summary>
        public DateTime ToDate
        {
            get
            {
                return _to;
            }
        }

        #region TYPES

        /// <summary>
        /// Time Span choices
        /// </summary>
        public enum TimeSpanEnum
        {
            /// <summary>
            /// Custome or user-defined
            /// </summary>
            Custom,

            /// <summary>
            /// One-week range
            /// </summary>
            OneWeek,

            /// <summary>
            /// Two-weeks range
            /// </summary>
            TwoWeeks,

            /// <summary>
            /// One-month range
            /// </summary>
            OneMonth,

            /// <summary>
            /// Two-months range
            /// </summary>
            TwoMonths,

            /// <summary>
            /// Six-months range
            /// </summary>
            SixMonths,

            /// <summary>
            /// One-year range
            /// </summary>
            OneYear,

            /// <summary>
            /// Year-To-Day range
            /// </summary>
            YTD,

            /// <summary>
            /// Month-To-Date range
            /// </summary>
            MTD,

            /// <summary>
            /// Week-To-Date range
            /// </summary>
            WTD,

            /// <summary>
            /// Today
            /// </summary>
            Today
        }

        /// <summary>
        /// View trend as Line or Symbols
        /// </summary>
        public enum ViewAsEnum
        {
            /// <summary>
            /// Line
            /// </summary>
            Line,

            /// <summary>
            /// Symbols
            /// </summary>
            Symbol,

            /// <summary>
            ///  Line and Symbols
            /// </summary>
            LineAndSymbol,
        }

        #endregion

        /// <summary>
        /// Object that handles the Heat Sheet Loader.
        /// </summary>
        private HeatSheetsLoader _heatSheetLoader = new HeatSheetsLoader();

        /// <summary>
        /// A Collection of the requested Heat charts Series
        /// </summary>
        private SerieCollection _series = new SerieCollection();

        /// <summary>
        /// Actual time span selected
        /// </summary>
        private Item _timeSpanSeleted;

        /// <summary>
        /// Actual pencil set selected
        /// </summary>
        private Item _pencilSetSelected;

        /// <summary>
        /// Actual view type selected
        /// </summary>
        private Item _viewAsSelected;

        /// <summary>
        /// The collection of Pencil Sets.
        /// </summary>
        private PencilSetCollection _psetCollection = new PencilSetCollection();

        /// <summary>
        /// The start timestamp range.
        /// </summary>
        private DateTime _from;

        /// <summary>
        /// The end timestamp range.
        /// </summary>
        private DateTime _to;

        /// <summary>
        /// Initializes a new instance of the <see cref="HeatsTrends"/> class.
        /// </summary>
        public HeatsTrends()
        {
            InitializeComponent();

            // using given string as resource names
            foreach (string viewAs in System.Enum.GetNames(typeof(ViewAsEnum)))
            {
                // Enum names are used as resource keys. View names are read from Resources and
                // time span names from Messages.
                cmbViewAs.Items.Add(new Item(Resources.ResourceManager.GetString(viewAs), System.Enum.Parse(typeof(ViewAsEnum), viewAs)));
            }

            // The order of the time span list follows the enum order with Custom left out. The
            // index mapping in dataSource_DataUpdated depends on this.
            foreach (string timeSpan in System.Enum.GetNames(typeof(TimeSpanEnum)))
            {
                // bypass the first "custom Range", because we can't have any input control for dates.
                if (timeSpan != System.Enum.GetName(typeof(TimeSpanEnum), TimeSpanEnum.Custom))
                {
                    cmbTimeSpan.Items.Add(new Item(Messages.ResourceManager.GetString(timeSpan), System.Enum.Parse(typeof(TimeSpanEnum), timeSpan)));
                }
            }

            // The graph's appearance
            this.graphHeatTrends.XAxisType = AxisType.Date;
            this.graphHeatTrends.XAxisTitle = Resources.Timestamp;
            // A date-only format is used while data is shown. The empty-data path switches to a
            // format with time.
            this.graphHeatTrends.XTickValuesFormat = "yyyy MM/dd";
            // The x axis reads the "LocalTimestamp" series that GetSeries builds.
            this.graphHeatTrends.XAxisPath = "LocalTimestamp";

            this.cmbTimeSpan.SelectedIndexChanged += cmbTimeSpan_SelectedIndexChanged;
            this.cmbViewAs.SelectedIndexChanged += cmbViewAs_SelectedIndexChanged;

            // The just created heats loader
            _heatSheetLoader.HeatSheetsTableLoaded += HeatsLoader_HeatSheetsTableLoaded;
            _heatSheetLoader.MessageEvent += HeatsLoader_MessageEvent;

            // The first range is the week that ends at the current UTC time.
            _to = DateTime.UtcNow;
            _from = _to.AddDays(-7);
        }

        /// <summary>
        /// Requests the heats.
        /// </summary>
        /// <param name="utcTo">To.</param>
        public void RequestHeats(DateTime utcTo)
        {
            _to = utcTo;

            // The label shows the range before the request goes out, so it is right even if no
            // data comes back.
            this.lblQueryRangeDate.Text = string.Format(Resources.FromTo, _from, _to);

            RequestHeats(_psetCollection, _from, _to);
        }

        /// <summary>
        /// Requests the heats.
        /// </summary>
        /// <param name="psetCollection">The pset collection.</param>
        /// <param name="utcFrom">From.</param>
        /// <param name="utcTo">To.</param>
        private void RequestHeats(PencilSetCollection psetCollection, DateTime utcFrom, DateTime utcTo)
        {
            ICollection<string> heatpath = new List<string>();
            // StartTime is requested with every pencil path because GetSeries builds the x axis
            // from the start time column.
            heatpath.Add("StartTime");

            foreach (PencilSet pset in psetCollection)
            {
                foreach (string path in pset.Paths)
                {
                    heatpath.Add(path);
                }
            }
            // The range sent is the current _from and _to fields.
            _heatSheetLoader.RequestHeatSheetsTable(heatpath, _from, _to);
        }

        /// <summary>
        /// Updates the view.
        /// </summary>
        /// <param name="heats">The heats.</param>
        private void UpdateView(Table heats)
        {
            _series = GetSeries(heats);

            UpdateView(_series);
        }

        /// <summary>
        /// Updates the view.
        /// </summary>
        /// <param name="series">The series.</param>
        private void UpdateView(ICollection<ISerie> series)
        {
            foreach (ISerie serie in series)
            {
                this.graphHeatTrends.AddSerie(serie);
            }

            ApplyPencils(_psetCollection);
        }

        /// <summary>
        /// Scales the axis.
        /// </summary>
        private void ApplyPencils(PencilSetCollection pencilSets)
        {
            // Axes are cleared even when pencilSets is null. In that case only the refresh below
            // runs.
            this.graphHeatTrends.ClearAxis();

            if (pencilSets != null)
            {
                // Layout is suspended while axes and curves are rebuilt so the panel does not
                // redraw once for each curve. The resumes below mirror this order.
                this.pnlRoot.SuspendLayout();
                this.graphHeatTrends.SuspendLayout();

                bool firstPan = true;
                foreach (PencilSet pset in pencilSets)
                {
                    // Curves of the set are cleared before they are added again, so applying the
                    // pencils twice does not duplicate curves.
                    this.graphHeatTrends.ClearCurves(pset.Id);

                    // Pencil sets alternate between axes. The 1st, 3rd and 5th go on the left Y
                    // axis, and the 2nd, 4th and so on go on the right Y2 axis.
                    if (firstPan)
                    {
                        this.graphHeatTrends.AddYAxis(pset.Id, pset);
                    }
                    else
                    {
                        this.graphHeatTrends.AddY2Axis(pset.Id, pset);
                    }

                    foreach (Pencil pencil in pset)
                    {
                        this.graphHeatTrends.AddCurve(pencil.Path, pset.Id, pencil);
                    }

                    firstPan = !firstPan;
                }

                //  Set the x-axis range to the requested time span.
                this.graphHeatTrends.XAxisScaleMin = XDate.DateTimeToXLDate(_from);
                this.graphHeatTrends.XAxisScaleMax = XDate.DateTimeToXLDate(_to);

                this.graphHeatTrends.ResumeLayout();
                this.pnlRoot.ResumeLayout();

            }

            this.graphHeatTrends.UpdateView();
        }

        /// <summary>
        /// Applies the view as.
        /// </summary>
        /// <param name="viewAs">A view as <see cref="ViewAsEnum">enum</see>.</param>
        private void ApplyViewAs(ViewAsEnum viewAs)
        {
            // A new collection is built and swapped in only at the end, so _psetCollection is
            // never half converted while the loop reads it.
            PencilSetCollection psetCollection = new PencilSetCollection();

            foreach (PencilSet pset in _psetCollection)
            {
                PencilSet newPset = new PencilSet(pset.Id, pset.VarConfig);

                foreach (string path in pset.Paths)
                {
                    // The existing pencil is looked up only to keep its color. Its other style
                    // settings are replaced by the chosen view.
                    Pencil pencil = _psetCollection[pset.Id][path];

                    switch (viewAs)
                    {
                        case ViewAsEnum.Line:
                            pencil = Pencil.CreateLineTrend(path, pencil.Line.Color);
                            break;

                        case ViewAsEnum.Symbol:
                            pencil = Pencil.CreateSymbolScater(path, pencil.Line.Color, SymbolType.Diamond);
                            break;

                        case ViewAsEnum.LineAndSymbol:
                            pencil = Pencil.CreateSymbolLineTrend(path, pencil.Line.Color);
                            break;
                    }

                    newPset.Add(pencil);

                    // The graph keeps its own curve preferences keyed by path. They are pushed
                    // here because the existing curves are not rebuilt.
                    graphHeatTrends.SetCurvePreferences(path, pencil);
                }

                psetCollection.Add(newPset);
            }

            _psetCollection = psetCollection;
            graphHeatTrends.UpdateView();
        }

        /// <summary>
        /// Gets a list of variables.
        /// </summary>
        /// <param name="psetCollection">A collection of <see cref="PencilSet">pencil</see> sets.</param>
        /// <returns>A list of <see cref="ICollection{T}"/> string.</returns>
        private static ICollection<string> GetVariables(PencilSetCollection psetCollection)
        {
            // StartTime always comes first so every row carries its timestamp for the x axis.
            ICollection<string> heatVariables = new List<string>();

            heatVariables.Add("StartTime");

            foreach (PencilSet pset in psetCollection)
            {
                foreach (string path in pset.Paths)
                {
                    heatVariables.Add(path);
                }
            }

            return heatVariables;
        }

        /// <summary>
        /// Gets the variables.
        /// </summary>
        /// <param name="psetCollection">The pset collection.</param>
        /// <param name="heatVariables">The heat variables.</param>
        /// <param name="externalVariables">The external variables.</param>
        private static bool GetVariables(PencilSetCollection psetCollection, ref ICollection<string> heatVariables, ref ICollection<string> externalVariables, ref ICollection<string> slagSampleVariables)
        {
            ICollection<string> vars = heatVariables;

            // StartTime is added only to the heat variables list, before any set is routed.
            vars.Add("StartTime");

            foreach (PencilSet pset in psetCollection)
            {
                // Each pencil set sends all of its paths to one list. An ExternalLog set id is
                // checked first. Next come SlagSample ids, or any set that holds a SlagSample
                // path, and all others go to heat variables.
                if (pset.Id.StartsWith("ExternalLog."))
                {
                    vars = externalVariables;
                }
                else if (pset.Id.StartsWith("SlagSample.") || pset.Paths.Any(x => x.StartsWith("SlagSample.")))
                {
                    vars = slagSampleVariables;
                }
                else
                {
                    vars = heatVariables;
                }

                foreach (string path in pset.Paths)
                {
                    vars.Add(path);
                }
            }

            // The result is always true.
            return true;
        }

        /// <summary>
        /// Gets the series.
        /// </summary>
        /// <param name="heats">The heats.</param>
        /// <returns>Returns the computed series.</returns>
        private static SerieCollection GetSeries(Table heats)
        {
            SerieCollection seriesCollection = new SerieCollection();

            // A null table gives an empty collection, not null.
            if (heats != null)
            {
                // The x series "LocalTimestamp" is added next to one series per table column, and
                // each is created with the row count.
                seriesCollection.Add("LocalTimestamp", heats.Count);

                // Create all columns
                foreach (Column column in heats.Columns)
                {
                    seriesCollection.Add(column.Name, heats.Count);
                }

                ISerie xSerie = seriesCollection["LocalTimestamp"];

                foreach (DataLine line in heats)
                {
                    DateTime localTimestamp = DateTime.MinValue;

                    foreach (Column column in heats.Columns)
                    {
                        // A row whose start time is null stops the column loop. Columns after the
                        // start time get no value for that row, and the row adds no x value,
                        // because localTimestamp stays MinValue.
                        if (column.Name.EndsWith("StartTime"))
                        {
                            if (line[column.Name] == null)
                            {
                                break;
                            }

                            // Convert the local timestamp values to XDate values, because ZedGraph needs it
                            localTimestamp = Util.ToLocalTime(DateTime.SpecifyKind((DateTime)line[column.Name], DateTimeKind.Utc));
                            seriesCollection[column.Name].Add(XDate.DateTimeToXLDate(localTimestamp));
                        }
                        else if (column.Name == "HeatNumber")
                        {
                            // HeatNumber is parsed with the current culture, while every other
                            // column uses the invariant culture.
                            seriesCollection[column.Name].Add(Convert.ToDouble(line[column.Name]));
                        }
                        else
                        {
                            seriesCollection[column.Name].Add(Convert.ToDouble(line[column.Name], CultureInfo.InvariantCulture));
                        }
                    }

                    // Add the x value to the series
                    if (localTimestamp != DateTime.MinValue)
                    {
                        xSerie.Add(XDate.DateTimeToXLDate(localTimestamp));
                    }
                }
            }

            return seriesCollection;
        }

        #region EVENTS

        /// <summary>
        /// Heatses the loader_ message event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Burners.UI.Model.MessageEventArg"/> instance containing the event data.</param>
        private void HeatsLoader_MessageEvent(object sender, MessageEventArg e)
        {
            if (messageEvent != null)
            {
                messageEvent(this, new MessageEventArg(e.Request, e.Type, e.Message, e.Tag));
            }
        }

        /// <summary>
        /// Heatses the loader_ heat sheets table loaded.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Burners.UI.Model.LoaderResponseEvenArg"/> instance containing the event data.</param>
        private void HeatsLoader_HeatSheetsTableLoaded(object sender, LoaderResponseEvenArg e)
        {
            // Any non-null result is taken as a Table. If the result is some other type, the cast
            // yields null and GetSeries returns an empty collection.
            if (e.Response.Result != null)
            {
                Table heats = e.Response.Result as Table;

                UpdateView(heats);
            }
            else
            {
                foreach (ISerie serie in _series)
                {
                    serie.Reset();
                }

                // When no data comes back, a two-point series from _from to _to keeps the chart
                // spanning the requested range instead of collapsing. Existing series are reset,
                // not removed.
                ISerie swardSerie = new Serie("Timestamp", 2 * 60 * 60);
                swardSerie.Add(XDate.DateTimeToXLDate(_from));
                swardSerie.Add(XDate.DateTimeToXLDate(_to));

                this.graphHeatTrends.AddSerie(swardSerie);
                this.graphHeatTrends.XTickValuesFormat = "yyyy-MM-dd\nhh:mm:ss tt";
                // Auto scroll and auto scale are turned off so the fixed range set next is not
                // overridden.
                this.graphHeatTrends.RightAutoScroll = false;
                this.graphHeatTrends.XAxisScaleAuto = false;
                this.graphHeatTrends.XAxisScaleMin = XDate.DateTimeToXLDate(_from);
                this.graphHeatTrends.XAxisScaleMax = XDate.DateTimeToXLDate(_to);

                MessagePopup.Show(Messages.NoAvailableData);

                this.graphHeatTrends.UpdateView();
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbViewAs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmbViewAs_SelectedIndexChanged(object sender, EventArgs e)
        {
            _viewAsSelected = (Item)cmbViewAs.SelectedItem;

            ApplyViewAs((ViewAsEnum)_viewAsSelected.Value);
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbTimeSpan control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmbTimeSpan_SelectedIndexChanged(object sender, EventArgs e)
        {
            _timeSpanSeleted = (Item)cmbTimeSpan.SelectedItem;

            switch ((TimeSpanEnum)_timeSpanSeleted.Value)
            {
                case TimeSpanEnum.OneWeek:
                    _from = _to.AddDays(-7);

                    this.btnPrevSpan.Enabled = this.btnNextSpan.Enabled = true;
                    this.btnPrevSpan.BackColor1 = this.btnNextSpan.BackColor1 = Color.CornflowerBlue;
                    this.btnPrevSpan.BackColor2 = this.btnNextSpan.BackColor2 = Color.LightBlue;

                    break;

                case TimeSpanEnum.TwoWeeks:
                    _from = _to.AddDays(-14);

                    this.btnPrevSpan.Enabled = this.btnNextSpan.Enabled = true;
                    this.btnPrevSpan.BackColor1 = this.btnNextSpan.BackColor1 = Color.CornflowerBlue;
                    this.btnPrevSpan.BackColor2 = this.btnNextSpan.BackColor2 = Color.LightBlue;

                    break;

                case TimeSpanEnum.OneMonth:
                    _from = _to.AddMonths(-1);

                    this.btnPrevSpan.Enabled = this.btnNextSpan.Enabled = true;
                    this.btnPrevSpan.BackColor1 = this.btnNextSpan.BackColor1 = Color.CornflowerBlue;
                    this.btnPrevSpan.BackColor2 = this.btnNextSpan.BackColor2 = Color.LightBlue;

                    break;

                case TimeSpanEnum.TwoMonths:
                    _from = _to.AddMonths(-2);

                    this.btnPrevSpan.Enabled = this.btnNextSpan.Enabled = true;
                    this.btnPrevSpan.BackColor1 = this.btnNextSpan.BackColor1 = Color.CornflowerBlue;
                    this.btnPrevSpan.BackColor2 = this.btnNextSpan.BackColor2 = Color.LightBlue;

                    break;

                case TimeSpanEnum.SixMonths:
                    _from = _to.AddMonths(-6);

                    this.btnPrevSpan.Enabled = this.btnNextSpan.Enabled = true;
                    this.btnPrevSpan.BackColor1 = this.btnNextSpan.BackColor1 = Color.CornflowerBlue;
                    this.btnPrevSpan.BackColor2 = this.btnNextSpan.BackColor2 = Color.LightBlue;

                    break;

                case TimeSpanEnum.OneYear:
                    _from = _to.AddYears(-1);

                    this.btnPrevSpan.Enabled = this.btnNextSpan.Enabled = true;
                    this.btnPrevSpan.BackColor1 = this.btnNextSpan.BackColor1 = Color.CornflowerBlue;
                    this.btnPrevSpan.BackColor2 = this.btnNextSpan.BackColor2 = Color.LightBlue;

                    break;

                case TimeSpanEnum.YTD:
                    // To-date spans end at the current UTC time. Paging is disabled because they
                    // are tied to the present.
                    _to = DateTime.UtcNow;
                    _from = new DateTime(_to.Year, 1, 1);

                    this.btnPrevSpan.Enabled = this.btnNextSpan.Enabled = false;
                    this.btnPrevSpan.BackColor1 = this.btnNextSpan.BackColor1 = this.btnPrevSpan.BackColor2 = this.btnNextSpan.BackColor2 = Color.Gainsboro;

                    break;

                case TimeSpanEnum.MTD:
                    _to = DateTime.UtcNow;
                    _from = new DateTime(_to.Year, _to.Month, 1);

                    this.btnPrevSpan.Enabled = this.btnNextSpan.Enabled = false;
                    this.btnPrevSpan.BackColor1 = this.btnNextSpan.BackColor1 = this.btnPrevSpan.BackColor2 = this.btnNextSpan.BackColor2 = Color.Gainsboro;

                    break;

                case TimeSpanEnum.WTD:
                    _to = DateTime.UtcNow;
                    _from = new DateTime(_to.Year, _to.Month, _to.Day);
                    // p is the number of days since Sunday, because DayOfWeek counts Sunday as 0.
                    // For a Thursday, p = 4, so _from is midnight four days before _to.
                    int p = Math.Abs((int)_to.DayOfWeek);
                    _from = _from.AddDays(-p);

                    this.btnPrevSpan.Enabled = this.btnNextSpan.Enabled = false;
                    this.btnPrevSpan.BackColor1 = this.btnNextSpan.BackColor1 = this.btnPrevSpan.BackColor2 = this.btnNextSpan.BackColor2 = Color.Gainsboro;

                    break;

                case TimeSpanEnum.Today:
                    _to = DateTime.UtcNow;
                    _from = new DateTime(_to.Year, _to.Month, _to.Day);

                    this.btnPrevSpan.Enabled = this.btnNextSpan.Enabled = false;
                    this.btnPrevSpan.BackColor1 = this.btnNextSpan.BackColor1 = this.btnPrevSpan.BackColor2 = this.btnNextSpan.BackColor2 = Color.Gainsboro;

                    break;

                case TimeSpanEnum.Custom:
                    this.btnPrevSpan.Enabled = this.btnNextSpan.Enabled = false;
                    this.btnPrevSpan.BackColor1 = this.btnNextSpan.BackColor1 = this.btnPrevSpan.BackColor2 = this.btnNextSpan.BackColor2 = Color.Gainsboro;

                    break;
            }

            this.lblQueryRangeDate.Text = string.Format(Resources.FromTo, _from, _to);

            RequestHeats(_psetCollection, _from, _to);
        }

        /// <summary>
        /// Handles the Click event of the btnPencilSet control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnPencilSet_Click(object sender, EventArgs e)
        {
            List<string> allVariables = new List<string>();

            string[] packageVars = UIClient.Instance.PackageDefinition.VariablesName;

            #region Burners.Energy variables

            foreach (StringCollection property in HeatLogsUtils.DBColumns)
            {
                string varName = property[0];
                bool alreadyContained = false;

                foreach (string path in packageVars)
                {
                    // The first package variable whose path ends with the database column name is
                    // used. SlagSample paths are left out here because slag sample columns are
                    // added on their own below. Paths already listed are skipped.
                    if (path.EndsWith(varName) && !path.StartsWith("SlagSample.") && !allVariables.Contains(path))
                    {
                        allVariables.Add(path);
                        alreadyContained = true;
                        break;
                    }
                }

                // A column with no matching package variable is listed under a custom group when
                // it has one, and otherwise under "Miscellaneous".
                if (!alreadyContained)
                {
                    // Put as miscellaneous
                    string path = "Miscellaneous." + varName;

                    if (HeatsTrendsVars.CustomVariableGroup.ContainsKey(varName))
                    {
                        path = string.Format("{0}.{1}", HeatsTrendsVars.CustomVariableGroup[varName], varName);
                    }

                    if (!allVariables.Contains(path))
                    {
                        allVariables.Add(path);
                    }
                }
            }

            foreach(var property in SlagSampleUtils.DBColumns)
            {
                // Slag sample columns always get the "SlagSample." prefix, which GetVariables uses
                // to route them.
                allVariables.Add("SlagSample."+property[0]);
            }


            #endregion Burners.Energy variables

            #region LogProcessor.Rph external variables

            IList<string> externalVariables = WebClient.Instance.GetExternalVariables();

            // When the external variable list is null, only local variables are offered.
            if (externalVariables != null)
            {
                foreach (string path in externalVariables)
                {
                    // The "ExternalLog." prefix marks these paths so GetVariables can route them
                    // to the external list.
                    allVariables.Add("ExternalLog." + path);
                }
            }

            #endregion LogProcessor.Rph external variables

            // The button Tag holds the name of the selected pencil set, and an empty string means
            // none was chosen yet.
            string previousPsetSelected = btnPencilSet.Tag != null ? btnPencilSet.Tag.ToString() : string.Empty;

            using (PencilSetManagerDialog dialog = new PencilSetManagerDialog(ScreenManager.Instance.VarsManager, "HeatsTrendsPencilSetCollections", allVariables, previousPsetSelected, false))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Picking the same set again does nothing, and no new request is sent.
                    if (previousPsetSelected != dialog.SelectedName)
                    {
                        btnPencilSet.Text = dialog.SelectedName;
                        btnPencilSet.Tag = dialog.SelectedName;

                        if (!string.IsNullOrEmpty(dialog.SelectedName))
                        {
                            Composite memento = WebClient.Instance.GetMemento("HeatsTrendsPencilSetCollections", dialog.SelectedName);
                            // The pencil sets are stored as a binary blob under "PencilSets" in
                            // the named memento.
                            Binary binaryPSetCollectionMemento = memento["PencilSets"] as Binary;

                            PencilSetCollection selectedPSetCollection = new PencilSetCollection();
                            selectedPSetCollection.Unserialize(new MemoryStream(binaryPSetCollectionMemento.Memory));
                            _psetCollection = selectedPSetCollection;

                            // Scaling is reset before the request so the new sets start with auto
                            // Y scaling and 0 to 100 limits.
                            PencilSetScaling();
                            RequestHeats(selectedPSetCollection, _from, _to);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btnNextSpan control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnNextSpan_Click(object sender, EventArgs e)
        {
            // Only the fixed-length spans move here. To-date spans and Custom leave the range
            // unchanged, and the request is still sent again. Those spans disable the buttons.
            switch ((TimeSpanEnum)_timeSpanSeleted.Value)
            {
                case TimeSpanEnum.OneWeek:
                    _from = _to;
                    _to = _to.AddDays(7);

                    // Moving forward never passes the current UTC time. If the step would go past
                    // it, the window is pinned to end now and keeps its length. For example, a
                    // one-week window that ends three days ago becomes now-7d to now, not a
                    // three-day overlap.
                    if (_to > DateTime.UtcNow)
                    {
                        _to = DateTime.UtcNow;
                        _from = _to.AddDays(-7);
                    }

                    break;

                case TimeSpanEnum.TwoWeeks:
                    _from = _to;
                    _to = _to.AddDays(14);

                    if (_to > DateTime.UtcNow)
                    {
                        _to = DateTime.UtcNow;
                        _from = _to.AddDays(-14);
                    }

                    break;

                case TimeSpanEnum.OneMonth:
                    _from = _to;
                    _to = _to.AddMonths(1);

                    if (_to > DateTime.UtcNow)
                    {
                        _to = DateTime.UtcNow;
                        _from = _to.AddMonths(-1);
                    }

                    break;

                case TimeSpanEnum.TwoMonths:
                    _from = _to;
                    _to = _to.AddMonths(2);

                    if (_to > DateTime.UtcNow)
                    {
                        _to = DateTime.UtcNow;
                        _from = _to.AddMonths(-2);
                    }

                    break;

                case TimeSpanEnum.SixMonths:
                    _from = _to;
                    _to = _to.AddMonths(6);

                    if (_to > DateTime.UtcNow)
                    {
                        _to = DateTime.UtcNow;
                        _from = _to.AddMonths(-6);
                    }

                    break;

                case TimeSpanEnum.OneYear:
                    _from = _to;
                    _to = _to.AddYears(1);

                    if (_to > DateTime.UtcNow)
                    {
                        _to = DateTime.UtcNow;
                        _from = _to.AddYears(-1);
                    }

                    break;
            }

            this.lblQueryRangeDate.Text = string.Format(Resources.FromTo, _from, _to);

            RequestHeats(_psetCollection, _from, _to);
        }

        /// <summary>
        /// Handles the Click event of the btnPrevSpan control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnPrevSpan_Click(object sender, EventArgs e)
        {
            // Moving back shifts the window by its own length with no lower bound. The old start
            // becomes the new end.
            switch ((TimeSpanEnum)_timeSpanSeleted.Value)
            {
                case TimeSpanEnum.OneWeek:
                    _to = _from;
                    _from = _from.AddDays(-7);
                    break;

                case TimeSpanEnum.TwoWeeks:
                    _to = _from;
                    _from = _from.AddDays(-14);
                    break;

                case TimeSpanEnum.OneMonth:
                    _to = _from;
                    _from = _from.AddMonths(-1);
                    break;

                case TimeSpanEnum.TwoMonths:
                    _to = _from;
                    _from = _from.AddMonths(-2);
                    break;

                case TimeSpanEnum.SixMonths:
                    _to = _from;
                    _from = _from.AddMonths(-6);
                    break;

                case TimeSpanEnum.OneYear:
                    _to = _from;
                    _from = _from.AddYears(-1);
                    break;
            }

            this.lblQueryRangeDate.Text = string.Format(Resources.FromTo, _from, _to);

            RequestHeats(_psetCollection, _from, _to);
        }

        /// <summary>
        /// Handles the Click event of the btnZoomOutAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnZoomOutAll_Click(object sender, EventArgs e)
        {
            graphHeatTrends.UnzoomAll();
        }

        /// <summary>
        /// Handles the Click event of the btnScale control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnScale_Click(object sender, EventArgs e)
        {
            // The dialog edits copies in an array. Their configuration is written back to the
            // stored sets by Id only when the user confirms.
            PencilSet[] psets = new PencilSet[_psetCollection.Count];
            _psetCollection.CopyTo(psets, 0);

            if (ScaleSelector.SelectConfig(psets) == DialogResult.OK)
            {
                foreach (PencilSet pset in psets)
                {
                    _psetCollection[pset.Id].SetConfiguration(pset.VarConfig);
                    // Only the axis configuration is updated, and no new data is requested.
                    graphHeatTrends.SetAxisConfiguration(pset);
                }
            }
        }

        /// <summary>
        /// Handles the SelectionZoomStackChanged event of the graphHeatTrends control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void graphHeatTrends_ZoomStackChanged(object sender, EventArgs e)
        {
            // The zoom out button is enabled only while the graph is zoomed.
            this.btnZoomOutAll.Enabled = graphHeatTrends.Zoomed;
        }

        /// <summary>
        /// Handles the DoubleClick event of the graphHeatTrends control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private bool graphHeatTrends_DoubleClickEvent(CustomZedGraph sender, MouseEventArgs e)
        {
            CurveItem curve;
            int index;
            if (graphHeatTrends.FindNearestPoint(e.Location, out curve, out index))
            {
                if (_series.Contains("HeatNumber"))
                {
                    // The index comes from the nearest point on the clicked curve and is used
                    // directly in the shared series. This relies on every curve keeping the row
                    // order and length of _series.
                    double heatNumber = _series["HeatNumber"][index];

                    if (heatSelected != null)
                    {
                        // Heat numbers are stored as doubles in the series, so they are converted
                        // back to a whole number for the event.
                        heatSelected(this, new SelectedHeatEventArg(Convert.ToInt64(heatNumber)));
                    }
                }
                else if (_series.Contains("LocalTimestamp"))
                {
                    double localTimestamp = _series["LocalTimestamp"][index];
                    // Series x values are local-time XDates (see GetSeries), so the value is
                    // turned back into UTC before it is reported.
                    DateTime datetime = (XDate.XLDateToDateTime(localTimestamp)).ToUniversalTime();

                    if (heatSelected != null)
                    {
                        heatSelected(this, new SelectedHeatEventArg(datetime));
                    }
                }
            }

            // Returning false lets the graph go on with its own double-click handling.
            return false;
        }

        /// <summary>
        /// Handles the Click event of the btnDetach control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnDetach_Click(object sender, EventArgs e)
        {
            // The detached dialog shares this control's loader, vars manager and current series.
            // Changes made there come back through DataUpdated.
            HeatsTrendsChartDataSource heatsTrendDataSource = new HeatsTrendsChartDataSource(_heatSheetLoader, new DateRange(_from, _to, null), ScreenManager.Instance.HeatTrendsVarsManager, _series);
            heatsTrendDataSource.DataUpdated += dataSource_DataUpdated;

            // The current state is passed as a memento so the dialog opens with the same pencil
            // sets, view and span.
            HeatsTrendsDialog dialog = new HeatsTrendsDialog(ScreenManager.Instance.HeatTrendsVarsManager, heatsTrendDataSource, CreateMemento());
            dialog.ShowDialog();
        }

        private void dataSource_DataUpdated(object sender, EventArgs e)
        {
            HeatsTrendsChartDataSource dataSource = sender as HeatsTrendsChartDataSource;

            // The handler is detached while the combo is set from code, so setting SelectedIndex
            // below does not recompute the range and send a second request. It is attached again
            // right after the index is set.
            this.cmbTimeSpan.SelectedIndexChanged -= cmbTimeSpan_SelectedIndexChanged;
            TimeSpanEnum result = TimeSpanEnum.Custom;

            DateTime to = dataSource.DateRange.To;

            // The range chosen in the detached chart becomes this control's range. The span is
            // then worked out from its length.
            _from = dataSource.DateRange.From;
            _to = dataSource.DateRange.To;
            this.lblQueryRangeDate.Text = string.Format(Resources.FromTo, _from, _to);

            // Sunday is 0 in DayOfWeek, so p counts the days since Sunday. For a Wednesday, p = 3,
            // and the WTD start is midnight three days before the end.
            int p = Math.Abs((int)to.DayOfWeek);

            // The order of these checks matters. When two rules give the same start, the first one
            // that matches wins. For example, at midnight on the first of a month, Today, MTD and
            // possibly WTD all match, and Today is chosen.
            if (new DateTime(to.Year, to.Month, to.Day) == dataSource.DateRange.From)
            {
                result = TimeSpanEnum.Today;
            }
            else if (to.Date.AddDays(-p) == dataSource.DateRange.From)
            {
                result = TimeSpanEnum.WTD;
            }
            else if (new DateTime(to.Year, to.Month, 1) == dataSource.DateRange.From)
            {
                result = TimeSpanEnum.MTD;
            }
            else if (new DateTime(to.Year, 1, 1) == dataSource.DateRange.From)
            {
                result = TimeSpanEnum.YTD;
            }
            else if (to.AddDays(-7) == dataSource.DateRange.From)
            {
                result = TimeSpanEnum.OneWeek;
            }
            else if (to.AddDays(-14) == dataSource.DateRange.From)
            {
                result = TimeSpanEnum.TwoWeeks;
            }
            else if (to.AddMonths(-1) == dataSource.DateRange.From)
            {
                result = TimeSpanEnum.OneMonth;
            }
            else if (to.AddMonths(-2) == dataSource.DateRange.From)
            {
                result = TimeSpanEnum.TwoMonths;
            }
            else if (to.AddMonths(-6) == dataSource.DateRange.From)
            {
                result = TimeSpanEnum.SixMonths;
            }
            else if (to.AddYears(-1) == dataSource.DateRange.From)
            {
                result = TimeSpanEnum.OneYear;
            }
            else
            {
                result = TimeSpanEnum.Custom;

                // Only a range that matches no preset disables paging.
                this.btnPrevSpan.Enabled = this.btnNextSpan.Enabled = false;
                this.btnPrevSpan.BackColor1 = this.btnNextSpan.BackColor1 = this.btnPrevSpan.BackColor2 = this.btnNextSpan.BackColor2 = Color.Gainsboro;
            }

            // The time span combo has no Custom entry, because the constructor skips it, so every
            // list index is one less than the enum value. Custom (0) becomes -1, which leaves the
            // combo with no selection.
            this.cmbTimeSpan.SelectedIndex = (int)result - 1;
            if (this.cmbTimeSpan.SelectedItem != null)
            {
                _timeSpanSeleted = (Item)this.cmbTimeSpan.SelectedItem;
            }
            this.cmbTimeSpan.SelectedIndexChanged += cmbTimeSpan_SelectedIndexChanged;

            // The filtered series from the dialog replace the drawn data without a new request.
            ICollection<ISerie> series = new List<ISerie>();
            foreach (IFilteredSerie v in dataSource.FilteredSeries.Values)
            {
                series.Add(v);
            }

            UpdateView(series);
        }

        #endregion EVENTS

        #region IViewState Members

        /// <summary>
        /// Sets the memento.
        /// </summary>
        /// <param name="memento">The memento.</param>
        public void SetMemento(Composite memento)
        {
            // A memento must carry the PencilSetCollection, TimeSpan and ViewAs properties. A
            // missing key fails here before any UI is changed.
            string psetName = (string)memento.Properties["PencilSetCollection"];

            this.btnPencilSet.Text = psetName;
            this.btnPencilSet.Tag = psetName;

            TimeSpanEnum enumTimeSpan = (TimeSpanEnum)memento.Properties["TimeSpan"];

            // Setting SelectedItem with a new Item selects an entry only if Item equality matches
            // one in the list.
            this.cmbTimeSpan.SelectedItem = new Item(Messages.ResourceManager.GetString(System.Enum.GetName(typeof(TimeSpanEnum), enumTimeSpan)), enumTimeSpan);

            ViewAsEnum enumViewAs = (ViewAsEnum)memento.Properties["ViewAs"];

            this.cmbViewAs.SelectedItem = new Item(Resources.ResourceManager.GetString(System.Enum.GetName(typeof(ViewAsEnum), enumViewAs)), enumViewAs);

            // A pencil set that fails to load is logged and skipped, and the chart is still
            // refreshed with what it has. A memento without a chart memento (the default state)
            // takes the pencils of the set it names, as saved on the server.
            if (memento.ContainsKey("ChartMomento") || !string.IsNullOrEmpty(psetName))
            {
                try
                {

                    Composite mementoChart = memento.ContainsKey("ChartMomento") ? (Composite)memento["ChartMomento"] : WebClient.Instance.GetMemento("HeatsTrendsPencilSetCollections", psetName);

                    Binary psetCollectionSerialized = mementoChart["PencilSets"] as Binary;
                    
                    PencilSetCollection newPsetCollection = new PencilSetCollection();
                    newPsetCollection.Unserialize(new MemoryStream(psetCollectionSerialized.Memory));

                    _psetCollection = newPsetCollection;

                    ApplyPencils(_psetCollection);
                    // The time span set above has sent its request before these pencils were
                    // here, so the heats are requested again with their paths.
                    RequestHeats(_psetCollection, _from, _to);
                }
                catch (Exception ex)
                {
                    Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.HeatTrends", "Could not load PencilSets from chart memento.", ex);
                }

                graphHeatTrends.UpdateView();
            }
        }

        /// <summary>
        /// Creates the memento.
        /// </summary>
        /// <returns>Returns the memento.</returns>
        public Composite CreateMemento()
        {
            Composite memento = new Composite(HeatsTrendsSourceName);

            if (this.btnPencilSet.Tag != null)
            {
                // The pencil set name is stored by name only. The pencil sets themselves go into
                // the chart memento below.
                memento.Properties.Add("PencilSetCollection", this.btnPencilSet.Tag);
            }
            else
            {
                // This is the fallback name when no set has been picked, the same as DefaultState.
                memento.Properties.Add("PencilSetCollection", "HeatSheet.BurnersEnergy");
            }

            // The chart memento uses "LocalTimestamp" as its x path, the same as the series built
            // by GetSeries.
            Composite chartMemento = ChartMementoModel.CreateMemento("LocalTimestamp", ChartType.Trend, _psetCollection, null, null);

            memento.Add("ChartMomento", chartMemento);

            // When nothing has been selected, the defaults here are Symbol and OneMonth. These
            // differ from DefaultState, which uses Line and OneWeek.
            memento.Properties.Add("ViewAs", _viewAsSelected != null ? (int)_viewAsSelected.Value : (int)ViewAsEnum.Symbol);
            memento.Properties.Add("TimeSpan", _timeSpanSeleted != null ? (int)_timeSpanSeleted.Value : (int)TimeSpanEnum.OneMonth);

            return memento;
        }

        /// <summary>
        /// Lookup at the Pencil collection and bind its required 
        /// properties.
        /// </summary>
        private void PencilSetScaling()
        {
            // The loop runs over a copy of the sets. Null entries are skipped.
            PencilSet[] psets = _psetCollection.ToArray();

            foreach (PencilSet pset in psets)
            {
                if (pset != null)
                {
                    // Expand Y axis as possible
                    pset.MaxLimit = 100.0;
                    pset.MinLimit = 0.0;
                    pset.Auto = true;
                }
            }
        }

        private void HeatsTrends_Load(object sender, EventArgs e)
        {
            // Default scaling is applied before the handlers are attached.
            PencilSetScaling();

            this.cmbTimeSpan.SelectedIndexChanged += cmbTimeSpan_SelectedIndexChanged;
            this.cmbViewAs.SelectedIndexChanged += cmbViewAs_SelectedIndexChanged;
        }

        /// <summary>
        /// Default state for this control.
        /// </summary>
        public Composite DefaultState
        {
            get
            {
                Composite memento = new Composite(HeatsTrendsSourceName);

                // The default state has no chart memento, so SetMemento takes the pencils of the
                // named set from the server.
                memento.Properties.Add("PencilSetCollection", "HeatSheet.BurnersEnergy");
                memento.Properties.Add("ViewAs", (int)ViewAsEnum.Line);
                memento.Properties.Add("TimeSpan", (int)TimeSpanEnum.OneWeek);

                return memento;
            }
        }

        #endregion
    }
}
