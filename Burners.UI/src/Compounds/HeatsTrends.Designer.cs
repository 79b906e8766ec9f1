namespace Burners.UI.Compounds
{
    partial class HeatsTrends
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeatsTrends));
            this.pnlRoot = new System.Windows.Forms.Panel();
            this.pnlGraph = new System.Windows.Forms.Panel();
            this.graphHeatTrends = new Burners.Widgets.CustomZedGraph.CustomZedGraph();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblQueryRangeDate = new Burners.Widgets.CustomLabel();
            this.btnPencilSet = new Burners.Widgets.CustomButton();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.lblTimeSpan = new Burners.Widgets.CustomLabel();
            this.btnPrevSpan = new Burners.Widgets.ArrowButton();
            this.cmbTimeSpan = new Burners.Widgets.CustomComboBox();
            this.btnNextSpan = new Burners.Widgets.ArrowButton();
            this.pnlViewAs = new System.Windows.Forms.Panel();
            this.lblViewAs = new Burners.Widgets.CustomLabel();
            this.cmbViewAs = new Burners.Widgets.CustomComboBox();
            this.pnlCommands = new System.Windows.Forms.Panel();
            this.btnDetach = new Burners.Widgets.CustomButton();
            this.btnZoomOutAll = new Burners.Widgets.CustomButton();
            this.btnScale = new Burners.Widgets.CustomButton();
            this.pnlRoot.SuspendLayout();
            this.pnlGraph.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.pnlViewAs.SuspendLayout();
            this.pnlCommands.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            this.pnlRoot.Controls.Add(this.pnlGraph);
            this.pnlRoot.Controls.Add(this.pnlTop);
            resources.ApplyResources(this.pnlRoot, "pnlRoot");
            this.pnlRoot.Name = "pnlRoot";
            // 
            // pnlGraph
            // 
            this.pnlGraph.Controls.Add(this.graphHeatTrends);
            resources.ApplyResources(this.pnlGraph, "pnlGraph");
            this.pnlGraph.Name = "pnlGraph";
            // 
            // graphHeatTrends
            // 
            this.graphHeatTrends.AllowUpdateInstancesView = false;
            resources.ApplyResources(this.graphHeatTrends, "graphHeatTrends");
            this.graphHeatTrends.GridlinesColor = System.Drawing.Color.Silver;
            this.graphHeatTrends.IsEnableWheelZoom = true;
            this.graphHeatTrends.IsEnableZoom = true;
            this.graphHeatTrends.Name = "graphHeatTrends";
            this.graphHeatTrends.ShowTitle = false;
            this.graphHeatTrends.VarsManager = null;
            this.graphHeatTrends.XAxisPath = "Timestamp";
            this.graphHeatTrends.XAxisTitle = "";
            this.graphHeatTrends.XAxixLabels = null;
            this.graphHeatTrends.XTickValuesFormat = "f1";
            this.graphHeatTrends.Y2AxisVisible = false;
            this.graphHeatTrends.ZAxisPath = null;
            this.graphHeatTrends.ZoomStackChanged += new System.EventHandler(this.graphHeatTrends_ZoomStackChanged);
            this.graphHeatTrends.DoubleClickEvent += new Burners.Widgets.CustomZedGraph.CustomZedGraph.CustomZedMouseEventHandler(this.graphHeatTrends_DoubleClickEvent);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.White;
            this.pnlTop.Controls.Add(this.lblQueryRangeDate);
            this.pnlTop.Controls.Add(this.btnPencilSet);
            this.pnlTop.Controls.Add(this.pnlTime);
            this.pnlTop.Controls.Add(this.pnlViewAs);
            this.pnlTop.Controls.Add(this.pnlCommands);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            // 
            // lblQueryRangeDate
            // 
            this.lblQueryRangeDate.BackColor2 = System.Drawing.Color.White;
            this.lblQueryRangeDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblQueryRangeDate, "lblQueryRangeDate");
            this.lblQueryRangeDate.ForeColor = System.Drawing.Color.DarkCyan;
            this.lblQueryRangeDate.Name = "lblQueryRangeDate";
            // 
            // btnPencilSet
            // 
            resources.ApplyResources(this.btnPencilSet, "btnPencilSet");
            this.btnPencilSet.Name = "btnPencilSet";
            this.btnPencilSet.VisualStyle = Burners.Widgets.ButtonStyle.Toolbar;
            this.btnPencilSet.Click += new System.EventHandler(this.btnPencilSet_Click);
            // 
            // pnlTime
            // 
            resources.ApplyResources(this.pnlTime, "pnlTime");
            this.pnlTime.Controls.Add(this.lblTimeSpan);
            this.pnlTime.Controls.Add(this.btnPrevSpan);
            this.pnlTime.Controls.Add(this.cmbTimeSpan);
            this.pnlTime.Controls.Add(this.btnNextSpan);
            this.pnlTime.Name = "pnlTime";
            // 
            // lblTimeSpan
            // 
            this.lblTimeSpan.BackColor2 = System.Drawing.Color.White;
            this.lblTimeSpan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblTimeSpan, "lblTimeSpan");
            this.lblTimeSpan.Name = "lblTimeSpan";
            // 
            // btnPrevSpan
            // 
            this.btnPrevSpan.Direction = Burners.Widgets.ArrowButtonDirection.Left;
            resources.ApplyResources(this.btnPrevSpan, "btnPrevSpan");
            this.btnPrevSpan.Name = "btnPrevSpan";
            this.btnPrevSpan.Click += new System.EventHandler(this.btnPrevSpan_Click);
            // 
            // cmbTimeSpan
            // 
            this.cmbTimeSpan.BackColor = System.Drawing.Color.Navy;
            this.cmbTimeSpan.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.cmbTimeSpan, "cmbTimeSpan");
            this.cmbTimeSpan.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTimeSpan.DropDownHeight = 300;
            this.cmbTimeSpan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeSpan.DropDownWidth = 100;
            this.cmbTimeSpan.ForeColor = System.Drawing.Color.White;
            this.cmbTimeSpan.Name = "cmbTimeSpan";
            // 
            // btnNextSpan
            // 
            resources.ApplyResources(this.btnNextSpan, "btnNextSpan");
            this.btnNextSpan.Name = "btnNextSpan";
            this.btnNextSpan.Click += new System.EventHandler(this.btnNextSpan_Click);
            // 
            // pnlViewAs
            // 
            resources.ApplyResources(this.pnlViewAs, "pnlViewAs");
            this.pnlViewAs.Controls.Add(this.lblViewAs);
            this.pnlViewAs.Controls.Add(this.cmbViewAs);
            this.pnlViewAs.Name = "pnlViewAs";
            // 
            // lblViewAs
            // 
            this.lblViewAs.BackColor2 = System.Drawing.Color.White;
            this.lblViewAs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblViewAs, "lblViewAs");
            this.lblViewAs.Name = "lblViewAs";
            // 
            // cmbViewAs
            // 
            this.cmbViewAs.BackColor = System.Drawing.Color.Navy;
            this.cmbViewAs.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.cmbViewAs, "cmbViewAs");
            this.cmbViewAs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbViewAs.DropDownHeight = 100;
            this.cmbViewAs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbViewAs.DropDownWidth = 100;
            this.cmbViewAs.ForeColor = System.Drawing.Color.White;
            this.cmbViewAs.Name = "cmbViewAs";
            // 
            // pnlCommands
            // 
            resources.ApplyResources(this.pnlCommands, "pnlCommands");
            this.pnlCommands.Controls.Add(this.btnDetach);
            this.pnlCommands.Controls.Add(this.btnZoomOutAll);
            this.pnlCommands.Controls.Add(this.btnScale);
            this.pnlCommands.Name = "pnlCommands";
            // 
            // btnDetach
            // 
            this.btnDetach.ButtonType = Burners.Widgets.ButtonType.Detach;
            resources.ApplyResources(this.btnDetach, "btnDetach");
            this.btnDetach.Name = "btnDetach";
            this.btnDetach.VisualStyle = Burners.Widgets.ButtonStyle.Toolbar;
            this.btnDetach.Click += new System.EventHandler(this.btnDetach_Click);
            // 
            // btnZoomOutAll
            // 
            this.btnZoomOutAll.ButtonType = Burners.Widgets.ButtonType.ZoomOut;
            resources.ApplyResources(this.btnZoomOutAll, "btnZoomOutAll");
            this.btnZoomOutAll.Name = "btnZoomOutAll";
            this.btnZoomOutAll.VisualStyle = Burners.Widgets.ButtonStyle.Toolbar;
            this.btnZoomOutAll.Click += new System.EventHandler(this.btnZoomOutAll_Click);
            // 
            // btnScale
            // 
            this.btnScale.ButtonType = Burners.Widgets.ButtonType.Scale;
            resources.ApplyResources(this.btnScale, "btnScale");
            this.btnScale.Name = "btnScale";
            this.btnScale.VisualStyle = Burners.Widgets.ButtonStyle.Toolbar;
            this.btnScale.Click += new System.EventHandler(this.btnScale_Click);
            // 
            // HeatsTrends
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlRoot);
            this.Name = "HeatsTrends";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.HeatsTrends_Load);
            this.pnlRoot.ResumeLayout(false);
            this.pnlGraph.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTime.ResumeLayout(false);
            this.pnlViewAs.ResumeLayout(false);
            this.pnlCommands.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Burners.Widgets.CustomButton btnZoomOutAll;
        private Burners.Widgets.CustomButton btnScale;
        private Burners.Widgets.CustomZedGraph.CustomZedGraph graphHeatTrends;
        private Burners.Widgets.ArrowButton btnNextSpan;
        private Burners.Widgets.ArrowButton btnPrevSpan;
        private Burners.Widgets.CustomComboBox cmbTimeSpan;
        private System.Windows.Forms.Panel pnlRoot;
        private System.Windows.Forms.Panel pnlGraph;
        private System.Windows.Forms.Panel pnlTop;
        private Burners.Widgets.CustomComboBox cmbViewAs;
        private System.Windows.Forms.Panel pnlTime;
        private System.Windows.Forms.Panel pnlViewAs;
        private Burners.Widgets.CustomLabel lblViewAs;
        private System.Windows.Forms.Panel pnlCommands;
        private Burners.Widgets.CustomLabel lblTimeSpan;
        private Burners.Widgets.CustomButton btnDetach;
        private Burners.Widgets.CustomButton btnPencilSet;
        private Burners.Widgets.CustomLabel lblQueryRangeDate;
    }
}
