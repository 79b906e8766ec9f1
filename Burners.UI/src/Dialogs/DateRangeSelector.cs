/*
 * Modal picker for a date range, made of two single-day calendars, that returns its result to
 * callers as a DateRangeSelectorResult. The static Select methods create the form, show it, and
 * read each calendar's SelectionStart before the form is disposed. While the user picks dates, the
 * date-change handlers show a red warning label when the end lies before the start. When both
 * calendars hold the same value, the handlers stretch the range from midnight to 23:59:59 of that
 * day.
 */
using System;
using System.Resources;
using System.Windows.Forms;

using Burners.Widgets;

namespace Burners.UI.Dialogs
{
    /// <summary>
    /// Returned whichever button closed the dialog, so callers must check DialogResult before using
    /// the dates; nothing stops ToDate from being earlier than FromDate.
    /// </summary>
    public struct DateRangeSelectorResult
    {
        public readonly DialogResult DialogResult;
        public readonly DateTime FromDate;
        public readonly DateTime ToDate;

        public DateRangeSelectorResult(DialogResult res, DateTime from, DateTime to)
        {
            DialogResult = res;
            FromDate = from;
            ToDate = to;
        }
    }

    public class DateRangeSelector : Form
    {
        #region Variables

        private System.ComponentModel.IContainer components;
        private MonthCalendar calendarTo;
        private MonthCalendar calendarFrom;
        private Label lblFrom;
        private Label lblTo;
        private CustomGroupBox grpDateRangeSelector;
        private CustomButton btnOK;
        private CustomButton btnCancel;
        private CustomLabel lblInfo;
        private Panel pnlFrom;
        private Panel pnlTo;

        #endregion

        #region Constructor

        public DateRangeSelector()
        {
            InitializeComponent();
        }

        public DateRangeSelector(DateTime from, DateTime to) : this()
        {
            calendarFrom.SelectionStart = from;
            calendarTo.SelectionStart = to;
        }

        public static DateRangeSelectorResult Select(DateTime fromDate)
        {
            // With only a start date, the range ends at the current moment.
            return Select(fromDate, DateTime.Now);
        }

        public static DateRangeSelectorResult Select(DateTime fromDate, DateTime toDate)
        {
            using (var dateRangeSelector = new DateRangeSelector(fromDate, toDate))
            {
                DialogResult res = dateRangeSelector.ShowDialog();

                // The dates are read inside the using block, while the calendars still exist.
                return new DateRangeSelectorResult(res, dateRangeSelector.calendarFrom.SelectionStart, 
                    dateRangeSelector.calendarTo.SelectionStart);
            }
        }

        #endregion

        #region Event Handling

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Wired to calendarTo and also called by calendarFrom_DateChanged; it only toggles the
        /// warning and never blocks OK.
        /// </summary>
        private void Calendar_DateChanged(object sender, DateRangeEventArgs e)
        {
            if (calendarTo.SelectionStart < calendarFrom.SelectionStart)
            {
                lblInfo.Visible = true;
            }
            else
            {
                lblInfo.Visible = false;
            }
        }

        #endregion

        private void calendarFrom_DateChanged(object sender, DateRangeEventArgs e)
        {
            // Compares full DateTime values, time included. If both hold day D at 00:00, From
            // becomes D 00:00:00 and To becomes D 23:59:59, so the range covers the whole day.
            if (calendarFrom.SelectionStart == calendarTo.SelectionStart)
            {
                calendarFrom.SelectionStart = new DateTime(calendarTo.SelectionStart.Year,
                    calendarTo.SelectionStart.Month, calendarTo.SelectionStart.Day, 0, 0, 0);

                 calendarTo.SelectionStart = new DateTime(calendarTo.SelectionStart.Year,
                    calendarTo.SelectionStart.Month, calendarTo.SelectionStart.Day, 23, 59, 59);
            }

            Calendar_DateChanged(sender, e);
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateRangeSelector));
            this.calendarTo = new System.Windows.Forms.MonthCalendar();
            this.calendarFrom = new System.Windows.Forms.MonthCalendar();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.grpDateRangeSelector = new global::Burners.Widgets.CustomGroupBox();
            this.pnlFrom = new System.Windows.Forms.Panel();
            this.pnlTo = new System.Windows.Forms.Panel();
            this.btnOK = new global::Burners.Widgets.CustomButton();
            this.btnCancel = new global::Burners.Widgets.CustomButton();
            this.lblInfo = new global::Burners.Widgets.CustomLabel();
            this.grpDateRangeSelector.SuspendLayout();
            this.pnlFrom.SuspendLayout();
            this.pnlTo.SuspendLayout();
            this.SuspendLayout();
            // 
            // calendarTo
            // 
            resources.ApplyResources(this.calendarTo, "calendarTo");
            this.calendarTo.MaxSelectionCount = 1;
            this.calendarTo.Name = "calendarTo";
            this.calendarTo.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.Calendar_DateChanged);
            // 
            // calendarFrom
            // 
            resources.ApplyResources(this.calendarFrom, "calendarFrom");
            this.calendarFrom.MaxSelectionCount = 1;
            this.calendarFrom.Name = "calendarFrom";
            this.calendarFrom.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.calendarFrom_DateChanged);
            // 
            // lblFrom
            // 
            resources.ApplyResources(this.lblFrom, "lblFrom");
            this.lblFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFrom.ForeColor = System.Drawing.Color.Black;
            this.lblFrom.Name = "lblFrom";
            // 
            // lblTo
            // 
            resources.ApplyResources(this.lblTo, "lblTo");
            this.lblTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTo.ForeColor = System.Drawing.Color.Black;
            this.lblTo.Name = "lblTo";
            // 
            // grpDateRangeSelector
            // 
            resources.ApplyResources(this.grpDateRangeSelector, "grpDateRangeSelector");
            this.grpDateRangeSelector.Controls.Add(this.pnlFrom);
            this.grpDateRangeSelector.Controls.Add(this.pnlTo);
            this.grpDateRangeSelector.Name = "grpDateRangeSelector";
            // 
            // pnlFrom
            // 
            resources.ApplyResources(this.pnlFrom, "pnlFrom");
            this.pnlFrom.Controls.Add(this.calendarFrom);
            this.pnlFrom.Controls.Add(this.lblFrom);
            this.pnlFrom.Name = "pnlFrom";
            // 
            // pnlTo
            // 
            resources.ApplyResources(this.pnlTo, "pnlTo");
            this.pnlTo.Controls.Add(this.calendarTo);
            this.pnlTo.Controls.Add(this.lblTo);
            this.pnlTo.Name = "pnlTo";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.VisualStyle = global::Burners.Widgets.ButtonStyle.Default;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.VisualStyle = global::Burners.Widgets.ButtonStyle.CancelButton;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.BackColor = System.Drawing.Color.FromArgb(236, 236, 236);
            this.lblInfo.ForeColor = System.Drawing.Color.Red;
            this.lblInfo.Name = "lblInfo";
            // 
            // DateRangeSelector
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(236, 236, 236);
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpDateRangeSelector);
            this.Controls.Add(this.lblInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DateRangeSelector";
            this.ShowInTaskbar = false;
            this.grpDateRangeSelector.ResumeLayout(false);
            this.pnlFrom.ResumeLayout(false);
            this.pnlTo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
