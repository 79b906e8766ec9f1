namespace Burners.UI.Screens{
    partial class AnalysisProfile{
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent(){
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalysisProfile));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.tabControlTop = new System.Windows.Forms.TabControl();
            this.tabPageProfile = new System.Windows.Forms.TabPage();
            this.pnlProfileName = new System.Windows.Forms.Panel();
            this.lblProfileName = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.gbpPencils = new System.Windows.Forms.GroupBox();
            this.btnEditDataSource = new System.Windows.Forms.Button();
            this.btnRemoveDataSource = new System.Windows.Forms.Button();
            this.lstDataSources = new System.Windows.Forms.ListBox();
            this.tabPageDataSource = new System.Windows.Forms.TabPage();
            this.tabPageChart = new System.Windows.Forms.TabPage();
            this.chartSettings = new Burners.UI.Compounds.Infrastructure.ChartSettings();
            this.pnlProfile = new System.Windows.Forms.Panel();
            this.btnLayout = new System.Windows.Forms.Button();
            this.bevelControl1 = new Burners.Widgets.BevelControl();
            this.btnSacles = new System.Windows.Forms.Button();
            this.btnAddChart = new System.Windows.Forms.Button();
            this.bevelControl4 = new Burners.Widgets.BevelControl();
            this.btnAddDataSource = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.bevelControl3 = new Burners.Widgets.BevelControl();
            this.btnOpen = new System.Windows.Forms.Button();
            this.bevelControl2 = new Burners.Widgets.BevelControl();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.btnCollaps = new Burners.Widgets.ArrowButton();
            this.btnNew = new System.Windows.Forms.Button();
            this.lblProfileName2 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl = new System.Windows.Forms.TabControl();
            this.pnlTop.SuspendLayout();
            this.tabControlTop.SuspendLayout();
            this.tabPageProfile.SuspendLayout();
            this.pnlProfileName.SuspendLayout();
            this.gbpPencils.SuspendLayout();
            this.tabPageChart.SuspendLayout();
            this.pnlProfile.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Controls.Add(this.tabControlTop);
            this.pnlTop.Controls.Add(this.pnlProfile);
            this.pnlTop.Name = "pnlTop";
            this.toolTip.SetToolTip(this.pnlTop, resources.GetString("pnlTop.ToolTip"));
            // 
            // tabControlTop
            // 
            resources.ApplyResources(this.tabControlTop, "tabControlTop");
            this.tabControlTop.Controls.Add(this.tabPageProfile);
            this.tabControlTop.Controls.Add(this.tabPageDataSource);
            this.tabControlTop.Controls.Add(this.tabPageChart);
            this.tabControlTop.Name = "tabControlTop";
            this.tabControlTop.SelectedIndex = 0;
            this.toolTip.SetToolTip(this.tabControlTop, resources.GetString("tabControlTop.ToolTip"));
            // 
            // tabPageProfile
            // 
            resources.ApplyResources(this.tabPageProfile, "tabPageProfile");
            this.tabPageProfile.Controls.Add(this.pnlProfileName);
            this.tabPageProfile.Controls.Add(this.gbpPencils);
            this.tabPageProfile.Name = "tabPageProfile";
            this.toolTip.SetToolTip(this.tabPageProfile, resources.GetString("tabPageProfile.ToolTip"));
            // 
            // pnlProfileName
            // 
            resources.ApplyResources(this.pnlProfileName, "pnlProfileName");
            this.pnlProfileName.Controls.Add(this.lblProfileName);
            this.pnlProfileName.Controls.Add(this.txtDescription);
            this.pnlProfileName.Name = "pnlProfileName";
            this.toolTip.SetToolTip(this.pnlProfileName, resources.GetString("pnlProfileName.ToolTip"));
            // 
            // lblProfileName
            // 
            resources.ApplyResources(this.lblProfileName, "lblProfileName");
            this.lblProfileName.BackColor = System.Drawing.Color.White;
            this.lblProfileName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblProfileName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProfileName.Name = "lblProfileName";
            this.toolTip.SetToolTip(this.lblProfileName, resources.GetString("lblProfileName.ToolTip"));
            this.lblProfileName.Click += new System.EventHandler(this.lblProfileName_DoubleClick);
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.BackColor = System.Drawing.Color.White;
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescription.Name = "txtDescription";
            this.toolTip.SetToolTip(this.txtDescription, resources.GetString("txtDescription.ToolTip"));
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            // 
            // gbpPencils
            // 
            resources.ApplyResources(this.gbpPencils, "gbpPencils");
            this.gbpPencils.Controls.Add(this.btnEditDataSource);
            this.gbpPencils.Controls.Add(this.btnRemoveDataSource);
            this.gbpPencils.Controls.Add(this.lstDataSources);
            this.gbpPencils.ForeColor = System.Drawing.Color.DimGray;
            this.gbpPencils.Name = "gbpPencils";
            this.gbpPencils.TabStop = false;
            this.toolTip.SetToolTip(this.gbpPencils, resources.GetString("gbpPencils.ToolTip"));
            // 
            // btnEditDataSource
            // 
            resources.ApplyResources(this.btnEditDataSource, "btnEditDataSource");
            this.btnEditDataSource.Image = global::Burners.UI.Properties.Resources.Edit_24x24;
            this.btnEditDataSource.Name = "btnEditDataSource";
            this.toolTip.SetToolTip(this.btnEditDataSource, resources.GetString("btnEditDataSource.ToolTip"));
            this.btnEditDataSource.UseVisualStyleBackColor = true;
            this.btnEditDataSource.Click += new System.EventHandler(this.btnEditDataSource_Click);
            // 
            // btnRemoveDataSource
            // 
            resources.ApplyResources(this.btnRemoveDataSource, "btnRemoveDataSource");
            this.btnRemoveDataSource.Image = global::Burners.UI.Properties.Resources.Trash_24x24;
            this.btnRemoveDataSource.Name = "btnRemoveDataSource";
            this.toolTip.SetToolTip(this.btnRemoveDataSource, resources.GetString("btnRemoveDataSource.ToolTip"));
            this.btnRemoveDataSource.UseVisualStyleBackColor = true;
            this.btnRemoveDataSource.Click += new System.EventHandler(this.btnRemoveDataSource_Click);
            // 
            // lstDataSources
            // 
            resources.ApplyResources(this.lstDataSources, "lstDataSources");
            this.lstDataSources.FormattingEnabled = true;
            this.lstDataSources.Name = "lstDataSources";
            this.toolTip.SetToolTip(this.lstDataSources, resources.GetString("lstDataSources.ToolTip"));
            this.lstDataSources.SelectedIndexChanged += new System.EventHandler(this.lstDataSources_SelectedIndexChanged);
            this.lstDataSources.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstDataSources_MouseDoubleClick);
            // 
            // tabPageDataSource
            // 
            resources.ApplyResources(this.tabPageDataSource, "tabPageDataSource");
            this.tabPageDataSource.Name = "tabPageDataSource";
            this.toolTip.SetToolTip(this.tabPageDataSource, resources.GetString("tabPageDataSource.ToolTip"));
            // 
            // tabPageChart
            // 
            resources.ApplyResources(this.tabPageChart, "tabPageChart");
            this.tabPageChart.Controls.Add(this.chartSettings);
            this.tabPageChart.Name = "tabPageChart";
            this.toolTip.SetToolTip(this.tabPageChart, resources.GetString("tabPageChart.ToolTip"));
            // 
            // chartSettings
            // 
            resources.ApplyResources(this.chartSettings, "chartSettings");
            this.chartSettings.Name = "chartSettings";
            this.toolTip.SetToolTip(this.chartSettings, resources.GetString("chartSettings.ToolTip"));
            this.chartSettings.XAxisPath = "";
            this.chartSettings.ZAxisPath = "";
            this.chartSettings.ShowMessageDialogRequested += new MessageDialog(this.chartSettings_ShowMessageDialogRequested);
            // 
            // pnlProfile
            // 
            resources.ApplyResources(this.pnlProfile, "pnlProfile");
            this.pnlProfile.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlProfile.Controls.Add(this.btnLayout);
            this.pnlProfile.Controls.Add(this.bevelControl1);
            this.pnlProfile.Controls.Add(this.btnSacles);
            this.pnlProfile.Controls.Add(this.btnAddChart);
            this.pnlProfile.Controls.Add(this.bevelControl4);
            this.pnlProfile.Controls.Add(this.btnAddDataSource);
            this.pnlProfile.Controls.Add(this.btnSave);
            this.pnlProfile.Controls.Add(this.bevelControl3);
            this.pnlProfile.Controls.Add(this.btnOpen);
            this.pnlProfile.Controls.Add(this.bevelControl2);
            this.pnlProfile.Controls.Add(this.btnSaveAs);
            this.pnlProfile.Controls.Add(this.btnCollaps);
            this.pnlProfile.Controls.Add(this.btnNew);
            this.pnlProfile.Controls.Add(this.lblProfileName2);
            this.pnlProfile.Name = "pnlProfile";
            this.toolTip.SetToolTip(this.pnlProfile, resources.GetString("pnlProfile.ToolTip"));
            // 
            // btnLayout
            // 
            resources.ApplyResources(this.btnLayout, "btnLayout");
            this.btnLayout.Image = global::Burners.UI.Properties.Resources.Window_16x16;
            this.btnLayout.Name = "btnLayout";
            this.toolTip.SetToolTip(this.btnLayout, resources.GetString("btnLayout.ToolTip"));
            this.btnLayout.UseVisualStyleBackColor = false;
            this.btnLayout.Click += new System.EventHandler(this.btnLayout_Click);
            // 
            // bevelControl1
            // 
            resources.ApplyResources(this.bevelControl1, "bevelControl1");
            this.bevelControl1.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl1.BevelType = Burners.Widgets.BevelType.Hard;
            this.bevelControl1.Name = "bevelControl1";
            this.toolTip.SetToolTip(this.bevelControl1, resources.GetString("bevelControl1.ToolTip"));
            // 
            // btnSacles
            // 
            resources.ApplyResources(this.btnSacles, "btnSacles");
            this.btnSacles.Image = global::Burners.UI.Properties.Resources.Measurements_24x24;
            this.btnSacles.Name = "btnSacles";
            this.toolTip.SetToolTip(this.btnSacles, resources.GetString("btnSacles.ToolTip"));
            this.btnSacles.UseVisualStyleBackColor = false;
            // 
            // btnAddChart
            // 
            resources.ApplyResources(this.btnAddChart, "btnAddChart");
            this.btnAddChart.Image = global::Burners.UI.Properties.Resources.Circle_Add_24x24;
            this.btnAddChart.Name = "btnAddChart";
            this.toolTip.SetToolTip(this.btnAddChart, resources.GetString("btnAddChart.ToolTip"));
            this.btnAddChart.UseVisualStyleBackColor = false;
            this.btnAddChart.Click += new System.EventHandler(this.btnAddChart_Click);
            // 
            // bevelControl4
            // 
            resources.ApplyResources(this.bevelControl4, "bevelControl4");
            this.bevelControl4.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl4.BevelType = Burners.Widgets.BevelType.Hard;
            this.bevelControl4.Name = "bevelControl4";
            this.toolTip.SetToolTip(this.bevelControl4, resources.GetString("bevelControl4.ToolTip"));
            // 
            // btnAddDataSource
            // 
            resources.ApplyResources(this.btnAddDataSource, "btnAddDataSource");
            this.btnAddDataSource.Image = global::Burners.UI.Properties.Resources.Data_Add_24x24;
            this.btnAddDataSource.Name = "btnAddDataSource";
            this.toolTip.SetToolTip(this.btnAddDataSource, resources.GetString("btnAddDataSource.ToolTip"));
            this.btnAddDataSource.UseVisualStyleBackColor = false;
            this.btnAddDataSource.Click += new System.EventHandler(this.btnAddDataSource_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Image = global::Burners.UI.Properties.Resources.Save_24x24;
            this.btnSave.Name = "btnSave";
            this.toolTip.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // bevelControl3
            // 
            resources.ApplyResources(this.bevelControl3, "bevelControl3");
            this.bevelControl3.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl3.BevelType = Burners.Widgets.BevelType.Hard;
            this.bevelControl3.Name = "bevelControl3";
            this.toolTip.SetToolTip(this.bevelControl3, resources.GetString("bevelControl3.ToolTip"));
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Image = global::Burners.UI.Properties.Resources.Open_24x24;
            this.btnOpen.Name = "btnOpen";
            this.toolTip.SetToolTip(this.btnOpen, resources.GetString("btnOpen.ToolTip"));
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // bevelControl2
            // 
            resources.ApplyResources(this.bevelControl2, "bevelControl2");
            this.bevelControl2.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl2.BevelType = Burners.Widgets.BevelType.Hard;
            this.bevelControl2.Name = "bevelControl2";
            this.toolTip.SetToolTip(this.bevelControl2, resources.GetString("bevelControl2.ToolTip"));
            // 
            // btnSaveAs
            // 
            resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
            this.btnSaveAs.Image = global::Burners.UI.Properties.Resources.Save_As_24x24;
            this.btnSaveAs.Name = "btnSaveAs";
            this.toolTip.SetToolTip(this.btnSaveAs, resources.GetString("btnSaveAs.ToolTip"));
            this.btnSaveAs.UseVisualStyleBackColor = false;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnCollaps
            // 
            resources.ApplyResources(this.btnCollaps, "btnCollaps");
            this.btnCollaps.Direction = Burners.Widgets.ArrowButtonDirection.Down;
            this.btnCollaps.Name = "btnCollaps";
            this.toolTip.SetToolTip(this.btnCollaps, resources.GetString("btnCollaps.ToolTip"));
            this.btnCollaps.Click += new System.EventHandler(this.btnCollaps_Click);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Image = global::Burners.UI.Properties.Resources.Item_New_24x24;
            this.btnNew.Name = "btnNew";
            this.toolTip.SetToolTip(this.btnNew, resources.GetString("btnNew.ToolTip"));
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // lblProfileName2
            // 
            resources.ApplyResources(this.lblProfileName2, "lblProfileName2");
            this.lblProfileName2.BackColor = System.Drawing.Color.Transparent;
            this.lblProfileName2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblProfileName2.ForeColor = System.Drawing.Color.Black;
            this.lblProfileName2.Name = "lblProfileName2";
            this.toolTip.SetToolTip(this.lblProfileName2, resources.GetString("lblProfileName2.ToolTip"));
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.toolTip.SetToolTip(this.tabControl, resources.GetString("tabControl.ToolTip"));
            this.tabControl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tabControl_MouseDoubleClick);
            // 
            // AnalysisProfile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pnlTop);
            this.Name = "AnalysisProfile";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Controls.SetChildIndex(this.pnlTop, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.pnlTop.ResumeLayout(false);
            this.tabControlTop.ResumeLayout(false);
            this.tabPageProfile.ResumeLayout(false);
            this.pnlProfileName.ResumeLayout(false);
            this.pnlProfileName.PerformLayout();
            this.gbpPencils.ResumeLayout(false);
            this.gbpPencils.PerformLayout();
            this.tabPageChart.ResumeLayout(false);
            this.pnlProfile.ResumeLayout(false);
            this.pnlProfile.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.TabControl tabControlTop;
        private System.Windows.Forms.TabPage tabPageProfile;
        private System.Windows.Forms.TabPage tabPageDataSource;
        private System.Windows.Forms.TabPage tabPageChart;
        private System.Windows.Forms.Label lblProfileName;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btnAddChart;
        private Compounds.Infrastructure.ChartSettings chartSettings;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Panel pnlProfile;
        private System.Windows.Forms.Button btnAddDataSource;
        private Widgets.BevelControl bevelControl3;
        private Widgets.BevelControl bevelControl2;
        private Widgets.ArrowButton btnCollaps;
        private System.Windows.Forms.Label lblProfileName2;
        private Widgets.BevelControl bevelControl4;
        private System.Windows.Forms.GroupBox gbpPencils;
        private Widgets.BevelControl bevelControl1;
        private System.Windows.Forms.Button btnSacles;
        private System.Windows.Forms.ListBox lstDataSources;
        private System.Windows.Forms.Button btnRemoveDataSource;
        private System.Windows.Forms.Button btnEditDataSource;
        private System.Windows.Forms.Panel pnlProfileName;
        private System.Windows.Forms.Button btnLayout;
        private System.Windows.Forms.TabControl tabControl;
    }
}
