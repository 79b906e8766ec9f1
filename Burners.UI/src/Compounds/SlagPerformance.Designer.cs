namespace Burners.UI.Compounds
{
    partial class SlagPerformance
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlagPerformance));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnCustom = new Burners.Widgets.CustomButton();
            this.btnYTD = new Burners.Widgets.CustomButton();
            this.btnMTD = new Burners.Widgets.CustomButton();
            this.btnWTD = new Burners.Widgets.CustomButton();
            this.btnToday = new Burners.Widgets.CustomButton();
            this.pnlSlagPerformance = new Burners.Widgets.CustomGroupBox();
            this.pnlSlagPerformanceChart = new System.Windows.Forms.Panel();
            this.graphSlagPerformance = new Burners.Widgets.CustomZedGraph.CustomZedGraph();
            this.pnlSlagPerformanceConditions = new System.Windows.Forms.Panel();
            this.gpbFilterBy = new System.Windows.Forms.GroupBox();
            this.conditionPanel = new Burners.UI.Compounds.Infrastructure.ConditionsPanel();
            this.btnOpenChart = new Burners.Widgets.CustomButton();
            this.gpbXAxis = new System.Windows.Forms.GroupBox();
            this.gpbFilterXAxis = new System.Windows.Forms.GroupBox();
            this.lblMin = new Burners.Widgets.CustomLabel();
            this.ckbFilterXAxis = new Burners.Widgets.CustomCheckBox();
            this.btnMin = new Burners.Widgets.Data.NumericInput();
            this.lblMax = new Burners.Widgets.CustomLabel();
            this.btnMax = new Burners.Widgets.Data.NumericInput();
            this.rdbB3Sample = new Burners.Widgets.CustomRadioButton();
            this.rdbMgOSatDif = new Burners.Widgets.CustomRadioButton();
            this.btnStep = new Burners.Widgets.Data.NumericInput();
            this.lblStep = new Burners.Widgets.CustomLabel();
            this.pnlSlagPerformanceOpts = new System.Windows.Forms.Panel();
            this.btnAddPencil = new Burners.Widgets.CustomButton();
            this.pnlPencils = new System.Windows.Forms.FlowLayoutPanel();
            this.btnZoomOutAll = new Burners.Widgets.CustomButton();
            this.btnScaling = new Burners.Widgets.CustomButton();
            this.gprQueryBy = new System.Windows.Forms.GroupBox();
            this.lblQueryByInfo = new Burners.Widgets.CustomLabel();
            this.pnlSlagPerformance.SuspendLayout();
            this.pnlSlagPerformanceChart.SuspendLayout();
            this.pnlSlagPerformanceConditions.SuspendLayout();
            this.gpbFilterBy.SuspendLayout();
            this.gpbXAxis.SuspendLayout();
            this.gpbFilterXAxis.SuspendLayout();
            this.pnlSlagPerformanceOpts.SuspendLayout();
            this.gprQueryBy.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCustom
            // 
            resources.ApplyResources(this.btnCustom, "btnCustom");
            this.btnCustom.Name = "btnCustom";
            this.btnCustom.Tag = "Custom";
            this.toolTip.SetToolTip(this.btnCustom, resources.GetString("btnCustom.ToolTip"));
            this.btnCustom.VisualStyle = Burners.Widgets.ButtonStyle.Secondary;
            this.btnCustom.Click += new System.EventHandler(this.TimeSpan_Click);
            // 
            // btnYTD
            // 
            resources.ApplyResources(this.btnYTD, "btnYTD");
            this.btnYTD.Name = "btnYTD";
            this.btnYTD.Tag = "YTD";
            this.toolTip.SetToolTip(this.btnYTD, resources.GetString("btnYTD.ToolTip"));
            this.btnYTD.VisualStyle = Burners.Widgets.ButtonStyle.Secondary;
            this.btnYTD.Click += new System.EventHandler(this.TimeSpan_Click);
            // 
            // btnMTD
            // 
            resources.ApplyResources(this.btnMTD, "btnMTD");
            this.btnMTD.Name = "btnMTD";
            this.btnMTD.Tag = "MTD";
            this.toolTip.SetToolTip(this.btnMTD, resources.GetString("btnMTD.ToolTip"));
            this.btnMTD.VisualStyle = Burners.Widgets.ButtonStyle.Secondary;
            this.btnMTD.Click += new System.EventHandler(this.TimeSpan_Click);
            // 
            // btnWTD
            // 
            resources.ApplyResources(this.btnWTD, "btnWTD");
            this.btnWTD.Name = "btnWTD";
            this.btnWTD.Tag = "WTD";
            this.toolTip.SetToolTip(this.btnWTD, resources.GetString("btnWTD.ToolTip"));
            this.btnWTD.VisualStyle = Burners.Widgets.ButtonStyle.Secondary;
            this.btnWTD.Click += new System.EventHandler(this.TimeSpan_Click);
            // 
            // btnToday
            // 
            resources.ApplyResources(this.btnToday, "btnToday");
            this.btnToday.Name = "btnToday";
            this.btnToday.Tag = "Today";
            this.toolTip.SetToolTip(this.btnToday, resources.GetString("btnToday.ToolTip"));
            this.btnToday.VisualStyle = Burners.Widgets.ButtonStyle.Tertiary;
            this.btnToday.Click += new System.EventHandler(this.TimeSpan_Click);
            // 
            // pnlSlagPerformance
            // 
            resources.ApplyResources(this.pnlSlagPerformance, "pnlSlagPerformance");
            this.pnlSlagPerformance.Controls.Add(this.pnlSlagPerformanceChart);
            this.pnlSlagPerformance.Name = "pnlSlagPerformance";
            this.toolTip.SetToolTip(this.pnlSlagPerformance, resources.GetString("pnlSlagPerformance.ToolTip"));
            // 
            // pnlSlagPerformanceChart
            // 
            resources.ApplyResources(this.pnlSlagPerformanceChart, "pnlSlagPerformanceChart");
            this.pnlSlagPerformanceChart.Controls.Add(this.graphSlagPerformance);
            this.pnlSlagPerformanceChart.Controls.Add(this.pnlSlagPerformanceConditions);
            this.pnlSlagPerformanceChart.Controls.Add(this.pnlSlagPerformanceOpts);
            this.pnlSlagPerformanceChart.Name = "pnlSlagPerformanceChart";
            this.toolTip.SetToolTip(this.pnlSlagPerformanceChart, resources.GetString("pnlSlagPerformanceChart.ToolTip"));
            // 
            // graphSlagPerformance
            // 
            resources.ApplyResources(this.graphSlagPerformance, "graphSlagPerformance");
            this.graphSlagPerformance.IsEnableWheelZoom = true;
            this.graphSlagPerformance.IsEnableZoom = true;
            this.graphSlagPerformance.Name = "graphSlagPerformance";
            this.graphSlagPerformance.ShowTitle = true;
            this.toolTip.SetToolTip(this.graphSlagPerformance, resources.GetString("graphSlagPerformance.ToolTip"));
            this.graphSlagPerformance.VarsManager = null;
            this.graphSlagPerformance.XAxisPath = "Timestamp";
            this.graphSlagPerformance.XAxisTitle = "";
            this.graphSlagPerformance.XAxixLabels = null;
            this.graphSlagPerformance.ZAxisPath = null;
            this.graphSlagPerformance.ZoomStackChanged += new System.EventHandler(this.graphSlagPerformance_ZoomStackChanged);
            // 
            // pnlSlagPerformanceConditions
            // 
            resources.ApplyResources(this.pnlSlagPerformanceConditions, "pnlSlagPerformanceConditions");
            this.pnlSlagPerformanceConditions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlSlagPerformanceConditions.Controls.Add(this.gpbFilterBy);
            this.pnlSlagPerformanceConditions.Controls.Add(this.btnOpenChart);
            this.pnlSlagPerformanceConditions.Controls.Add(this.gpbXAxis);
            this.pnlSlagPerformanceConditions.Name = "pnlSlagPerformanceConditions";
            this.toolTip.SetToolTip(this.pnlSlagPerformanceConditions, resources.GetString("pnlSlagPerformanceConditions.ToolTip"));
            // 
            // gpbFilterBy
            // 
            resources.ApplyResources(this.gpbFilterBy, "gpbFilterBy");
            this.gpbFilterBy.Controls.Add(this.conditionPanel);
            this.gpbFilterBy.ForeColor = System.Drawing.Color.DarkGray;
            this.gpbFilterBy.Name = "gpbFilterBy";
            this.gpbFilterBy.TabStop = false;
            this.toolTip.SetToolTip(this.gpbFilterBy, resources.GetString("gpbFilterBy.ToolTip"));
            // 
            // conditionPanel
            // 
            resources.ApplyResources(this.conditionPanel, "conditionPanel");
            this.conditionPanel.CurrentPaths = null;
            this.conditionPanel.IsSigmaFilterVisible = true;
            this.conditionPanel.Name = "conditionPanel";
            this.conditionPanel.ResourceManager = null;
            this.toolTip.SetToolTip(this.conditionPanel, resources.GetString("conditionPanel.ToolTip"));
            this.conditionPanel.VariableSelectedValidate = null;
            this.conditionPanel.VarsManager = null;
            this.conditionPanel.ConditionChanged += new System.EventHandler(this.conditionPanel_ConditionChanged);
            // 
            // btnOpenChart
            // 
            resources.ApplyResources(this.btnOpenChart, "btnOpenChart");
            this.btnOpenChart.ButtonType = Burners.Widgets.ButtonType.OpenChart;
            this.btnOpenChart.Name = "btnOpenChart";
            this.toolTip.SetToolTip(this.btnOpenChart, resources.GetString("btnOpenChart.ToolTip"));
            this.btnOpenChart.VisualStyle = Burners.Widgets.ButtonStyle.Toolbar;
            this.btnOpenChart.Click += new System.EventHandler(this.btnOpenChart_Click);
            // 
            // gpbXAxis
            // 
            resources.ApplyResources(this.gpbXAxis, "gpbXAxis");
            this.gpbXAxis.Controls.Add(this.gpbFilterXAxis);
            this.gpbXAxis.Controls.Add(this.rdbB3Sample);
            this.gpbXAxis.Controls.Add(this.rdbMgOSatDif);
            this.gpbXAxis.Controls.Add(this.btnStep);
            this.gpbXAxis.Controls.Add(this.lblStep);
            this.gpbXAxis.ForeColor = System.Drawing.Color.DarkGray;
            this.gpbXAxis.Name = "gpbXAxis";
            this.gpbXAxis.TabStop = false;
            this.toolTip.SetToolTip(this.gpbXAxis, resources.GetString("gpbXAxis.ToolTip"));
            // 
            // gpbFilterXAxis
            // 
            resources.ApplyResources(this.gpbFilterXAxis, "gpbFilterXAxis");
            this.gpbFilterXAxis.Controls.Add(this.lblMin);
            this.gpbFilterXAxis.Controls.Add(this.ckbFilterXAxis);
            this.gpbFilterXAxis.Controls.Add(this.btnMin);
            this.gpbFilterXAxis.Controls.Add(this.lblMax);
            this.gpbFilterXAxis.Controls.Add(this.btnMax);
            this.gpbFilterXAxis.Name = "gpbFilterXAxis";
            this.gpbFilterXAxis.TabStop = false;
            this.toolTip.SetToolTip(this.gpbFilterXAxis, resources.GetString("gpbFilterXAxis.ToolTip"));
            // 
            // lblMin
            // 
            resources.ApplyResources(this.lblMin, "lblMin");
            this.lblMin.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMin.Name = "lblMin";
            this.toolTip.SetToolTip(this.lblMin, resources.GetString("lblMin.ToolTip"));
            // 
            // ckbFilterXAxis
            // 
            resources.ApplyResources(this.ckbFilterXAxis, "ckbFilterXAxis");
            this.ckbFilterXAxis.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbFilterXAxis.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbFilterXAxis.ForeColor = System.Drawing.Color.Black;
            this.ckbFilterXAxis.Name = "ckbFilterXAxis";
            this.toolTip.SetToolTip(this.ckbFilterXAxis, resources.GetString("ckbFilterXAxis.ToolTip"));
            this.ckbFilterXAxis.UseVisualStyleBackColor = true;
            this.ckbFilterXAxis.Click += new System.EventHandler(this.ckbFilterXAxis_Click);
            // 
            // btnMin
            // 
            resources.ApplyResources(this.btnMin, "btnMin");
            this.btnMin.Format = "0";
            this.btnMin.MaxValue = "10000";
            this.btnMin.Name = "btnMin";
            this.btnMin.ValueChangedUI += new System.EventHandler(this.XAxisFilter_ValueChangedUI);
            // 
            // lblMax
            // 
            resources.ApplyResources(this.lblMax, "lblMax");
            this.lblMax.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblMax.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMax.Name = "lblMax";
            this.toolTip.SetToolTip(this.lblMax, resources.GetString("lblMax.ToolTip"));
            // 
            // btnMax
            // 
            resources.ApplyResources(this.btnMax, "btnMax");
            this.btnMax.Format = "0";
            this.btnMax.MaxValue = "10000";
            this.btnMax.Name = "btnMax";
            this.btnMax.ValueChangedUI += new System.EventHandler(this.XAxisFilter_ValueChangedUI);
            // 
            // rdbB3Sample
            // 
            resources.ApplyResources(this.rdbB3Sample, "rdbB3Sample");
            this.rdbB3Sample.BackColor = System.Drawing.Color.Transparent;
            this.rdbB3Sample.ForeColor = System.Drawing.Color.Black;
            this.rdbB3Sample.Name = "rdbB3Sample";
            this.rdbB3Sample.Tag = "SlagSample.B3Sample";
            this.toolTip.SetToolTip(this.rdbB3Sample, resources.GetString("rdbB3Sample.ToolTip"));
            this.rdbB3Sample.UseVisualStyleBackColor = true;
            this.rdbB3Sample.CheckedChanged += new System.EventHandler(this.XAxis_CheckedChanged);
            // 
            // rdbMgOSatDif
            // 
            resources.ApplyResources(this.rdbMgOSatDif, "rdbMgOSatDif");
            this.rdbMgOSatDif.BackColor = System.Drawing.Color.Transparent;
            this.rdbMgOSatDif.Checked = true;
            this.rdbMgOSatDif.ForeColor = System.Drawing.Color.Black;
            this.rdbMgOSatDif.Name = "rdbMgOSatDif";
            this.rdbMgOSatDif.TabStop = true;
            this.rdbMgOSatDif.Tag = "SlagSample.MgOSatDiff";
            this.toolTip.SetToolTip(this.rdbMgOSatDif, resources.GetString("rdbMgOSatDif.ToolTip"));
            this.rdbMgOSatDif.UseVisualStyleBackColor = true;
            this.rdbMgOSatDif.CheckedChanged += new System.EventHandler(this.XAxis_CheckedChanged);
            // 
            // btnStep
            // 
            resources.ApplyResources(this.btnStep, "btnStep");
            this.btnStep.Format = "0";
            this.btnStep.MaxValue = "100000";
            this.btnStep.Name = "btnStep";
            this.btnStep.ValueChangedUI += new System.EventHandler(this.XAxisFilter_ValueChangedUI);
            // 
            // lblStep
            // 
            resources.ApplyResources(this.lblStep, "lblStep");
            this.lblStep.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblStep.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblStep.Name = "lblStep";
            this.toolTip.SetToolTip(this.lblStep, resources.GetString("lblStep.ToolTip"));
            // 
            // pnlSlagPerformanceOpts
            // 
            resources.ApplyResources(this.pnlSlagPerformanceOpts, "pnlSlagPerformanceOpts");
            this.pnlSlagPerformanceOpts.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlSlagPerformanceOpts.Controls.Add(this.btnAddPencil);
            this.pnlSlagPerformanceOpts.Controls.Add(this.pnlPencils);
            this.pnlSlagPerformanceOpts.Controls.Add(this.btnZoomOutAll);
            this.pnlSlagPerformanceOpts.Controls.Add(this.btnScaling);
            this.pnlSlagPerformanceOpts.Controls.Add(this.gprQueryBy);
            this.pnlSlagPerformanceOpts.Name = "pnlSlagPerformanceOpts";
            this.toolTip.SetToolTip(this.pnlSlagPerformanceOpts, resources.GetString("pnlSlagPerformanceOpts.ToolTip"));
            // 
            // btnAddPencil
            // 
            resources.ApplyResources(this.btnAddPencil, "btnAddPencil");
            this.btnAddPencil.Name = "btnAddPencil";
            this.toolTip.SetToolTip(this.btnAddPencil, resources.GetString("btnAddPencil.ToolTip"));
            this.btnAddPencil.VisualStyle = Burners.Widgets.ButtonStyle.Toolbar;
            this.btnAddPencil.Click += new System.EventHandler(this.btnAddPencil_Click);
            // 
            // pnlPencils
            // 
            resources.ApplyResources(this.pnlPencils, "pnlPencils");
            this.pnlPencils.BackColor = System.Drawing.Color.Transparent;
            this.pnlPencils.ForeColor = System.Drawing.Color.Black;
            this.pnlPencils.Name = "pnlPencils";
            this.toolTip.SetToolTip(this.pnlPencils, resources.GetString("pnlPencils.ToolTip"));
            // 
            // btnZoomOutAll
            // 
            resources.ApplyResources(this.btnZoomOutAll, "btnZoomOutAll");
            this.btnZoomOutAll.ButtonType = Burners.Widgets.ButtonType.ZoomOutAll;
            this.btnZoomOutAll.Name = "btnZoomOutAll";
            this.toolTip.SetToolTip(this.btnZoomOutAll, resources.GetString("btnZoomOutAll.ToolTip"));
            this.btnZoomOutAll.VisualStyle = Burners.Widgets.ButtonStyle.Toolbar;
            this.btnZoomOutAll.Click += new System.EventHandler(this.btnZoomOutAll_Click);
            // 
            // btnScaling
            // 
            resources.ApplyResources(this.btnScaling, "btnScaling");
            this.btnScaling.ButtonType = Burners.Widgets.ButtonType.Scaling;
            this.btnScaling.Name = "btnScaling";
            this.toolTip.SetToolTip(this.btnScaling, resources.GetString("btnScaling.ToolTip"));
            this.btnScaling.VisualStyle = Burners.Widgets.ButtonStyle.Toolbar;
            this.btnScaling.Click += new System.EventHandler(this.btnScaling_Click);
            // 
            // gprQueryBy
            // 
            resources.ApplyResources(this.gprQueryBy, "gprQueryBy");
            this.gprQueryBy.Controls.Add(this.btnCustom);
            this.gprQueryBy.Controls.Add(this.btnYTD);
            this.gprQueryBy.Controls.Add(this.btnMTD);
            this.gprQueryBy.Controls.Add(this.btnWTD);
            this.gprQueryBy.Controls.Add(this.btnToday);
            this.gprQueryBy.Controls.Add(this.lblQueryByInfo);
            this.gprQueryBy.ForeColor = System.Drawing.Color.DarkGray;
            this.gprQueryBy.Name = "gprQueryBy";
            this.gprQueryBy.TabStop = false;
            this.toolTip.SetToolTip(this.gprQueryBy, resources.GetString("gprQueryBy.ToolTip"));
            // 
            // lblQueryByInfo
            // 
            resources.ApplyResources(this.lblQueryByInfo, "lblQueryByInfo");
            this.lblQueryByInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblQueryByInfo.ForeColor = System.Drawing.Color.DarkCyan;
            this.lblQueryByInfo.Name = "lblQueryByInfo";
            this.toolTip.SetToolTip(this.lblQueryByInfo, resources.GetString("lblQueryByInfo.ToolTip"));
            // 
            // SlagPerformance
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlSlagPerformance);
            this.Name = "SlagPerformance";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.pnlSlagPerformance.ResumeLayout(false);
            this.pnlSlagPerformanceChart.ResumeLayout(false);
            this.pnlSlagPerformanceConditions.ResumeLayout(false);
            this.gpbFilterBy.ResumeLayout(false);
            this.gpbXAxis.ResumeLayout(false);
            this.gpbXAxis.PerformLayout();
            this.gpbFilterXAxis.ResumeLayout(false);
            this.gpbFilterXAxis.PerformLayout();
            this.pnlSlagPerformanceOpts.ResumeLayout(false);
            this.gprQueryBy.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Burners.Widgets.CustomGroupBox pnlSlagPerformance;
        private System.Windows.Forms.Panel pnlSlagPerformanceChart;
        private Burners.Widgets.CustomZedGraph.CustomZedGraph graphSlagPerformance;
        private System.Windows.Forms.Panel pnlSlagPerformanceConditions;
        private System.Windows.Forms.Panel pnlSlagPerformanceOpts;
        private System.Windows.Forms.GroupBox gpbXAxis;
        private Burners.Widgets.Data.NumericInput btnStep;
        private Burners.Widgets.CustomLabel lblMin;
        private Burners.Widgets.Data.NumericInput btnMin;
        private Burners.Widgets.CustomLabel lblStep;
        private Burners.Widgets.CustomLabel lblMax;
        private Burners.Widgets.Data.NumericInput btnMax;
        private System.Windows.Forms.GroupBox gprQueryBy;
        private Burners.Widgets.CustomButton btnCustom;
        private Burners.Widgets.CustomButton btnYTD;
        private Burners.Widgets.CustomButton btnMTD;
        private Burners.Widgets.CustomButton btnWTD;
        private Burners.Widgets.CustomButton btnToday;
        private Burners.Widgets.CustomButton btnScaling;
        private Burners.Widgets.CustomLabel lblQueryByInfo;
        private Burners.Widgets.CustomRadioButton rdbB3Sample;
        private Burners.Widgets.CustomRadioButton rdbMgOSatDif;
        private Burners.Widgets.CustomCheckBox ckbFilterXAxis;
        private System.Windows.Forms.GroupBox gpbFilterXAxis;
        private System.Windows.Forms.ToolTip toolTip;
        private Burners.Widgets.CustomButton btnZoomOutAll;
        private System.Windows.Forms.FlowLayoutPanel pnlPencils;
        private Burners.Widgets.CustomButton btnAddPencil;
        private Burners.Widgets.CustomButton btnOpenChart;
        private System.Windows.Forms.GroupBox gpbFilterBy;
        private Burners.UI.Compounds.Infrastructure.ConditionsPanel conditionPanel;
    }
}
