namespace Burners.UI.Compounds
{
    partial class TimeLineHeatsEventsBrowser
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeLineHeatsEventsBrowser));
            this.line = new Burners.Widgets.BevelControl();
            this.pnlTimeLine = new System.Windows.Forms.Panel();
            this.timeLine = new Burners.UI.Compounds.TimeLineHeatsBrowser();
            this.pnlNavRight = new System.Windows.Forms.Panel();
            this.btnNavRight = new Burners.Widgets.ArrowButton();
            this.pnlNavLeft = new System.Windows.Forms.Panel();
            this.btnNavLeft = new Burners.Widgets.ArrowButton();
            this.pnlCalendar = new System.Windows.Forms.Panel();
            this.lblDate = new Burners.Widgets.CustomLabel();
            this.btnDateRange = new Burners.Widgets.CustomButton();
            this.btnCurrentHeat = new Burners.Widgets.CustomButton();
            this.btnHeatNumber = new Burners.Widgets.CustomButton();
            this.btnNextHeat = new Burners.Widgets.ArrowButton();
            this.btnPrevHeat = new Burners.Widgets.ArrowButton();
            this.lblHeat = new Burners.Widgets.CustomLabel();
            this.pnlEvents = new System.Windows.Forms.Panel();
            this.lblEvent = new Burners.Widgets.CustomLabel();
            this.btnPrevEvent = new Burners.Widgets.ArrowButton();
            this.btnNextEvent = new Burners.Widgets.ArrowButton();
            this.lblEventNumber = new Burners.Widgets.CustomLabel();
            this.dhHeatNumber = new Burners.Widgets.Data.DataHolder(this.components);
            this.dplyEndTime = new Burners.Widgets.Data.DateTimeDisplay();
            this.dplyStartTime = new Burners.Widgets.Data.DateTimeDisplay();
            this.dplyTimestamp = new Burners.Widgets.Data.DateTimeDisplay();
            this.pnlTimeLine.SuspendLayout();
            this.pnlNavRight.SuspendLayout();
            this.pnlNavLeft.SuspendLayout();
            this.pnlCalendar.SuspendLayout();
            this.pnlEvents.SuspendLayout();
            this.SuspendLayout();
            // 
            // line
            // 
            resources.ApplyResources(this.line, "line");
            this.line.BackColor = System.Drawing.Color.Transparent;
            this.line.Name = "line";
            // 
            // pnlTimeLine
            // 
            resources.ApplyResources(this.pnlTimeLine, "pnlTimeLine");
            this.pnlTimeLine.Controls.Add(this.timeLine);
            this.pnlTimeLine.Controls.Add(this.pnlNavRight);
            this.pnlTimeLine.Controls.Add(this.pnlNavLeft);
            this.pnlTimeLine.Name = "pnlTimeLine";
            // 
            // timeLine
            // 
            resources.ApplyResources(this.timeLine, "timeLine");
            this.timeLine.BackColor = System.Drawing.Color.Gainsboro;
            this.timeLine.Name = "timeLine";
            this.timeLine.ShownDigits = 4;
            this.timeLine.VerticalAlign = true;
            this.timeLine.HeatChanged += new Burners.UI.Compounds.MultiDayHeatsBrowser.HeatSelectedChanged(this.timeLine_HeatChanged);
            this.timeLine.DateRangeChanged += new System.EventHandler(this.timeLine_DateRangeChanged);
            // 
            // pnlNavRight
            // 
            resources.ApplyResources(this.pnlNavRight, "pnlNavRight");
            this.pnlNavRight.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlNavRight.Controls.Add(this.btnNavRight);
            this.pnlNavRight.Name = "pnlNavRight";
            // 
            // btnNavRight
            // 
            resources.ApplyResources(this.btnNavRight, "btnNavRight");
            this.btnNavRight.Name = "btnNavRight";
            this.btnNavRight.Click += new System.EventHandler(this.btnNavRight_Click);
            // 
            // pnlNavLeft
            // 
            resources.ApplyResources(this.pnlNavLeft, "pnlNavLeft");
            this.pnlNavLeft.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlNavLeft.Controls.Add(this.btnNavLeft);
            this.pnlNavLeft.Name = "pnlNavLeft";
            // 
            // btnNavLeft
            // 
            resources.ApplyResources(this.btnNavLeft, "btnNavLeft");
            this.btnNavLeft.Direction = Burners.Widgets.ArrowButtonDirection.Left;
            this.btnNavLeft.Name = "btnNavLeft";
            this.btnNavLeft.Click += new System.EventHandler(this.btnNavLeft_Click);
            // 
            // pnlCalendar
            // 
            resources.ApplyResources(this.pnlCalendar, "pnlCalendar");
            this.pnlCalendar.BackColor = System.Drawing.Color.White;
            this.pnlCalendar.Controls.Add(this.lblDate);
            this.pnlCalendar.Controls.Add(this.btnDateRange);
            this.pnlCalendar.Controls.Add(this.btnCurrentHeat);
            this.pnlCalendar.Name = "pnlCalendar";
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // btnDateRange
            // 
            resources.ApplyResources(this.btnDateRange, "btnDateRange");
            this.btnDateRange.ButtonType = Burners.Widgets.ButtonType.Indicator;
            this.btnDateRange.Name = "btnDateRange";
            this.btnDateRange.VisualStyle = Burners.Widgets.ButtonStyle.LightToolBar;
            this.btnDateRange.Click += new System.EventHandler(this.btnDateRange_Click);
            // 
            // btnCurrentHeat
            // 
            resources.ApplyResources(this.btnCurrentHeat, "btnCurrentHeat");
            this.btnCurrentHeat.Name = "btnCurrentHeat";
            this.btnCurrentHeat.VisualStyle = Burners.Widgets.ButtonStyle.ToolBar;
            this.btnCurrentHeat.Click += new System.EventHandler(this.btnCurrentHeat_Click);
            // 
            // btnHeatNumber
            // 
            resources.ApplyResources(this.btnHeatNumber, "btnHeatNumber");
            this.btnHeatNumber.Name = "btnHeatNumber";
            this.btnHeatNumber.Click += new System.EventHandler(this.btnHeatNumber_Click);
            // 
            // btnNextHeat
            // 
            resources.ApplyResources(this.btnNextHeat, "btnNextHeat");
            this.btnNextHeat.Name = "btnNextHeat";
            this.btnNextHeat.Click += new System.EventHandler(this.btnNextHeat_Click);
            // 
            // btnPrevHeat
            // 
            resources.ApplyResources(this.btnPrevHeat, "btnPrevHeat");
            this.btnPrevHeat.Direction = Burners.Widgets.ArrowButtonDirection.Left;
            this.btnPrevHeat.Name = "btnPrevHeat";
            this.btnPrevHeat.Click += new System.EventHandler(this.btnPrevHeat_Click);
            // 
            // lblHeat
            // 
            resources.ApplyResources(this.lblHeat, "lblHeat");
            this.lblHeat.BackColor2 = System.Drawing.Color.White;
            this.lblHeat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblHeat.Name = "lblHeat";
            this.lblHeat.Click += new System.EventHandler(this.lblHeat_Click);
            // 
            // pnlEvents
            // 
            resources.ApplyResources(this.pnlEvents, "pnlEvents");
            this.pnlEvents.Controls.Add(this.lblEvent);
            this.pnlEvents.Controls.Add(this.btnPrevEvent);
            this.pnlEvents.Controls.Add(this.btnNextEvent);
            this.pnlEvents.Controls.Add(this.lblEventNumber);
            this.pnlEvents.Name = "pnlEvents";
            // 
            // lblEvent
            // 
            resources.ApplyResources(this.lblEvent, "lblEvent");
            this.lblEvent.BackColor2 = System.Drawing.Color.White;
            this.lblEvent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblEvent.Name = "lblEvent";
            this.lblEvent.Click += new System.EventHandler(this.lblEvent_Click);
            // 
            // btnPrevEvent
            // 
            resources.ApplyResources(this.btnPrevEvent, "btnPrevEvent");
            this.btnPrevEvent.BackColor1 = System.Drawing.Color.Olive;
            this.btnPrevEvent.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.btnPrevEvent.Direction = Burners.Widgets.ArrowButtonDirection.Left;
            this.btnPrevEvent.Name = "btnPrevEvent";
            this.btnPrevEvent.Click += new System.EventHandler(this.btnPrevEvent_Click);
            // 
            // btnNextEvent
            // 
            resources.ApplyResources(this.btnNextEvent, "btnNextEvent");
            this.btnNextEvent.BackColor1 = System.Drawing.Color.Olive;
            this.btnNextEvent.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.btnNextEvent.Name = "btnNextEvent";
            this.btnNextEvent.Click += new System.EventHandler(this.btnNextEvent_Click);
            // 
            // lblEventNumber
            // 
            resources.ApplyResources(this.lblEventNumber, "lblEventNumber");
            this.lblEventNumber.BackColor2 = System.Drawing.Color.White;
            this.lblEventNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblEventNumber.Name = "lblEventNumber";
            // 
            // dhHeatNumber
            // 
            this.dhHeatNumber.DataSourcePath = "CurrentHeat.HeatNumber";
            this.dhHeatNumber.ValueChanged += new System.EventHandler(this.dhHeatNumber_ValueChanged);
            // 
            // dplyEndTime
            // 
            resources.ApplyResources(this.dplyEndTime, "dplyEndTime");
            this.dplyEndTime.FontSize = 10F;
            this.dplyEndTime.Format = "MMMM dd, yyyy HH:mm:ss";
            this.dplyEndTime.Name = "dplyEndTime";
            this.dplyEndTime.Value = new System.DateTime(((long)(0)));
            // 
            // dplyStartTime
            // 
            resources.ApplyResources(this.dplyStartTime, "dplyStartTime");
            this.dplyStartTime.FontSize = 10F;
            this.dplyStartTime.Format = "MMMM dd, yyyy HH:mm:ss";
            this.dplyStartTime.Name = "dplyStartTime";
            this.dplyStartTime.Value = new System.DateTime(((long)(0)));
            // 
            // dplyTimestamp
            // 
            resources.ApplyResources(this.dplyTimestamp, "dplyTimestamp");
            this.dplyTimestamp.FontSize = 10F;
            this.dplyTimestamp.Format = "MMMM dd, yyyy HH:mm:ss";
            this.dplyTimestamp.Name = "dplyTimestamp";
            this.dplyTimestamp.Value = new System.DateTime(((long)(0)));
            // 
            // TimeLineHeatsEventsBrowser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dplyTimestamp);
            this.Controls.Add(this.dplyEndTime);
            this.Controls.Add(this.pnlCalendar);
            this.Controls.Add(this.dplyStartTime);
            this.Controls.Add(this.line);
            this.Controls.Add(this.pnlTimeLine);
            this.Controls.Add(this.btnHeatNumber);
            this.Controls.Add(this.btnNextHeat);
            this.Controls.Add(this.btnPrevHeat);
            this.Controls.Add(this.lblHeat);
            this.Controls.Add(this.pnlEvents);
            this.Name = "TimeLineHeatsEventsBrowser";
            this.pnlTimeLine.ResumeLayout(false);
            this.pnlNavRight.ResumeLayout(false);
            this.pnlNavLeft.ResumeLayout(false);
            this.pnlCalendar.ResumeLayout(false);
            this.pnlEvents.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Burners.Widgets.BevelControl line;
        private System.Windows.Forms.Panel pnlTimeLine;
        private TimeLineHeatsBrowser timeLine;
        private System.Windows.Forms.Panel pnlNavRight;
        private Burners.Widgets.ArrowButton btnNavRight;
        private System.Windows.Forms.Panel pnlCalendar;
        private Burners.Widgets.CustomLabel lblDate;
        private Burners.Widgets.CustomButton btnCurrentHeat;
        private System.Windows.Forms.Panel pnlNavLeft;
        private Burners.Widgets.ArrowButton btnNavLeft;
        private Burners.Widgets.CustomButton btnHeatNumber;
        private Burners.Widgets.ArrowButton btnNextHeat;
        private Burners.Widgets.ArrowButton btnPrevHeat;
        private Burners.Widgets.CustomLabel lblHeat;
        private System.Windows.Forms.Panel pnlEvents;
        private Burners.Widgets.CustomLabel lblEvent;
        private Burners.Widgets.ArrowButton btnPrevEvent;
        private Burners.Widgets.ArrowButton btnNextEvent;
        private Burners.Widgets.CustomLabel lblEventNumber;
        private Burners.Widgets.CustomButton btnDateRange;
        private Burners.Widgets.Data.DataHolder dhHeatNumber;
        private Burners.Widgets.Data.DateTimeDisplay dplyEndTime;
        private Burners.Widgets.Data.DateTimeDisplay dplyStartTime;
        private Burners.Widgets.Data.DateTimeDisplay dplyTimestamp;
    }
}
