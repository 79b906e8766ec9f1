namespace Burners.UI.Compounds.Infrastructure
{
    partial class ChartSettings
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartSettings));
            this.gbpOptions = new System.Windows.Forms.GroupBox();
            this.btnOptions = new Burners.Widgets.CustomButton();
            this.bevelControl2 = new Burners.Widgets.BevelControl();
            this.btnFilter = new System.Windows.Forms.Button();
            this.ckbFiltering = new Burners.Widgets.CustomCheckBox();
            this.btnExport = new Burners.Widgets.CustomButton();
            this.btnZoomOutAll = new Burners.Widgets.CustomButton();
            this.btnScale = new Burners.Widgets.CustomButton();
            this.gbpChartType = new System.Windows.Forms.GroupBox();
            this.btnChartType = new Burners.Widgets.CustomButton();
            this.btnXPath = new Burners.Widgets.CustomButton();
            this.pnlZAxis = new System.Windows.Forms.Panel();
            this.btnZPath = new Burners.Widgets.CustomButton();
            this.lblZAxis = new System.Windows.Forms.Label();
            this.lblXAxis = new System.Windows.Forms.Label();
            this.cmbChartType = new Burners.Widgets.CustomComboBox();
            this.gbpPencils = new System.Windows.Forms.GroupBox();
            this.pnlPencils = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSavePencilSet = new System.Windows.Forms.Button();
            this.btnLoadPencilSet = new System.Windows.Forms.Button();
            this.btnClearPencils = new System.Windows.Forms.Button();
            this.btnAddPencil = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gbpOptions.SuspendLayout();
            this.gbpChartType.SuspendLayout();
            this.pnlZAxis.SuspendLayout();
            this.gbpPencils.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbpOptions
            // 
            resources.ApplyResources(this.gbpOptions, "gbpOptions");
            this.gbpOptions.Controls.Add(this.btnOptions);
            this.gbpOptions.Controls.Add(this.bevelControl2);
            this.gbpOptions.Controls.Add(this.btnFilter);
            this.gbpOptions.Controls.Add(this.ckbFiltering);
            this.gbpOptions.Controls.Add(this.btnExport);
            this.gbpOptions.Controls.Add(this.btnZoomOutAll);
            this.gbpOptions.Controls.Add(this.btnScale);
            this.gbpOptions.ForeColor = System.Drawing.Color.DimGray;
            this.gbpOptions.Name = "gbpOptions";
            this.gbpOptions.TabStop = false;
            this.toolTip.SetToolTip(this.gbpOptions, resources.GetString("gbpOptions.ToolTip"));
            // 
            // btnOptions
            // 
            resources.ApplyResources(this.btnOptions, "btnOptions");
            this.btnOptions.Name = "btnOptions";
            this.toolTip.SetToolTip(this.btnOptions, resources.GetString("btnOptions.ToolTip"));
            this.btnOptions.VisualStyle = Burners.Widgets.ButtonStyle.Flat;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // bevelControl2
            // 
            resources.ApplyResources(this.bevelControl2, "bevelControl2");
            this.bevelControl2.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl2.Name = "bevelControl2";
            this.toolTip.SetToolTip(this.bevelControl2, resources.GetString("bevelControl2.ToolTip"));
            // 
            // btnFilter
            // 
            resources.ApplyResources(this.btnFilter, "btnFilter");
            this.btnFilter.ForeColor = System.Drawing.Color.Black;
            this.btnFilter.Name = "btnFilter";
            this.toolTip.SetToolTip(this.btnFilter, resources.GetString("btnFilter.ToolTip"));
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // ckbFiltering
            // 
            resources.ApplyResources(this.ckbFiltering, "ckbFiltering");
            this.ckbFiltering.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbFiltering.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbFiltering.ForeColor = System.Drawing.Color.Black;
            this.ckbFiltering.Name = "ckbFiltering";
            this.toolTip.SetToolTip(this.ckbFiltering, resources.GetString("ckbFiltering.ToolTip"));
            this.ckbFiltering.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.ButtonType = Burners.Widgets.ButtonType.Export;
            this.btnExport.Name = "btnExport";
            this.toolTip.SetToolTip(this.btnExport, resources.GetString("btnExport.ToolTip"));
            this.btnExport.VisualStyle = Burners.Widgets.ButtonStyle.Standard;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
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
            // btnScale
            // 
            resources.ApplyResources(this.btnScale, "btnScale");
            this.btnScale.ButtonType = Burners.Widgets.ButtonType.Scale;
            this.btnScale.Name = "btnScale";
            this.toolTip.SetToolTip(this.btnScale, resources.GetString("btnScale.ToolTip"));
            this.btnScale.VisualStyle = Burners.Widgets.ButtonStyle.Flat;
            this.btnScale.Click += new System.EventHandler(this.btnScale_Click);
            // 
            // gbpChartType
            // 
            resources.ApplyResources(this.gbpChartType, "gbpChartType");
            this.gbpChartType.Controls.Add(this.btnChartType);
            this.gbpChartType.Controls.Add(this.btnXPath);
            this.gbpChartType.Controls.Add(this.pnlZAxis);
            this.gbpChartType.Controls.Add(this.lblXAxis);
            this.gbpChartType.Controls.Add(this.cmbChartType);
            this.gbpChartType.ForeColor = System.Drawing.Color.DimGray;
            this.gbpChartType.Name = "gbpChartType";
            this.gbpChartType.TabStop = false;
            this.toolTip.SetToolTip(this.gbpChartType, resources.GetString("gbpChartType.ToolTip"));
            // 
            // btnChartType
            // 
            resources.ApplyResources(this.btnChartType, "btnChartType");
            this.btnChartType.Name = "btnChartType";
            this.toolTip.SetToolTip(this.btnChartType, resources.GetString("btnChartType.ToolTip"));
            this.btnChartType.VisualStyle = Burners.Widgets.ButtonStyle.Flat;
            // 
            // btnXPath
            // 
            resources.ApplyResources(this.btnXPath, "btnXPath");
            this.btnXPath.Name = "btnXPath";
            this.toolTip.SetToolTip(this.btnXPath, resources.GetString("btnXPath.ToolTip"));
            this.btnXPath.VisualStyle = Burners.Widgets.ButtonStyle.Flat;
            this.btnXPath.Click += new System.EventHandler(this.btnXPath_Click);
            // 
            // pnlZAxis
            // 
            resources.ApplyResources(this.pnlZAxis, "pnlZAxis");
            this.pnlZAxis.Controls.Add(this.btnZPath);
            this.pnlZAxis.Controls.Add(this.lblZAxis);
            this.pnlZAxis.Name = "pnlZAxis";
            this.toolTip.SetToolTip(this.pnlZAxis, resources.GetString("pnlZAxis.ToolTip"));
            // 
            // btnZPath
            // 
            resources.ApplyResources(this.btnZPath, "btnZPath");
            this.btnZPath.Name = "btnZPath";
            this.toolTip.SetToolTip(this.btnZPath, resources.GetString("btnZPath.ToolTip"));
            this.btnZPath.VisualStyle = Burners.Widgets.ButtonStyle.Flat;
            this.btnZPath.Click += new System.EventHandler(this.btnZPath_Click);
            // 
            // lblZAxis
            // 
            resources.ApplyResources(this.lblZAxis, "lblZAxis");
            this.lblZAxis.ForeColor = System.Drawing.Color.Black;
            this.lblZAxis.Name = "lblZAxis";
            this.toolTip.SetToolTip(this.lblZAxis, resources.GetString("lblZAxis.ToolTip"));
            // 
            // lblXAxis
            // 
            resources.ApplyResources(this.lblXAxis, "lblXAxis");
            this.lblXAxis.ForeColor = System.Drawing.Color.Black;
            this.lblXAxis.Name = "lblXAxis";
            this.toolTip.SetToolTip(this.lblXAxis, resources.GetString("lblXAxis.ToolTip"));
            // 
            // cmbChartType
            // 
            resources.ApplyResources(this.cmbChartType, "cmbChartType");
            this.cmbChartType.BackColor = System.Drawing.Color.Navy;
            this.cmbChartType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbChartType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbChartType.DropDownHeight = 132;
            this.cmbChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChartType.DropDownWidth = 100;
            this.cmbChartType.ForeColor = System.Drawing.Color.White;
            this.cmbChartType.Name = "cmbChartType";
            this.toolTip.SetToolTip(this.cmbChartType, resources.GetString("cmbChartType.ToolTip"));
            // 
            // gbpPencils
            // 
            resources.ApplyResources(this.gbpPencils, "gbpPencils");
            this.gbpPencils.Controls.Add(this.pnlPencils);
            this.gbpPencils.Controls.Add(this.btnSavePencilSet);
            this.gbpPencils.Controls.Add(this.btnLoadPencilSet);
            this.gbpPencils.Controls.Add(this.btnClearPencils);
            this.gbpPencils.Controls.Add(this.btnAddPencil);
            this.gbpPencils.ForeColor = System.Drawing.Color.DimGray;
            this.gbpPencils.Name = "gbpPencils";
            this.gbpPencils.TabStop = false;
            this.toolTip.SetToolTip(this.gbpPencils, resources.GetString("gbpPencils.ToolTip"));
            // 
            // pnlPencils
            // 
            resources.ApplyResources(this.pnlPencils, "pnlPencils");
            this.pnlPencils.BackColor = System.Drawing.Color.White;
            this.pnlPencils.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPencils.Name = "pnlPencils";
            this.toolTip.SetToolTip(this.pnlPencils, resources.GetString("pnlPencils.ToolTip"));
            // 
            // btnSavePencilSet
            // 
            resources.ApplyResources(this.btnSavePencilSet, "btnSavePencilSet");
            this.btnSavePencilSet.ForeColor = System.Drawing.Color.Black;
            this.btnSavePencilSet.Name = "btnSavePencilSet";
            this.toolTip.SetToolTip(this.btnSavePencilSet, resources.GetString("btnSavePencilSet.ToolTip"));
            this.btnSavePencilSet.UseVisualStyleBackColor = true;
            this.btnSavePencilSet.Click += new System.EventHandler(this.btnSavePencilSet_Click);
            // 
            // btnLoadPencilSet
            // 
            resources.ApplyResources(this.btnLoadPencilSet, "btnLoadPencilSet");
            this.btnLoadPencilSet.ForeColor = System.Drawing.Color.Black;
            this.btnLoadPencilSet.Name = "btnLoadPencilSet";
            this.toolTip.SetToolTip(this.btnLoadPencilSet, resources.GetString("btnLoadPencilSet.ToolTip"));
            this.btnLoadPencilSet.UseVisualStyleBackColor = true;
            this.btnLoadPencilSet.Click += new System.EventHandler(this.btnLoadPencilSet_Click);
            // 
            // btnClearPencils
            // 
            resources.ApplyResources(this.btnClearPencils, "btnClearPencils");
            this.btnClearPencils.Image = global::Burners.UI.Properties.Resources.Clean_24x24;
            this.btnClearPencils.Name = "btnClearPencils";
            this.toolTip.SetToolTip(this.btnClearPencils, resources.GetString("btnClearPencils.ToolTip"));
            this.btnClearPencils.UseVisualStyleBackColor = true;
            this.btnClearPencils.Click += new System.EventHandler(this.btnClearPencils_Click);
            // 
            // btnAddPencil
            // 
            resources.ApplyResources(this.btnAddPencil, "btnAddPencil");
            this.btnAddPencil.Image = global::Burners.UI.Properties.Resources.Circle_Add_24x24;
            this.btnAddPencil.Name = "btnAddPencil";
            this.toolTip.SetToolTip(this.btnAddPencil, resources.GetString("btnAddPencil.ToolTip"));
            this.btnAddPencil.UseVisualStyleBackColor = true;
            this.btnAddPencil.Click += new System.EventHandler(this.btnAddPencil_Click);
            // 
            // ChartSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbpPencils);
            this.Controls.Add(this.gbpChartType);
            this.Controls.Add(this.gbpOptions);
            this.Name = "ChartSettings";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.gbpOptions.ResumeLayout(false);
            this.gbpOptions.PerformLayout();
            this.gbpChartType.ResumeLayout(false);
            this.gbpChartType.PerformLayout();
            this.pnlZAxis.ResumeLayout(false);
            this.pnlZAxis.PerformLayout();
            this.gbpPencils.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbpOptions;
        private Burners.Widgets.BevelControl bevelControl2;
        private System.Windows.Forms.Button btnFilter;
        private Burners.Widgets.CustomCheckBox ckbFiltering;
        private Burners.Widgets.CustomButton btnExport;
        private Burners.Widgets.CustomButton btnZoomOutAll;
        private Burners.Widgets.CustomButton btnScale;
        private System.Windows.Forms.GroupBox gbpChartType;
        private System.Windows.Forms.Label lblZAxis;
        private System.Windows.Forms.Label lblXAxis;
        private Burners.Widgets.CustomComboBox cmbChartType;
        private System.Windows.Forms.GroupBox gbpPencils;
        private System.Windows.Forms.FlowLayoutPanel pnlPencils;
        private System.Windows.Forms.Button btnSavePencilSet;
        private System.Windows.Forms.Button btnLoadPencilSet;
        private System.Windows.Forms.Button btnClearPencils;
        private System.Windows.Forms.Button btnAddPencil;
        private System.Windows.Forms.Panel pnlZAxis;
        private System.Windows.Forms.ToolTip toolTip;
        private Burners.Widgets.CustomButton btnOptions;
        private Burners.Widgets.CustomButton btnXPath;
        private Burners.Widgets.CustomButton btnZPath;
        private Burners.Widgets.CustomButton btnChartType;
    }
}
