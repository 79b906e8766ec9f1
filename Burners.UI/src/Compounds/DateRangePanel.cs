/*
 * Keeps a from and to date shown in a label. One Select step, shared by the quick range buttons
 * and the custom dialog, stores the range, the tag and the label and then raises the event.
 * InitializeComponent builds one button per quick tag plus Custom, each carrying its tag, so that
 * the click handler can read which range was asked for.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Burners.UI.Dialogs;
using Burners.UI.Properties;
using Burners.Widgets;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// Picks a date range: Today, WTD, MTD, YTD (ending now), or any range in the date range
    /// selector (Custom). Selected is the tag of the last choice; DateRangeSelected is raised on
    /// every choice of the user, not when From or To are set.
    /// </summary>
    public class DateRangePanel : UserControl
    {
        private const string CustomTag = "Custom";
        private static readonly string[] QuickRanges = { "Today", "WTD", "MTD", "YTD" };

        private FlowLayoutPanel pnlButtons;
        private CustomLabel lblRange;

        private DateTime _from = DateTime.Today;
        /// <summary>
        /// Until a choice is made, the range runs from midnight to the moment of construction and
        /// is marked Custom, without any event.
        /// </summary>
        private DateTime _to = DateTime.Now;

        public event DateRangeSelectedHandler DateRangeSelected;

        public DateRangePanel()
        {
            InitializeComponent();
            Selected = CustomTag;
            UpdateLabel();
        }

        public DateTime From
        {
            get { return _from; }
            set { _from = value; UpdateLabel(); }
        }

        public DateTime To
        {
            get { return _to; }
            set { _to = value; UpdateLabel(); }
        }

        /// <summary>
        /// The tag of the last range chosen: one of Today, WTD, MTD, YTD, or Custom.
        /// </summary>
        public object Selected { get; private set; }

        private void UpdateLabel()
        {
            lblRange.Text = string.Format(CultureInfo.CurrentCulture, Resources.FromTo, _from, _to);
        }

        private void Select(DateTime from, DateTime to, string tag)
        {
            _from = from;
            _to = to;
            Selected = tag;
            UpdateLabel();
            if (DateRangeSelected != null)
            {
                DateRangeSelected(this, new DateRangeSelectedEventArg(new DateRange(from, to, tag)));
            }
        }

        private void btnQuickRange_Click(object sender, EventArgs e)
        {
            // The tag set in CreateButton picks the range, and DateRange.GetFromDate gives its
            // start for the same now that ends it.
            string tag = (string)((Control)sender).Tag;
            DateTime now = DateTime.Now;
            Select(DateRange.GetFromDate(now, tag), now, tag);
        }

        private void btnCustom_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current range. Any result but OK leaves the range, tag and
            // label as they were and raises nothing.
            DateRangeSelectorResult result = DateRangeSelector.Select(_from, _to);
            if (result.DialogResult == DialogResult.OK)
            {
                Select(result.FromDate, result.ToDate, CustomTag);
            }
        }

        private CustomButton CreateButton(string tag, EventHandler click)
        {
            CustomButton button = new CustomButton();
            button.Name = "btn" + tag;
            button.Tag = tag;
            // A tag with no resource string shows as the tag itself.
            button.Text = Messages.ResourceManager.GetString(tag) ?? tag;
            button.Size = new System.Drawing.Size(80, 30);
            button.Click += click;
            return button;
        }

        /// <summary>
        /// lblRange is added before pnlButtons, so the buttons dock to the top first and the label
        /// fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.lblRange = new Burners.Widgets.CustomLabel();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(440, 36);
            foreach (string tag in QuickRanges)
            {
                this.pnlButtons.Controls.Add(CreateButton(tag, new System.EventHandler(this.btnQuickRange_Click)));
            }
            this.pnlButtons.Controls.Add(CreateButton(CustomTag, new System.EventHandler(this.btnCustom_Click)));
            // 
            // lblRange
            // 
            this.lblRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRange.Name = "lblRange";
            this.lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DateRangePanel
            // 
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.pnlButtons);
            this.Name = "DateRangePanel";
            this.Size = new System.Drawing.Size(440, 64);
            this.ResumeLayout(false);
        }
    }
}
