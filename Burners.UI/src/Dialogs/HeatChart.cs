/*
 * Shows a trend chart of one heat's logged data, with header fields for the heat number and start
 * and end times, and lets the user move to other heats. The constructor builds a
 * CustomChartControl over the caller's series and pencil sets, adds two HeatStatus trend pencils,
 * then fills the header through UpdateView. Navigation handlers call RequestHeatLogs, which starts
 * a BackgroundWorker: HeatTrendsWorker_Request fetches a header and time package from the web
 * client off the UI thread, and HeatTrendsWorker_Completed applies them on the UI thread by
 * replacing the header and reloading the series. A working-state overlay covers the chart while a
 * request runs, and the DataHolder events track the current heat number from ModelManager so the
 * next arrows hide when the shown heat is the current one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Burners.Widgets;
using Burners.Data.Entities;
using Burners.UI.Compounds;
using Burners.LogPackage;
using SYNOLIO.CommonUtilities;
using Misc = SYNOLIO.CommonUtilities.Misc;
using static Burners.UI.Screens.Performance;
using Burners.UI.Model;
using Burners.Data;
using Burners.DataClient;
using Burners.Widgets.Data;
using Burners.Diagnostics;
using System.ComponentModel;

namespace Burners.UI.Dialogs
{
    public partial class HeatChart : Form
    {
        private IVarsManager _varsManager;
        /// <summary>
        /// One worker serves every heat log request; RequestHeatLogs starts it only when idle, so
        /// clicks made during a request are dropped, not queued.
        /// </summary>
        private BackgroundWorker _heatTrendsWorker = new BackgroundWorker();
        /// <summary>
        /// Header of the heat now shown; UpdateView and IsActualHeat dereference it, so it must not
        /// be null once the form is built.
        /// </summary>
        private HeatSheetHeader _heatHeader;
        private PencilSetCollection _psets;
        /// <summary>
        /// Owned by the caller; UpdateSeries clears and refills this same collection in place
        /// rather than replacing it.
        /// </summary>
        private SerieCollection _series;
        private CustomChartControl _chart;
        /// <summary>
        /// Overlay docked over pnlMain, shown when a request starts and hidden in the completion
        /// handler's finally block.
        /// </summary>
        private WorkingStateControl _wsc = new WorkingStateControl();
        private bool _isHeatNavigable;
        private bool _isTimeExpandable;
        /// <summary>
        /// Last current heat number read in dhHeatNumber_ValueChanged; it stays 0 until the first
        /// value change arrives.
        /// </summary>
        private long _actualHeatNumber;

        /// <summary>
        /// Setting the header refreshes the displayed fields and arrow visibility at once through
        /// UpdateView.
        /// </summary>
        public HeatSheetHeader HeatHeader 
        {
            get { return _heatHeader; }
            set { _heatHeader  = value; UpdateView(); }
        }

        public bool IsHeatNavigable {
            get { return _isHeatNavigable; }
            set {  
                // The setter stores the value and shows or hides the heat navigation buttons
                // to match.
                _isHeatNavigable = value;
                btnPrevHeat.Visible = btnNextHeat.Visible = _isHeatNavigable;
                btnHeatNumber.Visible = _isHeatNavigable;
            }
        }
        
        public bool IsTimeExpandable {
            get { return _isTimeExpandable; }
            // Hides or shows the whole span panel, with both span arrows inside it.
            set { _isTimeExpandable = value; pnlTimeSpan.Visible = _isTimeExpandable; }
        }

        /// <summary>
        /// For example, header heat 1205 with _actualHeatNumber 1205 gives true, which hides the
        /// next arrows.
        /// </summary>
        public bool IsActualHeat {
            get { return _heatHeader.HeatNumber == _actualHeatNumber; }
        }

        /// <summary>
        /// The public constructor chains here so the controls exist before it configures them.
        /// </summary>
        private HeatChart()
        {
            InitializeComponent();
        }


        public HeatChart(IVarsManager varsManager, HeatSheetHeader heatHeader, SerieCollection series, PencilSetCollection psets)
            : this()
        {
            _varsManager = varsManager;
            _heatHeader = heatHeader;
            _series = series;
            _psets = psets;
            // Both start false, so heat and span navigation stay hidden until the caller enables
            // them.
            this.IsHeatNavigable = false;
            this.IsTimeExpandable = false;
            // The date part is a fixed "MMM dd, yyyy" pattern; the time part follows the current
            // culture's long time pattern.
            dplyStartTime.Format = "MMM dd, yyyy " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            dplyStartTime.DisplayKind = DateTimeKind.Local;
            dplyEndTime.Format = "MMM dd, yyyy " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            dplyEndTime.DisplayKind = DateTimeKind.Local;
            pnlMain.Controls.Add(_wsc);
            _wsc.Dock = DockStyle.Fill;
            _wsc.BringToFront();
            _wsc.Visible = false;

            // Appended to the caller's collection, so it gains these two pencils each time a
            // HeatChart is constructed.
            _psets.Add(new PencilSet(_varsManager.GetByPath("HeatStatus.MWh"), 
                Pencil.CreateLineTrend("HeatStatus.MWh", Color.DodgerBlue)));
            _psets.Add(new PencilSet(_varsManager.GetByPath("HeatStatus.kWhTon"),
                Pencil.CreateLineTrend("HeatStatus.kWhTon", Color.IndianRed)));

            // The memento keys the chart on "Timestamp", the same column name UpdateSeries passes
            // when loading packages.
            Kernel.Message.Composite memento = ChartMementoModel.CreateMemento("Timestamp", ChartType.Trend,
                _psets, null, null);

            _chart = new CustomChartControl(varsManager, "Default", true, 
                CustomChartControl.CustomChartControlOptions.None);

            _chart.VisualPencilFlags = PencilSetShowFlags.ShowRemovePencilSet | PencilSetShowFlags.ShowRemovePencil |
                PencilSetShowFlags.ShowPencilCaption | PencilSetShowFlags.ShowPreviewPanel;
            
            // Decided once, from the opening heat and the current heat number at construction;
            // later navigation doesn't change it.
            _chart.IsFilteringVisible = heatHeader.HeatNumber == ModelManager.Instance.CurrentHeatNumber ? false : true;

            _chart.LoadData(new GenericChartDataSource("", _series, _varsManager));
            _chart.LoadMementoModel(new ChartMementoModel(memento));

            _chart.Dock = DockStyle.Fill;
            _chart.BringToFront();
            pnlChart.Controls.Add(_chart);

            this._heatTrendsWorker.DoWork += new DoWorkEventHandler(HeatTrendsWorker_Request);
            this._heatTrendsWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(HeatTrendsWorker_Completed);

            // _heatHeader was assigned directly above, bypassing the setter, so the first refresh
            // is called here.
            UpdateView();
        }

        /// <summary>
        /// Shows the raw heat number, the formatted heat id (prefix and minimum digits from user
        /// settings) on both the button and the string display, and the UTC start and end converted
        /// to local time. A next arrow shows only when its feature is enabled and the shown heat
        /// isn't the current one.
        /// </summary>
        public void UpdateView()
        {
            dplyHeatNumber.Value = this.HeatHeader.HeatNumber;
            btnHeatNumber.Text = Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, 
                UserSettings.Default.HeatNumberMinDigits, HeatHeader.HeatNumber);
            strDplyHeatHumner.Text = Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, 
                UserSettings.Default.HeatNumberMinDigits, HeatHeader.HeatNumber);
            dplyStartTime.Value = Util.ToLocalTime(HeatHeader.UtcStartTime);
            dplyEndTime.Value = Util.ToLocalTime(HeatHeader.UtcEndTime);

            btnNextHeat.Visible = this.IsHeatNavigable && !this.IsActualHeat;
            btnNextSpan.Visible = this.IsTimeExpandable && !this.IsActualHeat;
        }

        /// <summary>
        /// Shows the overlay before starting the worker so the chart stays covered for the whole
        /// request; a call made while busy does nothing.
        /// </summary>
        public void RequestHeatLogs(long heatNumber)
        {
            if (!this._heatTrendsWorker.IsBusy)
            {
                lock (this._heatTrendsWorker)
                {
                    this._wsc.Show();
                    _heatTrendsWorker.RunWorkerAsync(new HeatSheetRequestArgument(heatNumber));
                }
            }
        }


        /// <summary>
        /// Used by the previous and next heat arrows; the worker later reads this time back as
        /// arg.UtcTimestamp.
        /// </summary>
        public void RequestHeatLogs(DateTime timestamp)
        {
            if (!this._heatTrendsWorker.IsBusy)
            {
                lock (this._heatTrendsWorker)
                {
                    this._wsc.Show();
                    _heatTrendsWorker.RunWorkerAsync(new HeatSheetRequestArgument(timestamp));
                }
            }
        }

        /// <summary>
        /// Goes through the HeatHeader setter so the view refresh runs with the new header.
        /// </summary>
        private void UpdateHeaderView(HeatSheetHeader heatHeader)
        {
            this.HeatHeader = heatHeader;
        }

        /// <summary>
        /// Wrapped in SuspendRefresh and ResumeRefresh so the chart doesn't redraw while the series
        /// are cleared and refilled.
        /// </summary>
        private void UpdateSeries(Burners.LogPackage.ITimePackage pack)
        {
            _chart.SuspendRefresh();
            _series.ResetSeries();
            DateTime[] timestamps = new DateTime[pack.TotalSamples];
            DateTime[] myTimestamps = pack.Timestamps;

            for (int i = 0; i < myTimestamps.Length; i++)
            {
                // Each raw timestamp is marked UTC before Util.ToLocalTime, so the chart axis is
                // in local time like the header fields.
                timestamps[i] = Util.ToLocalTime(DateTime.SpecifyKind(myTimestamps[i], DateTimeKind.Utc));
            }

            _series.LoadPackage(pack, "Timestamp", timestamps);
            _chart.ResumeRefresh();
        }


        /// <summary>
        /// Error results are shown in a dialog, and logged only when they carry an inner exception.
        /// A result without a header means the server had no data; anything else, including
        /// cancellation, only beeps. The overlay is hidden in finally whatever happens.
        /// </summary>
        private void HeatTrendsWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            MethodInvoker d = () =>
            {
                try
                {
                    // Exceptions thrown by the worker, including the not-connected case, arrive
                    // here as e.Error.
                    if (e.Error != null)
                    {
                        ConfirmDialog.Ask(ConfirmationType.Ok, e.Error.Message, Properties.Resources.HeatChart);

                        if (e.Error.InnerException != null)
                        {
                            Logger.Instance.Publish(Priority.Mid, DateTime.UtcNow, "UI.HeatChart", e.Error, false, true);
                        }
                    }
                    else if (e.Result != null && e.Result is HeatSheetRequestArgument && !e.Cancelled)
                    {
                        HeatSheetRequestArgument arg = e.Result as HeatSheetRequestArgument;

                        if (arg.HeatSheetHeader == null)
                        {
                            MessagePopup.Show(Properties.Resources.HeatChart, string.Format(Properties.Messages.FailGetHeatLogResume, arg.HeatNumber));
                        }
                        else
                        {
                            // Header first, then series, so the displayed times match the data
                            // being loaded.
                            this.UpdateHeaderView(arg.HeatSheetHeader);
                            this.UpdateSeries(arg.Package);
                        }
                    }
                    else
                    {
                        System.Media.SystemSounds.Beep.Play();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Publish(Priority.Mid, DateTime.UtcNow, "UI.HeatChart", ex, false, true);
                }
                finally
                {
                    this._wsc.Hide();
                }
            };

            if (this.InvokeRequired)
                this.BeginInvoke(d);
            else
                d();
        }

        /// <summary>
        /// Runs on the worker thread and touches no controls. It asks the web client by heat number
        /// or by UTC timestamp and, on success, builds a header from the result properties
        /// HeatNumber, StartTime, EndTime and Duration, parsed with invariant culture and with both
        /// times marked UTC. Any exception is wrapped in DataClientException for the completed
        /// handler.
        /// </summary>
        private void HeatTrendsWorker_Request(object sender, DoWorkEventArgs e)
        {
            HeatSheetRequestArgument arg = e.Argument as HeatSheetRequestArgument;

            if (WebClient.Instance.Connected)
            {
                try
                {
                    Kernel.Message.Composite result;
                    ITimePackage package;
                    bool success = false;

                    if (arg.IsByHeatNumber)
                    {
                        success = WebClient.Instance.GetHeatLogPackage(arg.HeatNumber, out result, out package);
                    }
                    else
                    {
                        success = WebClient.Instance.GetHeatLogPackage(arg.UtcTimestamp, out result, out package);
                    }

                    if (success)
                    {
                        HeatSheetHeader header = new HeatSheetHeader();
                        header.HeatNumber = Convert.ToInt64(result.Properties["HeatNumber"], System.Globalization.CultureInfo.InvariantCulture);
                        header.UtcStartTime = DateTime.SpecifyKind(Convert.ToDateTime(result.Properties["StartTime"], System.Globalization.CultureInfo.InvariantCulture), DateTimeKind.Utc);
                        header.UtcEndTime = DateTime.SpecifyKind(Convert.ToDateTime(result.Properties["EndTime"], System.Globalization.CultureInfo.InvariantCulture), DateTimeKind.Utc);
                        header.TapToTap = Convert.ToDouble(result.Properties["Duration"], System.Globalization.CultureInfo.InvariantCulture);
                        
                        arg.HeatSheetHeader = header;
                        arg.Package = package;
                    }

                    // Set even when success is false, so the completed handler can tell no data
                    // (null header) from an error.
                    e.Result = arg;
                }
                catch (Exception ex)
                {
                    throw new DataClientException(string.Format(Properties.Messages.FailGetHeatLogPackage, arg.HeatNumber),ex);
                }
            }
            else
            {
                // Not being connected is reported as an error rather than a null result.
                throw new DataClientException(Properties.Messages.WebServerNotAvailable);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPrevSpan_Click(object sender, EventArgs e)
        {
            if (WebClient.Instance.Connected)
            {
            }
            else
            {
                MessagePopup.Show(string.Empty, Properties.Messages.WebServerNotAvailable);
            }
        }

        private void btnNextSpan_Click(object sender, EventArgs e)
        {
            if (WebClient.Instance.Connected)
            {

            }
            else
            {
                MessagePopup.Show(string.Empty, Properties.Messages.WebServerNotAvailable);
            }
        }

        /// <summary>
        /// Requests the heat running one minute before the shown start, e.g. start 08:00:00
        /// requests 07:59:00. If the start display holds no real date (year 1900 or earlier, such
        /// as its initial zero value), the current time is used.
        /// </summary>
        private void btnPrevHeat_Click(object sender, EventArgs e)
        {
            if (WebClient.Instance.Connected)
            {
                DateTime dtt = DateTime.Now;

                try
                {
                    if (dplyStartTime.Value.Year > 1900)
                    {
                        dtt = DateTime.SpecifyKind(dplyStartTime.Value, DateTimeKind.Local);
                    }
                }
                catch { }

                RequestHeatLogs(dtt.AddMinutes(-1));
            }
            else
            {
                MessagePopup.Show(string.Empty, Properties.Messages.WebServerNotAvailable);
            }
        }

        /// <summary>
        /// Same as the previous-heat handler but uses the end time plus one minute, e.g. end
        /// 09:15:00 requests 09:16:00.
        /// </summary>
        private void btnNextHeat_Click(object sender, EventArgs e)
        {
            if (WebClient.Instance.Connected)
            {
                DateTime dtt = DateTime.Now;

                try
                {
                    if (dplyEndTime.Value.Year > 1900)
                    {
                        dtt = DateTime.SpecifyKind(dplyEndTime.Value, DateTimeKind.Local);
                    }
                }
                catch { }

                RequestHeatLogs(dtt.AddMinutes(1));
            }
            else
            {
                MessagePopup.Show(string.Empty, Properties.Messages.WebServerNotAvailable);
            }
        }

        /// <summary>
        /// The keypad limits input to 0 through 1000000000, starts at the shown heat, and a request
        /// is made only when it closes with OK.
        /// </summary>
        private void btnHeatNumber_Click(object sender, EventArgs e)
        {
            if (WebClient.Instance.Connected)
            {
                KeypadResult res = Keypad.CaptureLong(0, 1000000000,
                    this.HeatHeader.HeatNumber, Properties.Resources.HeatNumber);

                if (res.DialogResult == DialogResult.OK)
                {
                    long heatNmr = res.LongValue;
                    RequestHeatLogs(heatNmr);
                }
            }
            else
            {
                MessagePopup.Show(Properties.Messages.WebServerNotAvailable);
            }
        }


        /// <summary>
        /// Shared by all four HeatStatus holders; it reloads the current number from ModelManager
        /// instead of reading the holder. Only when the shown heat has become the current one are
        /// the next arrows updated, marshalled through btnHeatNumber when off the UI thread.
        /// </summary>
        private void dhHeatNumber_ValueChanged(object sender, EventArgs e)
        {
            this._actualHeatNumber = ModelManager.Instance.CurrentHeatNumber;

            if (this.IsActualHeat)
            {
                MethodInvoker d = () =>
                {
                    btnNextHeat.Visible = this.IsHeatNavigable && !this.IsActualHeat;
                    btnNextSpan.Visible = this.IsTimeExpandable && !this.IsActualHeat;
                };

                if (this.btnHeatNumber.InvokeRequired)
                {
                    this.btnHeatNumber.BeginInvoke(d);
                }
                else
                {
                    d();
                }
            }
        }
    }
}
