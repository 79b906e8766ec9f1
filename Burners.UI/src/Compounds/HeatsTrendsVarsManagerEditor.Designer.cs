namespace Burners.UI.Compounds
{
    partial class HeatsTrendsVarsManagerEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeatsTrendsVarsManagerEditor));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblInfo2 = new System.Windows.Forms.Label();
            this.lblVariablesInfo = new System.Windows.Forms.Label();
            this.btnLoadSystem = new Burners.Widgets.CustomButton();
            this.btnSaveSystem = new Burners.Widgets.CustomButton();
            this.btnUndo = new Burners.Widgets.CustomButton();
            this.btnLoadSystemDefault = new Burners.Widgets.CustomButton();
            this.btnSave = new Burners.Widgets.CustomButton();
            this.customGroupBox = new Burners.Widgets.CustomGroupBox();
            this.varsManagerTable = new Burners.UI.Compounds.Infrastructure.VarsManagerTable();
            this.bgwTrendingProcessorState = new System.ComponentModel.BackgroundWorker();
            this.dhHeatSeqNo = new Burners.Widgets.Data.DataHolder(this.components);
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.pnlTop.SuspendLayout();
            this.customGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pnlTop.Controls.Add(this.lblInfo2);
            this.pnlTop.Controls.Add(this.lblVariablesInfo);
            this.pnlTop.Controls.Add(this.btnLoadSystem);
            this.pnlTop.Controls.Add(this.btnSaveSystem);
            this.pnlTop.Controls.Add(this.btnUndo);
            this.pnlTop.Controls.Add(this.btnLoadSystemDefault);
            this.pnlTop.Controls.Add(this.btnSave);
            this.pnlTop.Name = "pnlTop";
            // 
            // lblInfo2
            // 
            resources.ApplyResources(this.lblInfo2, "lblInfo2");
            this.lblInfo2.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblInfo2.Name = "lblInfo2";
            // 
            // lblVariablesInfo
            // 
            resources.ApplyResources(this.lblVariablesInfo, "lblVariablesInfo");
            this.lblVariablesInfo.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblVariablesInfo.Name = "lblVariablesInfo";
            // 
            // btnLoadSystem
            // 
            resources.ApplyResources(this.btnLoadSystem, "btnLoadSystem");
            this.btnLoadSystem.Name = "btnLoadSystem";
            this.btnLoadSystem.VisualStyle = Burners.Widgets.ButtonStyle.Tertiary;
            this.btnLoadSystem.Click += new System.EventHandler(this.btnLoadSystem_Click);
            // 
            // btnSaveSystem
            // 
            resources.ApplyResources(this.btnSaveSystem, "btnSaveSystem");
            this.btnSaveSystem.ButtonType = Burners.Widgets.ButtonType.Save;
            this.btnSaveSystem.Name = "btnSaveSystem";
            this.btnSaveSystem.VisualStyle = Burners.Widgets.ButtonStyle.Tertiary;
            this.btnSaveSystem.Click += new System.EventHandler(this.btnSaveSystem_Click);
            // 
            // btnUndo
            // 
            resources.ApplyResources(this.btnUndo, "btnUndo");
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.VisualStyle = Burners.Widgets.ButtonStyle.Secondary;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnLoadSystemDefault
            // 
            resources.ApplyResources(this.btnLoadSystemDefault, "btnLoadSystemDefault");
            this.btnLoadSystemDefault.Name = "btnLoadSystemDefault";
            this.btnLoadSystemDefault.VisualStyle = Burners.Widgets.ButtonStyle.Primary;
            this.btnLoadSystemDefault.Click += new System.EventHandler(this.btnSystemDefault_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ButtonType = Burners.Widgets.ButtonType.Save;
            this.btnSave.Name = "btnSave";
            this.btnSave.VisualStyle = Burners.Widgets.ButtonStyle.Primary;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // customGroupBox
            // 
            resources.ApplyResources(this.customGroupBox, "customGroupBox");
            this.customGroupBox.Controls.Add(this.varsManagerTable);
            this.customGroupBox.Name = "customGroupBox";
            this.customGroupBox.UseVisualStyle = false;
            // 
            // varsManagerTable
            // 
            resources.ApplyResources(this.varsManagerTable, "varsManagerTable");
            this.varsManagerTable.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.varsManagerTable.Name = "varsManagerTable";
            this.varsManagerTable.ShowUnits = false;
            this.varsManagerTable.ValueChangedUI += new System.EventHandler(this.varsManagerEditor_ValueChangedUI);
            // 
            // bgwTrendingProcessorState
            // 
            this.bgwTrendingProcessorState.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwTrendingProcessorState_DoWork);
            this.bgwTrendingProcessorState.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwTrendingProcessorState_RunWorkerCompleted);
            // 
            // dhHeatSeqNo
            // 
            this.dhHeatSeqNo.DataSourcePath = "CurrentHeat.HeatNumber";
            this.dhHeatSeqNo.ValueChanged += new System.EventHandler(this.dhHeatSeqNo_ValueChanged);
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Interval = 2000;
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // HeatsTrendsVarsManagerEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.customGroupBox);
            this.Controls.Add(this.pnlTop);
            this.Name = "HeatsTrendsVarsManagerEditor";
            this.Load += new System.EventHandler(this.HeatsTrendsVarsManagerEditor_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.customGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblInfo2;
        private System.Windows.Forms.Label lblVariablesInfo;
        private Burners.Widgets.CustomButton btnLoadSystem;
        private Burners.Widgets.CustomButton btnSaveSystem;
        private Burners.Widgets.CustomButton btnUndo;
        private Burners.Widgets.CustomButton btnLoadSystemDefault;
        private Burners.Widgets.CustomButton btnSave;
        private Burners.UI.Compounds.Infrastructure.VarsManagerTable varsManagerTable;
        private Burners.Widgets.CustomGroupBox customGroupBox;
        private System.ComponentModel.BackgroundWorker bgwTrendingProcessorState;
        private Burners.Widgets.Data.DataHolder dhHeatSeqNo;
        private System.Windows.Forms.Timer tmrUpdate;
    }
}
