namespace Burners.UI.Compounds.ProfileAnalysis
{
    partial class HeatDataSourceSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeatDataSourceSettings));
            this.dplyEndTime = new Burners.Widgets.Data.DateTimeDisplay();
            this.dplyStartTime = new Burners.Widgets.Data.DateTimeDisplay();
            this.lblEndTime = new Burners.Widgets.CustomLabel();
            this.lblStartTime = new Burners.Widgets.CustomLabel();
            this.btnHeatNumber = new Burners.Widgets.CustomButton();
            this.btnTimeLine = new Burners.Widgets.CustomButton();
            this.btnNextHeat = new Burners.Widgets.ArrowButton();
            this.btnPrevHeat = new Burners.Widgets.ArrowButton();
            this.lblHeat = new Burners.Widgets.CustomLabel();
            this.gbpOptions = new System.Windows.Forms.GroupBox();
            this.btnShowData = new System.Windows.Forms.Button();
            this.btnSacles = new System.Windows.Forms.Button();
            this.btnFilter = new System.Windows.Forms.Button();
            this.ckbFiltering = new Burners.Widgets.CustomCheckBox();
            this.bevelControl1 = new Burners.Widgets.BevelControl();
            this.wsc = new Burners.Widgets.WorkingStateControl();
            this.gbpOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // dplyEndTime
            // 
            resources.ApplyResources(this.dplyEndTime, "dplyEndTime");
            this.dplyEndTime.DataSourcePath = "HeatSheet.EndTime";
            this.dplyEndTime.FontSize = 10F;
            this.dplyEndTime.Name = "dplyEndTime";
            this.dplyEndTime.Value = new System.DateTime(0L);
            // 
            // dplyStartTime
            // 
            resources.ApplyResources(this.dplyStartTime, "dplyStartTime");
            this.dplyStartTime.DataSourcePath = "HeatSheet.StartTime";
            this.dplyStartTime.FontSize = 10F;
            this.dplyStartTime.Name = "dplyStartTime";
            this.dplyStartTime.Value = new System.DateTime(0L);
            // 
            // lblEndTime
            // 
            resources.ApplyResources(this.lblEndTime, "lblEndTime");
            this.lblEndTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblEndTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblEndTime.Name = "lblEndTime";
            // 
            // lblStartTime
            // 
            resources.ApplyResources(this.lblStartTime, "lblStartTime");
            this.lblStartTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblStartTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblStartTime.Name = "lblStartTime";
            // 
            // btnHeatNumber
            // 
            resources.ApplyResources(this.btnHeatNumber, "btnHeatNumber");
            this.btnHeatNumber.Name = "btnHeatNumber";
            this.btnHeatNumber.Click += new System.EventHandler(this.btnHeatNumber_Click);
            // 
            // btnTimeLine
            // 
            resources.ApplyResources(this.btnTimeLine, "btnTimeLine");
            this.btnTimeLine.ButtonType = Burners.Widgets.ButtonType.VerticalLeft;
            this.btnTimeLine.Name = "btnTimeLine";
            this.btnTimeLine.VisualStyle = Burners.Widgets.ButtonStyle.Normal;
            this.btnTimeLine.Click += new System.EventHandler(this.btnTimeLine_Click);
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
            this.lblHeat.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblHeat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblHeat.Name = "lblHeat";
            // 
            // gbpOptions
            // 
            resources.ApplyResources(this.gbpOptions, "gbpOptions");
            this.gbpOptions.Controls.Add(this.btnShowData);
            this.gbpOptions.Controls.Add(this.btnSacles);
            this.gbpOptions.Controls.Add(this.btnFilter);
            this.gbpOptions.Controls.Add(this.ckbFiltering);
            this.gbpOptions.ForeColor = System.Drawing.Color.DimGray;
            this.gbpOptions.Name = "gbpOptions";
            this.gbpOptions.TabStop = false;
            // 
            // btnShowData
            // 
            resources.ApplyResources(this.btnShowData, "btnShowData");
            this.btnShowData.ForeColor = System.Drawing.Color.Black;
            this.btnShowData.Name = "btnShowData";
            this.btnShowData.UseVisualStyleBackColor = true;
            this.btnShowData.Click += new System.EventHandler(this.btnShowData_Click);
            // 
            // btnSacles
            // 
            resources.ApplyResources(this.btnSacles, "btnSacles");
            this.btnSacles.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnSacles.Image = global::Burners.UI.Properties.Resources.Measurements_24x24;
            this.btnSacles.Name = "btnSacles";
            this.btnSacles.UseVisualStyleBackColor = true;
            this.btnSacles.Click += new System.EventHandler(this.btnSacles_Click);
            // 
            // btnFilter
            // 
            resources.ApplyResources(this.btnFilter, "btnFilter");
            this.btnFilter.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnFilter.Name = "btnFilter";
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
            this.ckbFiltering.UseVisualStyleBackColor = true;
            this.ckbFiltering.Click += new System.EventHandler(this.ckbFiltering_CheckedChanged);
            // 
            // bevelControl1
            // 
            resources.ApplyResources(this.bevelControl1, "bevelControl1");
            this.bevelControl1.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl1.Name = "bevelControl1";
            // 
            // wsc
            // 
            resources.ApplyResources(this.wsc, "wsc");
            this.wsc.Name = "wsc";
            // 
            // HeatDataSourceSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.wsc);
            this.Controls.Add(this.bevelControl1);
            this.Controls.Add(this.gbpOptions);
            this.Controls.Add(this.dplyEndTime);
            this.Controls.Add(this.dplyStartTime);
            this.Controls.Add(this.btnTimeLine);
            this.Controls.Add(this.lblEndTime);
            this.Controls.Add(this.lblStartTime);
            this.Controls.Add(this.btnHeatNumber);
            this.Controls.Add(this.btnNextHeat);
            this.Controls.Add(this.btnPrevHeat);
            this.Controls.Add(this.lblHeat);
            this.Name = "HeatDataSourceSettings";
            this.gbpOptions.ResumeLayout(false);
            this.gbpOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Burners.Widgets.Data.DateTimeDisplay dplyEndTime;
        private Burners.Widgets.Data.DateTimeDisplay dplyStartTime;
        private Burners.Widgets.CustomLabel lblEndTime;
        private Burners.Widgets.CustomLabel lblStartTime;
        private Burners.Widgets.CustomButton btnHeatNumber;
        private Burners.Widgets.CustomButton btnTimeLine;
        private Burners.Widgets.ArrowButton btnNextHeat;
        private Burners.Widgets.ArrowButton btnPrevHeat;
        private Burners.Widgets.CustomLabel lblHeat;
        private System.Windows.Forms.GroupBox gbpOptions;
        private System.Windows.Forms.Button btnSacles;
        private System.Windows.Forms.Button btnFilter;
        private Burners.Widgets.CustomCheckBox ckbFiltering;
        private Burners.Widgets.BevelControl bevelControl1;
        private Burners.Widgets.WorkingStateControl wsc;
        private System.Windows.Forms.Button btnShowData;
    }
}
