namespace Burners.UI.Compounds.ProfileAnalysis
{
    partial class RphLogDataSourceSettings
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RphLogDataSourceSettings));
            this.btnOpen = new System.Windows.Forms.Button();
            this.gbpFiles = new System.Windows.Forms.GroupBox();
            this.btnPrev = new Burners.Widgets.ArrowButton();
            this.btnNext = new Burners.Widgets.ArrowButton();
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnSacles = new System.Windows.Forms.Button();
            this.btnFilter = new System.Windows.Forms.Button();
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.btnShowData = new System.Windows.Forms.Button();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.ckbFiltering = new Burners.Widgets.CustomCheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gbpFiles.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Image = global::Burners.UI.Properties.Resources.Open_24x24;
            this.btnOpen.Name = "btnOpen";
            this.toolTip.SetToolTip(this.btnOpen, resources.GetString("btnOpen.ToolTip"));
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // gbpFiles
            // 
            resources.ApplyResources(this.gbpFiles, "gbpFiles");
            this.gbpFiles.Controls.Add(this.btnPrev);
            this.gbpFiles.Controls.Add(this.btnNext);
            this.gbpFiles.Controls.Add(this.lstFiles);
            this.gbpFiles.Controls.Add(this.lblInfo);
            this.gbpFiles.ForeColor = System.Drawing.Color.DimGray;
            this.gbpFiles.Name = "gbpFiles";
            this.gbpFiles.TabStop = false;
            this.toolTip.SetToolTip(this.gbpFiles, resources.GetString("gbpFiles.ToolTip"));
            // 
            // btnPrev
            // 
            resources.ApplyResources(this.btnPrev, "btnPrev");
            this.btnPrev.Direction = Burners.Widgets.ArrowButtonDirection.Left;
            this.btnPrev.Name = "btnPrev";
            this.toolTip.SetToolTip(this.btnPrev, resources.GetString("btnPrev.ToolTip"));
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.toolTip.SetToolTip(this.btnNext, resources.GetString("btnNext.ToolTip"));
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lstFiles
            // 
            resources.ApplyResources(this.lstFiles, "lstFiles");
            this.lstFiles.ForeColor = System.Drawing.Color.Gray;
            this.lstFiles.FormattingEnabled = true;
            this.lstFiles.Name = "lstFiles";
            this.toolTip.SetToolTip(this.lstFiles, resources.GetString("lstFiles.ToolTip"));
            this.lstFiles.SelectedIndexChanged += new System.EventHandler(this.lstFiles_SelectedIndexChanged);
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblInfo.ForeColor = System.Drawing.Color.Black;
            this.lblInfo.Name = "lblInfo";
            this.toolTip.SetToolTip(this.lblInfo, resources.GetString("lblInfo.ToolTip"));
            // 
            // btnSacles
            // 
            resources.ApplyResources(this.btnSacles, "btnSacles");
            this.btnSacles.Image = global::Burners.UI.Properties.Resources.Measurements_24x24;
            this.btnSacles.Name = "btnSacles";
            this.toolTip.SetToolTip(this.btnSacles, resources.GetString("btnSacles.ToolTip"));
            this.btnSacles.UseVisualStyleBackColor = true;
            this.btnSacles.Click += new System.EventHandler(this.btnSacles_Click);
            // 
            // btnFilter
            // 
            resources.ApplyResources(this.btnFilter, "btnFilter");
            this.btnFilter.Name = "btnFilter";
            this.toolTip.SetToolTip(this.btnFilter, resources.GetString("btnFilter.ToolTip"));
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // pnlOptions
            // 
            resources.ApplyResources(this.pnlOptions, "pnlOptions");
            this.pnlOptions.Controls.Add(this.btnShowData);
            this.pnlOptions.Controls.Add(this.txtMessage);
            this.pnlOptions.Controls.Add(this.btnSacles);
            this.pnlOptions.Controls.Add(this.btnFilter);
            this.pnlOptions.Controls.Add(this.ckbFiltering);
            this.pnlOptions.Name = "pnlOptions";
            this.toolTip.SetToolTip(this.pnlOptions, resources.GetString("pnlOptions.ToolTip"));
            // 
            // btnShowData
            // 
            resources.ApplyResources(this.btnShowData, "btnShowData");
            this.btnShowData.Name = "btnShowData";
            this.toolTip.SetToolTip(this.btnShowData, resources.GetString("btnShowData.ToolTip"));
            this.btnShowData.UseVisualStyleBackColor = true;
            this.btnShowData.Click += new System.EventHandler(this.btnShowData_Click);
            // 
            // txtMessage
            // 
            resources.ApplyResources(this.txtMessage, "txtMessage");
            this.txtMessage.BackColor = System.Drawing.SystemColors.Control;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.toolTip.SetToolTip(this.txtMessage, resources.GetString("txtMessage.ToolTip"));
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
            this.ckbFiltering.Click += new System.EventHandler(this.ckbFiltering_CheckedChanged);
            // 
            // RphLogDataSourceSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbpFiles);
            this.Controls.Add(this.pnlOptions);
            this.Controls.Add(this.btnOpen);
            this.Name = "RphLogDataSourceSettings";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.gbpFiles.ResumeLayout(false);
            this.pnlOptions.ResumeLayout(false);
            this.pnlOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.GroupBox gbpFiles;
        private System.Windows.Forms.ListBox lstFiles;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnSacles;
        private System.Windows.Forms.Button btnFilter;
        private Widgets.CustomCheckBox ckbFiltering;
        private System.Windows.Forms.Panel pnlOptions;
        private System.Windows.Forms.ToolTip toolTip;
        private Widgets.ArrowButton btnPrev;
        private Widgets.ArrowButton btnNext;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Button btnShowData;
    }
}
