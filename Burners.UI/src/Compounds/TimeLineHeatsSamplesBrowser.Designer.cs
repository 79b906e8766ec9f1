using Burners.Widgets;
namespace Burners.UI.Compounds
{
    partial class TimeLineHeatsSamplesBrowser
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
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeLineHeatsSamplesBrowser));
            this.line = new Burners.Widgets.BevelControl();
            this.pnlTimeLine = new System.Windows.Forms.Panel();
            this.dplyTimestamp = new Burners.Widgets.Data.DateTimeDisplay();
            this.dplyEndTime = new Burners.Widgets.Data.DateTimeDisplay();
            this.dplyStartTime = new Burners.Widgets.Data.DateTimeDisplay();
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
            this.pnlSlagSample = new System.Windows.Forms.Panel();
            this.lblSample = new Burners.Widgets.CustomLabel();
            this.btnPrevSample = new Burners.Widgets.ArrowButton();
            this.btnNextSample = new Burners.Widgets.ArrowButton();
            this.lblSampleNumber = new Burners.Widgets.CustomLabel();
            this.dhHeatNumber = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhSampleAlarmRecom = new Burners.Widgets.Data.DataHolder(this.components);
            this.pnlSampleRecommended = new System.Windows.Forms.Panel();
            this.lblSampleRecommended = new Burners.Widgets.CustomLabel();
            this.pnlTimeLine.SuspendLayout();
            this.pnlNavRight.SuspendLayout();
            this.pnlNavLeft.SuspendLayout();
            this.pnlCalendar.SuspendLayout();
            this.pnlSlagSample.SuspendLayout();
            this.pnlSampleRecommended.SuspendLayout();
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
            this.pnlTimeLine.Controls.Add(this.dplyTimestamp);
            this.pnlTimeLine.Controls.Add(this.dplyEndTime);
            this.pnlTimeLine.Controls.Add(this.dplyStartTime);
            this.pnlTimeLine.Controls.Add(this.timeLine);
            this.pnlTimeLine.Controls.Add(this.pnlNavRight);
            this.pnlTimeLine.Controls.Add(this.pnlNavLeft);
            this.pnlTimeLine.Name = "pnlTimeLine";
            // 
            // dplyTimestamp
            // 
            resources.ApplyResources(this.dplyTimestamp, "dplyTimestamp");
            this.dplyTimestamp.FontSize = 10F;
            this.dplyTimestamp.Format = "MMMM dd, yyyy HH:mm:ss";
            this.dplyTimestamp.Name = "dplyTimestamp";
            this.dplyTimestamp.Value = new System.DateTime(((long)(0)));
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
            // timeLine
            // 
            resources.ApplyResources(this.timeLine, "timeLine");
            this.timeLine.BackColor = System.Drawing.Color.Gainsboro;
            this.timeLine.Name = "timeLine";
            this.timeLine.ShownDigits = ((byte)(4));
            this.timeLine.VerticalAlign = true;
            this.timeLine.HeatChanged += new Burners.UI.Compounds.MultiDayHeatsBrowser.HeatSelectedChanged(this.timeLine_HeatChanged);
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
            this.pnlCalendar.BackColor = System.Drawing.Color.LightGray;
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
            this.btnDateRange.ButtonType = Burners.Widgets.ButtonType.SharpFlat;
            this.btnDateRange.Name = "btnDateRange";
            this.btnDateRange.VisualStyle = Burners.Widgets.ButtonStyle.Aqua;
            this.btnDateRange.Click += new System.EventHandler(this.btnDateRange_Click);
            // 
            // btnCurrentHeat
            // 
            resources.ApplyResources(this.btnCurrentHeat, "btnCurrentHeat");
            this.btnCurrentHeat.Name = "btnCurrentHeat";
            this.btnCurrentHeat.VisualStyle = Burners.Widgets.ButtonStyle.Normal;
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
            // pnlSlagSample
            // 
            resources.ApplyResources(this.pnlSlagSample, "pnlSlagSample");
            this.pnlSlagSample.Controls.Add(this.lblSample);
            this.pnlSlagSample.Controls.Add(this.btnPrevSample);
            this.pnlSlagSample.Controls.Add(this.btnNextSample);
            this.pnlSlagSample.Controls.Add(this.lblSampleNumber);
            this.pnlSlagSample.Name = "pnlSlagSample";
            // 
            // lblSample
            // 
            resources.ApplyResources(this.lblSample, "lblSample");
            this.lblSample.BackColor2 = System.Drawing.Color.White;
            this.lblSample.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSample.Name = "lblSample";
            this.lblSample.Click += new System.EventHandler(this.lblSample_Click);
            // 
            // btnPrevSample
            // 
            resources.ApplyResources(this.btnPrevSample, "btnPrevSample");
            this.btnPrevSample.BackColor1 = System.Drawing.Color.Olive;
            this.btnPrevSample.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.btnPrevSample.Direction = Burners.Widgets.ArrowButtonDirection.Left;
            this.btnPrevSample.Name = "btnPrevSample";
            this.btnPrevSample.Click += new System.EventHandler(this.btnPrevSample_Click);
            // 
            // btnNextSample
            // 
            resources.ApplyResources(this.btnNextSample, "btnNextSample");
            this.btnNextSample.BackColor1 = System.Drawing.Color.Olive;
            this.btnNextSample.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.btnNextSample.Name = "btnNextSample";
            this.btnNextSample.Click += new System.EventHandler(this.btnNextSample_Click);
            // 
            // lblSampleNumber
            // 
            resources.ApplyResources(this.lblSampleNumber, "lblSampleNumber");
            this.lblSampleNumber.BackColor2 = System.Drawing.Color.White;
            this.lblSampleNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSampleNumber.Name = "lblSampleNumber";
            // 
            // dhHeatNumber
            // 
            this.dhHeatNumber.DataSourcePath = "CurrentHeat.HeatNumber";
            this.dhHeatNumber.ValueChanged += new System.EventHandler(this.dhHeatNumber_ValueChanged);
            // 
            // dhSampleAlarmRecom
            // 
            this.dhSampleAlarmRecom.DataSourcePath = "HeatStatus.SampleRecommended";
            this.dhSampleAlarmRecom.ValueChanged += new System.EventHandler(this.dhSampleAlarmRecom_ValueChanged);
            // 
            // pnlSampleRecommended
            // 
            resources.ApplyResources(this.pnlSampleRecommended, "pnlSampleRecommended");
            this.pnlSampleRecommended.Controls.Add(this.lblSampleRecommended);
            this.pnlSampleRecommended.Name = "pnlSampleRecommended";
            // 
            // lblSampleRecommended
            // 
            resources.ApplyResources(this.lblSampleRecommended, "lblSampleRecommended");
            this.lblSampleRecommended.BackColor2 = System.Drawing.Color.White;
            this.lblSampleRecommended.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSampleRecommended.Name = "lblSampleRecommended";
            // 
            // TimeLineHeatsSamplesBrowser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.line);
            this.Controls.Add(this.pnlTimeLine);
            this.Controls.Add(this.btnHeatNumber);
            this.Controls.Add(this.btnNextHeat);
            this.Controls.Add(this.btnPrevHeat);
            this.Controls.Add(this.pnlCalendar);
            this.Controls.Add(this.lblHeat);
            this.Controls.Add(this.pnlSlagSample);
            this.Controls.Add(this.pnlSampleRecommended);
            this.Name = "TimeLineHeatsSamplesBrowser";
            this.pnlTimeLine.ResumeLayout(false);
            this.pnlNavRight.ResumeLayout(false);
            this.pnlNavLeft.ResumeLayout(false);
            this.pnlCalendar.ResumeLayout(false);
            this.pnlSlagSample.ResumeLayout(false);
            this.pnlSampleRecommended.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BevelControl line;
        private System.Windows.Forms.Panel pnlTimeLine;
        private TimeLineHeatsBrowser timeLine;
        private System.Windows.Forms.Panel pnlNavRight;
        private ArrowButton btnNavRight;
        private System.Windows.Forms.Panel pnlCalendar;
        private CustomLabel lblDate;
        private CustomButton btnCurrentHeat;
        private System.Windows.Forms.Panel pnlNavLeft;
        private ArrowButton btnNavLeft;
        private CustomButton btnHeatNumber;
        private ArrowButton btnNextHeat;
        private ArrowButton btnPrevHeat;
        private CustomLabel lblHeat;
        private CustomButton btnDateRange;
        private Widgets.Data.DataHolder dhHeatNumber;
        private System.Windows.Forms.Panel pnlSlagSample;
        private ArrowButton btnPrevSample;
        private ArrowButton btnNextSample;
        private CustomLabel lblSampleNumber;		
        private Widgets.Data.DateTimeDisplay dplyEndTime;
        private Widgets.Data.DateTimeDisplay dplyStartTime;
        private Widgets.Data.DateTimeDisplay dplyTimestamp;
        private Widgets.Data.DataHolder dhSampleAlarmRecom;
        private CustomLabel lblSample;
        private System.Windows.Forms.Panel pnlSampleRecommended;
        private CustomLabel lblSampleRecommended;
    }
}
