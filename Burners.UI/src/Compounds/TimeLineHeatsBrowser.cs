using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Burners.Widgets;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// The heats of a time window (usually 24 hours) as labels laid along a time ruler, each from
    /// its start to its end; clicking a label selects that heat (SelectedItem, HeatChanged).
    /// </summary>
    public class TimeLineHeatsBrowser : UserControl
    {
        /// <summary>
        /// Shared with the owner, which adds details to the labels' tips.
        /// </summary>
        public ToolTip toolTip;

        private System.ComponentModel.IContainer components;
        private Panel pnlHeats;
        private CustomTimeLine ruler;

        private List<TimelineItem> _items = new List<TimelineItem>();
        private List<CustomLabel> _labels = new List<CustomLabel>();
        private DateTime _from = DateTime.Today;
        private DateTime _to = DateTime.Today.AddHours(CustomTimeLine.TimeSpanInHours);
        private byte _shownDigits = 4;

        public event MultiDayHeatsBrowser.HeatSelectedChanged HeatChanged;
        public event EventHandler DateRangeChanged;

        public TimeLineHeatsBrowser()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// The start of the window, local time.
        /// </summary>
        public DateTime FromDateTime
        {
            get { return _from; }
        }

        /// <summary>
        /// The end of the window, local time.
        /// </summary>
        public DateTime ToDateTime
        {
            get { return _to; }
        }

        /// <summary>
        /// How many of the last digits of the heat number a label shows.
        /// </summary>
        public byte ShownDigits
        {
            get { return _shownDigits; }
            set { _shownDigits = value; }
        }

        /// <summary>
        /// When set, the heat number is written across the middle of the label; otherwise at its top.
        /// </summary>
        public bool VerticalAlign { get; set; }

        public TimelineItem SelectedItem { get; private set; }

        /// <summary>
        /// The labels of the heats, each with its TimelineItem as Tag.
        /// </summary>
        public ReadOnlyCollection<CustomLabel> HeatControls
        {
            get { return _labels.AsReadOnly(); }
        }

        #endregion

        #region Public Methods

        public void AddHeat(TimelineItem item)
        {
            _items.Add(item);
        }

        public void ClearHeats()
        {
            _items.Clear();
            SelectedItem = null;
            UpdateView();
        }

        public void SetRange(DateTime from, DateTime to)
        {
            _from = from;
            _to = to;
            ruler.TimeStarted = from;
            ruler.TimeFinished = to;
            UpdateView();
            if (DateRangeChanged != null) { DateRangeChanged(this, EventArgs.Empty); }
        }

        /// <summary>
        /// Lays the labels out again: x from the heat's start and end within the window (a heat
        /// without an end, the current one, runs to now).
        /// </summary>
        public void UpdateView()
        {
            pnlHeats.SuspendLayout();
            foreach (CustomLabel label in _labels)
            {
                label.Click -= new EventHandler(HeatLabel_Click);
                pnlHeats.Controls.Remove(label);
                label.Dispose();
            }
            _labels.Clear();

            double span = (_to - _from).TotalSeconds;
            if (span > 0)
            {
                foreach (TimelineItem item in _items)
                {
                    DateTime start = Util.ToLocalTime(item.HeatSheetHeader.UtcStartTime);
                    DateTime end = (item.HeatSheetHeader.UtcEndTime > item.HeatSheetHeader.UtcStartTime) ?
                        Util.ToLocalTime(item.HeatSheetHeader.UtcEndTime) : DateTime.Now;
                    if (end < _from || start > _to) { continue; }

                    int left = (int)(Math.Max(0.0, (start - _from).TotalSeconds) * pnlHeats.Width / span);
                    int right = (int)(Math.Min(span, (end - _from).TotalSeconds) * pnlHeats.Width / span);

                    CustomLabel label = new CustomLabel();
                    label.Bounds = new Rectangle(left, 0, Math.Max(right - left, 2), pnlHeats.Height);
                    label.BorderStyle = BorderStyle.FixedSingle;
                    label.BackColor = (item == SelectedItem) ? Color.Orange : Color.WhiteSmoke;
                    label.TextAlign = VerticalAlign ? ContentAlignment.MiddleCenter : ContentAlignment.TopCenter;
                    label.Text = ShownNumber(item.HeatSheetHeader.HeatNumber);
                    label.Tag = item;
                    label.Cursor = Cursors.Hand;
                    label.Click += new EventHandler(HeatLabel_Click);
                    toolTip.SetToolTip(label, string.Format(CultureInfo.CurrentCulture, "{0}\n{1:g} - {2:g}",
                        item.HeatSheetHeader.HeatNumber, start, end));

                    item.Customize(label);
                    _labels.Add(label);
                    pnlHeats.Controls.Add(label);
                }
            }
            pnlHeats.ResumeLayout();
        }

        #endregion

        #region Private Methods

        private string ShownNumber(long heatNumber)
        {
            string text = heatNumber.ToString(CultureInfo.InvariantCulture);
            return (_shownDigits > 0 && text.Length > _shownDigits) ? text.Substring(text.Length - _shownDigits) : text;
        }

        private void HeatLabel_Click(object sender, EventArgs e)
        {
            CustomLabel label = (CustomLabel)sender;
            SelectedItem = (TimelineItem)label.Tag;
            UpdateView();
            if (HeatChanged != null) { HeatChanged(this, EventArgs.Empty); }
        }

        private void pnlHeats_Resize(object sender, EventArgs e)
        {
            UpdateView();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlHeats = new System.Windows.Forms.Panel();
            this.ruler = new Burners.UI.Compounds.CustomTimeLine();
            this.SuspendLayout();
            // 
            // pnlHeats
            // 
            this.pnlHeats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeats.Name = "pnlHeats";
            this.pnlHeats.Resize += new System.EventHandler(this.pnlHeats_Resize);
            // 
            // ruler
            // 
            this.ruler.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ruler.Name = "ruler";
            this.ruler.TimeStarted = _from;
            this.ruler.TimeFinished = _to;
            // 
            // TimeLineHeatsBrowser
            // 
            this.Controls.Add(this.pnlHeats);
            this.Controls.Add(this.ruler);
            this.Name = "TimeLineHeatsBrowser";
            this.Size = new System.Drawing.Size(600, 90);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
