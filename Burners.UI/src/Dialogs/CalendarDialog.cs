/*
 * Lays out the date picker: a month calendar in a group box with OK and Cancel buttons.
 */
using System;
using System.Windows.Forms;
using Burners.UI.Properties;

namespace Burners.UI.Dialogs
{
    /// <summary>
    /// Dialog for Date selection
    /// </summary>
    public partial class CalendarDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private Burners.Widgets.CustomGroupBox pnlRoot;
        private System.Windows.Forms.Panel pnlFrom;
        /// <summary>
        /// A MaxSelectionCount of 1 keeps SelectionStart to the single picked day, which the
        /// DateChanged handler copies into Date.
        /// </summary>
        private System.Windows.Forms.MonthCalendar calendar;
        private Burners.Widgets.CustomButton btnOK;
        private Burners.Widgets.CustomButton btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalendarDialog));
            this.pnlRoot = new Burners.Widgets.CustomGroupBox();
            this.btnOK = new Burners.Widgets.CustomButton();
            this.btnCancel = new Burners.Widgets.CustomButton();
            this.pnlFrom = new System.Windows.Forms.Panel();
            this.calendar = new System.Windows.Forms.MonthCalendar();
            this.pnlRoot.SuspendLayout();
            this.pnlFrom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            this.pnlRoot.Controls.Add(this.btnOK);
            this.pnlRoot.Controls.Add(this.btnCancel);
            this.pnlRoot.Controls.Add(this.pnlFrom);
            resources.ApplyResources(this.pnlRoot, "pnlRoot");
            this.pnlRoot.Name = "pnlRoot";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.VisualStyle = Burners.Widgets.ButtonStyle.Left;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.VisualStyle = Burners.Widgets.ButtonStyle.Right;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlFrom
            // 
            this.pnlFrom.Controls.Add(this.calendar);
            resources.ApplyResources(this.pnlFrom, "pnlFrom");
            this.pnlFrom.Name = "pnlFrom";
            // 
            // calendar
            // 
            resources.ApplyResources(this.calendar, "calendar");
            this.calendar.MaxSelectionCount = 1;
            this.calendar.Name = "calendar";
            this.calendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.calendar_DateChanged);
            // 
            // CalendarDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.pnlRoot);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CalendarDialog";
            this.pnlRoot.ResumeLayout(false);
            this.pnlFrom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
