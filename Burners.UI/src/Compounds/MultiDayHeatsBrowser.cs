/*
 * Shows seven consecutive days as stacked time lines ending on SelectedDate, filled by one heat
 * sheet request that covers them all. Setting SelectedDate, directly or through the arrows that
 * move seven days, clears and re-ranges every time line. It also cancels a busy earlier request
 * and starts a new one; OnLoad makes the first request. When the loader answers, replies to older
 * requests are dropped, heats are sorted into days by local start time, and every time line is
 * redrawn. A heat picked in any time line becomes SelectedHeat, and HeatChanged is raised.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Burners.UI.Model;
using Burners.Widgets;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// The heats of several days, one time line per day ending with SelectedDate, read from the
    /// web server; the arrows move a whole page of days. Clicking a heat selects it
    /// (SelectedHeat, HeatChanged).
    /// </summary>
    public class MultiDayHeatsBrowser : UserControl
    {
        public delegate void HeatSelectedChanged(object sender, EventArgs e);

        /// <summary>
        /// Sets the size of _days, the number of table rows and the paging step of the arrows.
        /// </summary>
        private const int DaysShown = 7;

        private Panel pnlNavigation;
        private ArrowButton btnPrevDays;
        private ArrowButton btnNextDays;
        private CustomLabel lblDates;
        private TableLayoutPanel pnlDays;
        /// <summary>
        /// Filled in InitializeComponent, where index 0 is the oldest day and the top row.
        /// </summary>
        private TimeLineHeatsBrowser[] _days = new TimeLineHeatsBrowser[DaysShown];

        private HeatSheetsLoader _loader = new HeatSheetsLoader();
        /// <summary>
        /// The latest request, kept so that replies to earlier ones can be recognised and ignored.
        /// </summary>
        private IRequest _request;
        private DateTime _selectedDate = DateTime.Today;

        public event HeatSelectedChanged HeatChanged;

        public MultiDayHeatsBrowser()
        {
            InitializeComponent();
            _loader.HeatSheetsLoaded += new ResponseLoadedHandler(Loader_HeatSheetsLoaded);
        }

        /// <summary>
        /// The last day shown (local time).
        /// </summary>
        public DateTime SelectedDate
        {
            get { return _selectedDate; }
            set
            {
                // The time of day is dropped, so each day runs from midnight to midnight.
                _selectedDate = value.Date;
                // Before the handle exists only the date is stored, and OnLoad makes the request.
                if (IsHandleCreated) { RequestHeats(); }
            }
        }

        public HeatSheetHeader SelectedHeat { get; private set; }

        private void RequestHeats()
        {
            // For a SelectedDate of the 10th, first is 10 + 1 - 7 = the 4th, so the days shown are
            // the 4th to the 10th.
            DateTime first = _selectedDate.AddDays(1 - DaysShown);
            lblDates.Text = string.Format(CultureInfo.CurrentCulture, "{0:d} - {1:d}", first, _selectedDate);
            for (int i = 0; i < DaysShown; i++)
            {
                _days[i].ClearHeats();
                _days[i].SetRange(first.AddDays(i), first.AddDays(i + 1));
            }

            if (_request != null && _request.IsBusy) { _request.Cancel(); }
            // The end is midnight after SelectedDate, so the example asks for the 4th 00:00 up to
            // the 11th 00:00, which is seven whole days.
            _request = _loader.RequestHeatSheets(first, _selectedDate.AddDays(1));
        }

        /// <summary>
        /// Only the reply to the last request is shown; each heat goes to the day it starts in.
        /// </summary>
        private void Loader_HeatSheetsLoaded(object sender, LoaderResponseEvenArg e)
        {
            // A reply to any other request belongs to a page that has since been replaced.
            if (e.Response == null || e.Response.Request != _request) { return; }

            ICollection<HeatSheet> heatSheets = e.Response.Result as ICollection<HeatSheet>;
            if (heatSheets == null) { return; }

            DateTime first = _selectedDate.AddDays(1 - DaysShown);
            foreach (HeatSheet heat in heatSheets)
            {
                // Floor puts a heat starting half a day before first at -1, where truncation would
                // give 0; a start on the 4th at 23:00 gives 0.96, which becomes day 0.
                int day = (int)Math.Floor((Util.ToLocalTime(heat.HeatSheetHeader.UtcStartTime) - first).TotalDays);
                if (day >= 0 && day < DaysShown)
                {
                    _days[day].AddHeat(new TimelineItem(heat.HeatSheetHeader, heat, null));
                }
            }
            // The time lines are redrawn once, after all heats have been added.
            foreach (TimeLineHeatsBrowser timeLine in _days)
            {
                timeLine.UpdateView();
            }
        }

        private void Day_HeatChanged(object sender, EventArgs e)
        {
            TimeLineHeatsBrowser timeLine = (TimeLineHeatsBrowser)sender;
            // Null when the time line reports that nothing is selected.
            SelectedHeat = (timeLine.SelectedItem != null) ? timeLine.SelectedItem.HeatSheetHeader : null;
            if (HeatChanged != null) { HeatChanged(this, EventArgs.Empty); }
        }

        private void btnPrevDays_Click(object sender, EventArgs e)
        {
            // Moves back one page, so the new last day is the day before the old first day: the
            // 10th becomes the 3rd.
            SelectedDate = _selectedDate.AddDays(-DaysShown);
        }

        private void btnNextDays_Click(object sender, EventArgs e)
        {
            SelectedDate = _selectedDate.AddDays(DaysShown);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // No server request is made inside the designer.
            if (!DesignMode) { RequestHeats(); }
        }

        /// <summary>
        /// Each of the seven time line rows gets 100/7 percent of the height and reports heat
        /// selections to Day_HeatChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlNavigation = new System.Windows.Forms.Panel();
            this.btnPrevDays = new Burners.Widgets.ArrowButton();
            this.btnNextDays = new Burners.Widgets.ArrowButton();
            this.lblDates = new Burners.Widgets.CustomLabel();
            this.pnlDays = new System.Windows.Forms.TableLayoutPanel();
            this.pnlNavigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrevDays
            // 
            this.btnPrevDays.Direction = Burners.Widgets.ArrowButtonDirection.Left;
            this.btnPrevDays.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPrevDays.Name = "btnPrevDays";
            this.btnPrevDays.Size = new System.Drawing.Size(32, 32);
            this.btnPrevDays.Click += new System.EventHandler(this.btnPrevDays_Click);
            // 
            // btnNextDays
            // 
            this.btnNextDays.Direction = Burners.Widgets.ArrowButtonDirection.Right;
            this.btnNextDays.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNextDays.Name = "btnNextDays";
            this.btnNextDays.Size = new System.Drawing.Size(32, 32);
            this.btnNextDays.Click += new System.EventHandler(this.btnNextDays_Click);
            // 
            // lblDates
            // 
            this.lblDates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDates.Name = "lblDates";
            this.lblDates.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlNavigation
            // 
            this.pnlNavigation.Controls.Add(this.lblDates);
            this.pnlNavigation.Controls.Add(this.btnNextDays);
            this.pnlNavigation.Controls.Add(this.btnPrevDays);
            this.pnlNavigation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.Size = new System.Drawing.Size(600, 32);
            // 
            // pnlDays
            // 
            this.pnlDays.ColumnCount = 1;
            this.pnlDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDays.Name = "pnlDays";
            this.pnlDays.RowCount = DaysShown;
            for (int i = 0; i < DaysShown; i++)
            {
                this.pnlDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F / DaysShown));
                TimeLineHeatsBrowser timeLine = new TimeLineHeatsBrowser();
                timeLine.Dock = System.Windows.Forms.DockStyle.Fill;
                timeLine.Name = "timeLineDay" + i;
                timeLine.HeatChanged += new HeatSelectedChanged(this.Day_HeatChanged);
                this.pnlDays.Controls.Add(timeLine, 0, i);
                _days[i] = timeLine;
            }
            // 
            // MultiDayHeatsBrowser
            // 
            this.Controls.Add(this.pnlDays);
            this.Controls.Add(this.pnlNavigation);
            this.Name = "MultiDayHeatsBrowser";
            this.Size = new System.Drawing.Size(600, 600);
            this.pnlNavigation.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
