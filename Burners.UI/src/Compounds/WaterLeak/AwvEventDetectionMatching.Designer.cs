using Burners.Widgets;
using Burners.Widgets.Data;

namespace Burners.UI.Compounds.WaterLeak
{
    partial class AwvEventDetectionMatching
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AwvEventDetectionMatching));
            this.pnlRoot = new Burners.Widgets.CustomGroupBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.graph = new Burners.Widgets.CustomZedGraph.CustomZedGraph();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlPencils = new System.Windows.Forms.Panel();
            this.btnExport = new Burners.Widgets.CustomButton();
            this.btnAddPencil = new Burners.Widgets.CustomButton();
            this.pnlPencilItems = new System.Windows.Forms.FlowLayoutPanel();
            this.btnZoomOutAll = new Burners.Widgets.CustomButton();
            this.btnScaling = new Burners.Widgets.CustomButton();
            this.dateRangePanel = new DateRangePanel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.gpbFilterBy = new System.Windows.Forms.GroupBox();
            this.conditionPanel = new Burners.UI.Compounds.Infrastructure.ConditionsPanel();
            this.pnlNumOfHeats = new System.Windows.Forms.Panel();
            this.lblNumOfHeats = new Burners.Widgets.CustomLabel();
            this.btnNumOfHeats = new Burners.Widgets.Data.NumericInput();
            this.gpbCounters = new System.Windows.Forms.GroupBox();
            this.btnExportCounters = new Burners.Widgets.CustomButton();
            this.dplyEventsMonth = new Burners.Widgets.Data.NumericDisplay();
            this.lblMonth = new Burners.Widgets.CustomLabel();
            this.dplyEventsWeek = new Burners.Widgets.Data.NumericDisplay();
            this.lblWeek = new Burners.Widgets.CustomLabel();
            this.dplyEventsDay = new Burners.Widgets.Data.NumericDisplay();
            this.lblDay = new Burners.Widgets.CustomLabel();
            this.bevelControl1 = new Burners.Widgets.BevelControl();
            this.gpbXAxis = new System.Windows.Forms.GroupBox();
            this.rdbTimestamp = new Burners.Widgets.CustomRadioButton();
            this.rdbHeats = new Burners.Widgets.CustomRadioButton();
            this.lblQueryByInfo = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dhHeatSeq = new Burners.Widgets.Data.DataHolder(this.components);
            this.pnlRoot.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlPencils.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.gpbFilterBy.SuspendLayout();
            this.pnlNumOfHeats.SuspendLayout();
            this.gpbCounters.SuspendLayout();
            this.gpbXAxis.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            resources.ApplyResources(this.pnlRoot, "pnlRoot");
            this.pnlRoot.Controls.Add(this.pnlMain);
            this.pnlRoot.Controls.Add(this.pnlTop);
            this.pnlRoot.Controls.Add(this.pnlBottom);
            this.pnlRoot.Name = "pnlRoot";
            this.toolTip.SetToolTip(this.pnlRoot, resources.GetString("pnlRoot.ToolTip"));
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.graph);
            this.pnlMain.Name = "pnlMain";
            this.toolTip.SetToolTip(this.pnlMain, resources.GetString("pnlMain.ToolTip"));
            // 
            // graph
            // 
            resources.ApplyResources(this.graph, "graph");
            this.graph.IsEnableWheelZoom = true;
            this.graph.IsEnableZoom = true;
            this.graph.Name = "graph";
            this.graph.ShowTitle = true;
            this.toolTip.SetToolTip(this.graph, resources.GetString("graph.ToolTip"));
            this.graph.VarsManager = null;
            this.graph.XAxisPath = "LocalTimestamp";
            this.graph.XAxisScaleAuto = false;
            this.graph.XAxisScaleMax = 100D;
            this.graph.XAxisTitle = "X Axis";
            this.graph.XAxixLabels = null;
            this.graph.XTickValuesFormat = "f1";
            this.graph.ZAxisPath = null;
            this.graph.ZoomStackChanged += new System.EventHandler(this.graph_ZoomStackChanged);
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Controls.Add(this.pnlPencils);
            this.pnlTop.Controls.Add(this.dateRangePanel);
            this.pnlTop.Name = "pnlTop";
            this.toolTip.SetToolTip(this.pnlTop, resources.GetString("pnlTop.ToolTip"));
            // 
            // pnlPencils
            // 
            resources.ApplyResources(this.pnlPencils, "pnlPencils");
            this.pnlPencils.Controls.Add(this.btnExport);
            this.pnlPencils.Controls.Add(this.btnAddPencil);
            this.pnlPencils.Controls.Add(this.pnlPencilItems);
            this.pnlPencils.Controls.Add(this.btnZoomOutAll);
            this.pnlPencils.Controls.Add(this.btnScaling);
            this.pnlPencils.Name = "pnlPencils";
            this.toolTip.SetToolTip(this.pnlPencils, resources.GetString("pnlPencils.ToolTip"));
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.ButtonType = Burners.Widgets.ButtonType.Export;
            this.btnExport.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExport.Name = "btnExport";
            this.btnExport.Tag = "";
            this.toolTip.SetToolTip(this.btnExport, resources.GetString("btnExport.ToolTip"));
            this.btnExport.VisualStyle = Burners.Widgets.ButtonStyle.Flat;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnAddPencil
            // 
            resources.ApplyResources(this.btnAddPencil, "btnAddPencil");
            this.btnAddPencil.Name = "btnAddPencil";
            this.toolTip.SetToolTip(this.btnAddPencil, resources.GetString("btnAddPencil.ToolTip"));
            this.btnAddPencil.VisualStyle = Burners.Widgets.ButtonStyle.Flat;
            this.btnAddPencil.Click += new System.EventHandler(this.btnAddPencil_Click);
            // 
            // pnlPencilItems
            // 
            resources.ApplyResources(this.pnlPencilItems, "pnlPencilItems");
            this.pnlPencilItems.BackColor = System.Drawing.Color.Transparent;
            this.pnlPencilItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPencilItems.ForeColor = System.Drawing.Color.Black;
            this.pnlPencilItems.Name = "pnlPencilItems";
            this.toolTip.SetToolTip(this.pnlPencilItems, resources.GetString("pnlPencilItems.ToolTip"));
            // 
            // btnZoomOutAll
            // 
            resources.ApplyResources(this.btnZoomOutAll, "btnZoomOutAll");
            this.btnZoomOutAll.ButtonType = Burners.Widgets.ButtonType.ZoomOut;
            this.btnZoomOutAll.Name = "btnZoomOutAll";
            this.toolTip.SetToolTip(this.btnZoomOutAll, resources.GetString("btnZoomOutAll.ToolTip"));
            this.btnZoomOutAll.VisualStyle = Burners.Widgets.ButtonStyle.Flat;
            this.btnZoomOutAll.Click += new System.EventHandler(this.btnZoomOutAll_Click);
            // 
            // btnScaling
            // 
            resources.ApplyResources(this.btnScaling, "btnScaling");
            this.btnScaling.ButtonType = Burners.Widgets.ButtonType.Scaling;
            this.btnScaling.Name = "btnScaling";
            this.toolTip.SetToolTip(this.btnScaling, resources.GetString("btnScaling.ToolTip"));
            this.btnScaling.VisualStyle = Burners.Widgets.ButtonStyle.Flat;
            this.btnScaling.Click += new System.EventHandler(this.btnScaling_Click);
            // 
            // dateRangePanel
            // 
            resources.ApplyResources(this.dateRangePanel, "dateRangePanel");
            this.dateRangePanel.From = new System.DateTime(2016, 9, 22, 0, 0, 0, 0);
            this.dateRangePanel.Name = "dateRangePanel";
            this.dateRangePanel.To = new System.DateTime(2016, 9, 22, 12, 3, 35, 589);
            this.toolTip.SetToolTip(this.dateRangePanel, resources.GetString("dateRangePanel.ToolTip"));
            // 
            // pnlBottom
            // 
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Controls.Add(this.gpbFilterBy);
            this.pnlBottom.Controls.Add(this.gpbCounters);
            this.pnlBottom.Controls.Add(this.bevelControl1);
            this.pnlBottom.Controls.Add(this.gpbXAxis);
            this.pnlBottom.Controls.Add(this.lblQueryByInfo);
            this.pnlBottom.Name = "pnlBottom";
            this.toolTip.SetToolTip(this.pnlBottom, resources.GetString("pnlBottom.ToolTip"));
            // 
            // gpbFilterBy
            // 
            resources.ApplyResources(this.gpbFilterBy, "gpbFilterBy");
            this.gpbFilterBy.BackColor = System.Drawing.Color.Gainsboro;
            this.gpbFilterBy.Controls.Add(this.conditionPanel);
            this.gpbFilterBy.Controls.Add(this.pnlNumOfHeats);
            this.gpbFilterBy.ForeColor = System.Drawing.Color.Gray;
            this.gpbFilterBy.Name = "gpbFilterBy";
            this.gpbFilterBy.TabStop = false;
            this.toolTip.SetToolTip(this.gpbFilterBy, resources.GetString("gpbFilterBy.ToolTip"));
            // 
            // conditionPanel
            // 
            resources.ApplyResources(this.conditionPanel, "conditionPanel");
            this.conditionPanel.CurrentPaths = null;
            this.conditionPanel.IsSigmaFilterVisible = false;
            this.conditionPanel.Name = "conditionPanel";
            this.conditionPanel.ResourceManager = null;
            this.toolTip.SetToolTip(this.conditionPanel, resources.GetString("conditionPanel.ToolTip"));
            this.conditionPanel.VariableSelectedValidate = null;
            this.conditionPanel.VarsManager = null;
            this.conditionPanel.ConditionChanged += new System.EventHandler(this.conditionPanel_ConditionChanged);
            // 
            // pnlNumOfHeats
            // 
            resources.ApplyResources(this.pnlNumOfHeats, "pnlNumOfHeats");
            this.pnlNumOfHeats.Controls.Add(this.lblNumOfHeats);
            this.pnlNumOfHeats.Controls.Add(this.btnNumOfHeats);
            this.pnlNumOfHeats.Name = "pnlNumOfHeats";
            this.toolTip.SetToolTip(this.pnlNumOfHeats, resources.GetString("pnlNumOfHeats.ToolTip"));
            // 
            // lblNumOfHeats
            // 
            resources.ApplyResources(this.lblNumOfHeats, "lblNumOfHeats");
            this.lblNumOfHeats.BackColor2 = System.Drawing.Color.White;
            this.lblNumOfHeats.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblNumOfHeats.Name = "lblNumOfHeats";
            this.toolTip.SetToolTip(this.lblNumOfHeats, resources.GetString("lblNumOfHeats.ToolTip"));
            // 
            // btnNumOfHeats
            // 
            resources.ApplyResources(this.btnNumOfHeats, "btnNumOfHeats");
            this.btnNumOfHeats.Format = "0";
            this.btnNumOfHeats.MaxValue = "10000";
            this.btnNumOfHeats.Name = "btnNumOfHeats";
            // 
            // gpbCounters
            // 
            resources.ApplyResources(this.gpbCounters, "gpbCounters");
            this.gpbCounters.BackColor = System.Drawing.Color.Gainsboro;
            this.gpbCounters.Controls.Add(this.btnExportCounters);
            this.gpbCounters.Controls.Add(this.dplyEventsMonth);
            this.gpbCounters.Controls.Add(this.lblMonth);
            this.gpbCounters.Controls.Add(this.dplyEventsWeek);
            this.gpbCounters.Controls.Add(this.lblWeek);
            this.gpbCounters.Controls.Add(this.dplyEventsDay);
            this.gpbCounters.Controls.Add(this.lblDay);
            this.gpbCounters.ForeColor = System.Drawing.Color.Gray;
            this.gpbCounters.Name = "gpbCounters";
            this.gpbCounters.TabStop = false;
            this.toolTip.SetToolTip(this.gpbCounters, resources.GetString("gpbCounters.ToolTip"));
            // 
            // btnExportCounters
            // 
            resources.ApplyResources(this.btnExportCounters, "btnExportCounters");
            this.btnExportCounters.ButtonType = Burners.Widgets.ButtonType.Export;
            this.btnExportCounters.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExportCounters.Name = "btnExportCounters";
            this.btnExportCounters.Tag = "";
            this.toolTip.SetToolTip(this.btnExportCounters, resources.GetString("btnExportCounters.ToolTip"));
            this.btnExportCounters.VisualStyle = Burners.Widgets.ButtonStyle.Flat;
            this.btnExportCounters.Click += new System.EventHandler(this.btnExportCounters_Click);
            // 
            // dplyEventsMonth
            // 
            resources.ApplyResources(this.dplyEventsMonth, "dplyEventsMonth");
            this.dplyEventsMonth.FontSize = 10F;
            this.dplyEventsMonth.Format = "0";
            this.dplyEventsMonth.Name = "dplyEventsMonth";
            this.dplyEventsMonth.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblMonth
            // 
            resources.ApplyResources(this.lblMonth, "lblMonth");
            this.lblMonth.Name = "lblMonth";
            this.toolTip.SetToolTip(this.lblMonth, resources.GetString("lblMonth.ToolTip"));
            // 
            // dplyEventsWeek
            // 
            resources.ApplyResources(this.dplyEventsWeek, "dplyEventsWeek");
            this.dplyEventsWeek.FontSize = 10F;
            this.dplyEventsWeek.Format = "0";
            this.dplyEventsWeek.Name = "dplyEventsWeek";
            this.dplyEventsWeek.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblWeek
            // 
            resources.ApplyResources(this.lblWeek, "lblWeek");
            this.lblWeek.Name = "lblWeek";
            this.toolTip.SetToolTip(this.lblWeek, resources.GetString("lblWeek.ToolTip"));
            // 
            // dplyEventsDay
            // 
            resources.ApplyResources(this.dplyEventsDay, "dplyEventsDay");
            this.dplyEventsDay.FontSize = 10F;
            this.dplyEventsDay.Format = "0";
            this.dplyEventsDay.Name = "dplyEventsDay";
            this.dplyEventsDay.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblDay
            // 
            resources.ApplyResources(this.lblDay, "lblDay");
            this.lblDay.Name = "lblDay";
            this.toolTip.SetToolTip(this.lblDay, resources.GetString("lblDay.ToolTip"));
            // 
            // bevelControl1
            // 
            resources.ApplyResources(this.bevelControl1, "bevelControl1");
            this.bevelControl1.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl1.Name = "bevelControl1";
            this.toolTip.SetToolTip(this.bevelControl1, resources.GetString("bevelControl1.ToolTip"));
            // 
            // gpbXAxis
            // 
            resources.ApplyResources(this.gpbXAxis, "gpbXAxis");
            this.gpbXAxis.BackColor = System.Drawing.Color.Gainsboro;
            this.gpbXAxis.Controls.Add(this.rdbTimestamp);
            this.gpbXAxis.Controls.Add(this.rdbHeats);
            this.gpbXAxis.ForeColor = System.Drawing.Color.Gray;
            this.gpbXAxis.Name = "gpbXAxis";
            this.gpbXAxis.TabStop = false;
            this.toolTip.SetToolTip(this.gpbXAxis, resources.GetString("gpbXAxis.ToolTip"));
            // 
            // rdbTimestamp
            // 
            resources.ApplyResources(this.rdbTimestamp, "rdbTimestamp");
            this.rdbTimestamp.BackColor = System.Drawing.Color.Transparent;
            this.rdbTimestamp.Checked = true;
            this.rdbTimestamp.ForeColor = System.Drawing.Color.Black;
            this.rdbTimestamp.Name = "rdbTimestamp";
            this.rdbTimestamp.TabStop = true;
            this.rdbTimestamp.Tag = "StartTime";
            this.toolTip.SetToolTip(this.rdbTimestamp, resources.GetString("rdbTimestamp.ToolTip"));
            this.rdbTimestamp.UseVisualStyleBackColor = true;
            this.rdbTimestamp.CheckedChanged += new System.EventHandler(this.XAxis_CheckedChanged);
            // 
            // rdbHeats
            // 
            resources.ApplyResources(this.rdbHeats, "rdbHeats");
            this.rdbHeats.BackColor = System.Drawing.Color.Transparent;
            this.rdbHeats.ForeColor = System.Drawing.Color.Black;
            this.rdbHeats.Name = "rdbHeats";
            this.rdbHeats.Tag = "HeatNumber";
            this.toolTip.SetToolTip(this.rdbHeats, resources.GetString("rdbHeats.ToolTip"));
            this.rdbHeats.UseVisualStyleBackColor = true;
            this.rdbHeats.CheckedChanged += new System.EventHandler(this.XAxis_CheckedChanged);
            // 
            // lblQueryByInfo
            // 
            resources.ApplyResources(this.lblQueryByInfo, "lblQueryByInfo");
            this.lblQueryByInfo.BackColor = System.Drawing.Color.Silver;
            this.lblQueryByInfo.ForeColor = System.Drawing.Color.Black;
            this.lblQueryByInfo.Name = "lblQueryByInfo";
            this.toolTip.SetToolTip(this.lblQueryByInfo, resources.GetString("lblQueryByInfo.ToolTip"));
            // 
            // dhHeatSeq
            // 
            this.dhHeatSeq.DataSourcePath = "HeatStatus.HeatSeqNo";
            this.dhHeatSeq.ValueChanged += new System.EventHandler(this.dhHeatSeq_ValueChanged);
            // 
            // AwvEventDetectionMatching
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlRoot);
            this.Name = "AwvEventDetectionMatching";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.pnlRoot.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlPencils.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.gpbFilterBy.ResumeLayout(false);
            this.pnlNumOfHeats.ResumeLayout(false);
            this.gpbCounters.ResumeLayout(false);
            this.gpbXAxis.ResumeLayout(false);
            this.gpbXAxis.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Burners.Widgets.CustomGroupBox pnlRoot;
        private System.Windows.Forms.Panel pnlMain;
        private Burners.Widgets.CustomZedGraph.CustomZedGraph graph;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlPencils;
        private Burners.Widgets.CustomButton btnAddPencil;
        private System.Windows.Forms.FlowLayoutPanel pnlPencilItems;
        private Burners.Widgets.CustomButton btnZoomOutAll;
        private Burners.Widgets.CustomButton btnScaling;
        private DateRangePanel dateRangePanel;
        private System.Windows.Forms.Panel pnlBottom;
        private Burners.Widgets.BevelControl bevelControl1;
        private System.Windows.Forms.GroupBox gpbFilterBy;
        private Burners.UI.Compounds.Infrastructure.ConditionsPanel conditionPanel;
        private System.Windows.Forms.Panel pnlNumOfHeats;
        private Burners.Widgets.CustomLabel lblNumOfHeats;
        private Burners.Widgets.Data.NumericInput btnNumOfHeats;
        private System.Windows.Forms.GroupBox gpbXAxis;
        private Burners.Widgets.CustomRadioButton rdbTimestamp;
        private Burners.Widgets.CustomRadioButton rdbHeats;
        private System.Windows.Forms.Label lblQueryByInfo;
        private System.Windows.Forms.GroupBox gpbCounters;
        private Burners.Widgets.Data.NumericDisplay dplyEventsDay;
        private Burners.Widgets.CustomLabel lblDay;
        private Burners.Widgets.Data.NumericDisplay dplyEventsWeek;
        private Burners.Widgets.CustomLabel lblWeek;
        private Burners.Widgets.Data.NumericDisplay dplyEventsMonth;
        private Burners.Widgets.CustomLabel lblMonth;
        private Burners.Widgets.CustomButton btnExportCounters;
        private Burners.Widgets.CustomButton btnExport;
        private System.Windows.Forms.ToolTip toolTip;
        private Burners.Widgets.Data.DataHolder dhHeatSeq;
    }
}
