namespace Burners.UI.Dialogs
{
    partial class HeatChart
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeatChart));
            this.btnClose = new Burners.Widgets.CustomButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlChart = new System.Windows.Forms.Panel();
            this.pnlHeader = new Burners.Widgets.CustomPanel();
            this.pnlHeat = new System.Windows.Forms.Panel();
            this.strDplyHeatHumner = new Burners.Widgets.Data.ObjectStringAdapterDisplay();
            this.dplyHeatNumber = new Burners.Widgets.Data.NumericDisplay();
            this.btnNextHeat = new Burners.Widgets.ArrowButton();
            this.btnPrevHeat = new Burners.Widgets.ArrowButton();
            this.lblHeat = new System.Windows.Forms.Label();
            this.btnHeatNumber = new Burners.Widgets.CustomButton();
            this.pnlStartTime = new System.Windows.Forms.Panel();
            this.dplyStartTime = new Burners.Widgets.Data.DateTimeDisplay();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.pnlEndTime = new System.Windows.Forms.Panel();
            this.dplyEndTime = new Burners.Widgets.Data.DateTimeDisplay();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.pnlTimeSpan = new System.Windows.Forms.Panel();
            this.btnNextSpan = new Burners.Widgets.ArrowButton();
            this.btnPrevSpan = new Burners.Widgets.ArrowButton();
            this.lblTimeSpan = new System.Windows.Forms.Label();
            this.dhHeatNumber1 = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhHeatNumber2 = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhHeatNumber3 = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhHeatNumber4 = new Burners.Widgets.Data.DataHolder(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlHeat.SuspendLayout();
            this.pnlStartTime.SuspendLayout();
            this.pnlEndTime.SuspendLayout();
            this.pnlTimeSpan.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.toolTip.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
            this.btnClose.VisualStyle = Burners.Widgets.ButtonStyle.Cancel;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.pnlChart);
            this.pnlMain.Controls.Add(this.pnlHeader);
            this.pnlMain.Name = "pnlMain";
            this.toolTip.SetToolTip(this.pnlMain, resources.GetString("pnlMain.ToolTip"));
            // 
            // pnlChart
            // 
            resources.ApplyResources(this.pnlChart, "pnlChart");
            this.pnlChart.Name = "pnlChart";
            this.toolTip.SetToolTip(this.pnlChart, resources.GetString("pnlChart.ToolTip"));
            // 
            // pnlHeader
            // 
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pnlHeader.Controls.Add(this.pnlHeat);
            this.pnlHeader.Controls.Add(this.pnlStartTime);
            this.pnlHeader.Controls.Add(this.pnlEndTime);
            this.pnlHeader.Controls.Add(this.pnlTimeSpan);
            this.pnlHeader.Name = "pnlHeader";
            this.toolTip.SetToolTip(this.pnlHeader, resources.GetString("pnlHeader.ToolTip"));
            // 
            // pnlHeat
            // 
            resources.ApplyResources(this.pnlHeat, "pnlHeat");
            this.pnlHeat.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeat.Controls.Add(this.strDplyHeatHumner);
            this.pnlHeat.Controls.Add(this.dplyHeatNumber);
            this.pnlHeat.Controls.Add(this.btnNextHeat);
            this.pnlHeat.Controls.Add(this.btnPrevHeat);
            this.pnlHeat.Controls.Add(this.lblHeat);
            this.pnlHeat.Controls.Add(this.btnHeatNumber);
            this.pnlHeat.Name = "pnlHeat";
            this.toolTip.SetToolTip(this.pnlHeat, resources.GetString("pnlHeat.ToolTip"));
            // 
            // strDplyHeatHumner
            // 
            resources.ApplyResources(this.strDplyHeatHumner, "strDplyHeatHumner");
            this.strDplyHeatHumner.FontSize = 10F;
            this.strDplyHeatHumner.FontStyle = System.Drawing.FontStyle.Bold;
            this.strDplyHeatHumner.Name = "strDplyHeatHumner";
            // 
            // dplyHeatNumber
            // 
            resources.ApplyResources(this.dplyHeatNumber, "dplyHeatNumber");
            this.dplyHeatNumber.Format = "0";
            this.dplyHeatNumber.Name = "dplyHeatNumber";
            this.dplyHeatNumber.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // btnNextHeat
            // 
            resources.ApplyResources(this.btnNextHeat, "btnNextHeat");
            this.btnNextHeat.Name = "btnNextHeat";
            this.toolTip.SetToolTip(this.btnNextHeat, resources.GetString("btnNextHeat.ToolTip"));
            this.btnNextHeat.Click += new System.EventHandler(this.btnNextHeat_Click);
            // 
            // btnPrevHeat
            // 
            resources.ApplyResources(this.btnPrevHeat, "btnPrevHeat");
            this.btnPrevHeat.Direction = Burners.Widgets.ArrowButtonDirection.Left;
            this.btnPrevHeat.Name = "btnPrevHeat";
            this.toolTip.SetToolTip(this.btnPrevHeat, resources.GetString("btnPrevHeat.ToolTip"));
            this.btnPrevHeat.Click += new System.EventHandler(this.btnPrevHeat_Click);
            // 
            // lblHeat
            // 
            resources.ApplyResources(this.lblHeat, "lblHeat");
            this.lblHeat.BackColor = System.Drawing.Color.Transparent;
            this.lblHeat.Name = "lblHeat";
            this.toolTip.SetToolTip(this.lblHeat, resources.GetString("lblHeat.ToolTip"));
            // 
            // btnHeatNumber
            // 
            resources.ApplyResources(this.btnHeatNumber, "btnHeatNumber");
            this.btnHeatNumber.Name = "btnHeatNumber";
            this.toolTip.SetToolTip(this.btnHeatNumber, resources.GetString("btnHeatNumber.ToolTip"));
            this.btnHeatNumber.Click += new System.EventHandler(this.btnHeatNumber_Click);
            // 
            // pnlStartTime
            // 
            resources.ApplyResources(this.pnlStartTime, "pnlStartTime");
            this.pnlStartTime.BackColor = System.Drawing.Color.Transparent;
            this.pnlStartTime.Controls.Add(this.dplyStartTime);
            this.pnlStartTime.Controls.Add(this.lblStartTime);
            this.pnlStartTime.Name = "pnlStartTime";
            this.toolTip.SetToolTip(this.pnlStartTime, resources.GetString("pnlStartTime.ToolTip"));
            // 
            // dplyStartTime
            // 
            resources.ApplyResources(this.dplyStartTime, "dplyStartTime");
            this.dplyStartTime.DataSourcePath = "HeatSheet.StartTime";
            this.dplyStartTime.FontSize = 10F;
            this.dplyStartTime.Name = "dplyStartTime";
            this.dplyStartTime.Value = new System.DateTime(((long)(0)));
            // 
            // lblStartTime
            // 
            resources.ApplyResources(this.lblStartTime, "lblStartTime");
            this.lblStartTime.BackColor = System.Drawing.Color.Transparent;
            this.lblStartTime.Name = "lblStartTime";
            this.toolTip.SetToolTip(this.lblStartTime, resources.GetString("lblStartTime.ToolTip"));
            // 
            // pnlEndTime
            // 
            resources.ApplyResources(this.pnlEndTime, "pnlEndTime");
            this.pnlEndTime.BackColor = System.Drawing.Color.Transparent;
            this.pnlEndTime.Controls.Add(this.dplyEndTime);
            this.pnlEndTime.Controls.Add(this.lblEndTime);
            this.pnlEndTime.Name = "pnlEndTime";
            this.toolTip.SetToolTip(this.pnlEndTime, resources.GetString("pnlEndTime.ToolTip"));
            // 
            // dplyEndTime
            // 
            resources.ApplyResources(this.dplyEndTime, "dplyEndTime");
            this.dplyEndTime.DataSourcePath = "HeatSheet.EndTime";
            this.dplyEndTime.FontSize = 10F;
            this.dplyEndTime.Name = "dplyEndTime";
            this.dplyEndTime.Value = new System.DateTime(((long)(0)));
            // 
            // lblEndTime
            // 
            resources.ApplyResources(this.lblEndTime, "lblEndTime");
            this.lblEndTime.BackColor = System.Drawing.Color.Transparent;
            this.lblEndTime.Name = "lblEndTime";
            this.toolTip.SetToolTip(this.lblEndTime, resources.GetString("lblEndTime.ToolTip"));
            // 
            // pnlTimeSpan
            // 
            resources.ApplyResources(this.pnlTimeSpan, "pnlTimeSpan");
            this.pnlTimeSpan.BackColor = System.Drawing.Color.Transparent;
            this.pnlTimeSpan.Controls.Add(this.btnNextSpan);
            this.pnlTimeSpan.Controls.Add(this.btnPrevSpan);
            this.pnlTimeSpan.Controls.Add(this.lblTimeSpan);
            this.pnlTimeSpan.Name = "pnlTimeSpan";
            this.toolTip.SetToolTip(this.pnlTimeSpan, resources.GetString("pnlTimeSpan.ToolTip"));
            // 
            // btnNextSpan
            // 
            resources.ApplyResources(this.btnNextSpan, "btnNextSpan");
            this.btnNextSpan.Name = "btnNextSpan";
            this.toolTip.SetToolTip(this.btnNextSpan, resources.GetString("btnNextSpan.ToolTip"));
            this.btnNextSpan.Click += new System.EventHandler(this.btnNextSpan_Click);
            // 
            // btnPrevSpan
            // 
            resources.ApplyResources(this.btnPrevSpan, "btnPrevSpan");
            this.btnPrevSpan.Direction = Burners.Widgets.ArrowButtonDirection.Left;
            this.btnPrevSpan.Name = "btnPrevSpan";
            this.toolTip.SetToolTip(this.btnPrevSpan, resources.GetString("btnPrevSpan.ToolTip"));
            this.btnPrevSpan.Click += new System.EventHandler(this.btnPrevSpan_Click);
            // 
            // lblTimeSpan
            // 
            resources.ApplyResources(this.lblTimeSpan, "lblTimeSpan");
            this.lblTimeSpan.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeSpan.Name = "lblTimeSpan";
            this.toolTip.SetToolTip(this.lblTimeSpan, resources.GetString("lblTimeSpan.ToolTip"));
            // 
            // dhHeatNumber1
            // 
            this.dhHeatNumber1.DataSourcePath = "HeatStatus.HeatNumber1";
            this.dhHeatNumber1.ValueChanged += new System.EventHandler(this.dhHeatNumber_ValueChanged);
            // 
            // dhHeatNumber2
            // 
            this.dhHeatNumber2.DataSourcePath = "HeatStatus.HeatNumber2";
            this.dhHeatNumber2.ValueChanged += new System.EventHandler(this.dhHeatNumber_ValueChanged);
            // 
            // dhHeatNumber3
            // 
            this.dhHeatNumber3.DataSourcePath = "HeatStatus.HeatNumber3";
            this.dhHeatNumber3.ValueChanged += new System.EventHandler(this.dhHeatNumber_ValueChanged);
            // 
            // dhHeatNumber4
            // 
            this.dhHeatNumber4.DataSourcePath = "HeatStatus.HeatNumber4";
            this.dhHeatNumber4.ValueChanged += new System.EventHandler(this.dhHeatNumber_ValueChanged);
            // 
            // HeatChart
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnClose;
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "HeatChart";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.pnlMain.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeat.ResumeLayout(false);
            this.pnlStartTime.ResumeLayout(false);
            this.pnlEndTime.ResumeLayout(false);
            this.pnlTimeSpan.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Burners.Widgets.CustomButton btnClose;
        private System.Windows.Forms.Panel pnlMain;
        private Burners.Widgets.CustomPanel pnlHeader;
        private System.Windows.Forms.Label lblTimeSpan;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label lblHeat;
        private Burners.Widgets.ArrowButton btnPrevSpan;
        private Burners.Widgets.ArrowButton btnPrevHeat;
        private Burners.Widgets.ArrowButton btnNextSpan;
        private Burners.Widgets.ArrowButton btnNextHeat;
        private Burners.Widgets.Data.DateTimeDisplay dplyStartTime;
        private Burners.Widgets.Data.DateTimeDisplay dplyEndTime;
        private Burners.Widgets.Data.NumericDisplay dplyHeatNumber;
        private Burners.Widgets.Data.DataHolder dhHeatNumber1;
        private Burners.Widgets.Data.DataHolder dhHeatNumber2;
        private Burners.Widgets.Data.DataHolder dhHeatNumber3;
        private Burners.Widgets.Data.DataHolder dhHeatNumber4;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel pnlChart;
        private Burners.Widgets.CustomButton btnHeatNumber;
        private Burners.Widgets.Data.ObjectStringAdapterDisplay strDplyHeatHumner;
        private System.Windows.Forms.Panel pnlHeat;
        private System.Windows.Forms.Panel pnlStartTime;
        private System.Windows.Forms.Panel pnlEndTime;
        private System.Windows.Forms.Panel pnlTimeSpan;
    }
}
