namespace Burners.UI.Dialogs.AnalyssiProfile
{
    partial class ChartDataSourceSelector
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartDataSourceSelector));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.pnlButtom = new System.Windows.Forms.Panel();
            this.btnCancel = new Burners.Widgets.CustomButton();
            this.gbpDataSources = new System.Windows.Forms.GroupBox();
            this.lstDataSources = new System.Windows.Forms.ListBox();
            this.pnlTop.SuspendLayout();
            this.pnlButtom.SuspendLayout();
            this.gbpDataSources.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Controls.Add(this.lblInfo);
            this.pnlTop.Controls.Add(this.btnAdd);
            this.pnlTop.Name = "pnlTop";
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAdd.Image = global::Burners.UI.Properties.Resources.Circle_Add_24x24;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // pnlButtom
            // 
            resources.ApplyResources(this.pnlButtom, "pnlButtom");
            this.pnlButtom.Controls.Add(this.btnCancel);
            this.pnlButtom.Name = "pnlButtom";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.VisualStyle = Burners.Widgets.ButtonStyle.Secondary;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbpDataSources
            // 
            resources.ApplyResources(this.gbpDataSources, "gbpDataSources");
            this.gbpDataSources.Controls.Add(this.lstDataSources);
            this.gbpDataSources.ForeColor = System.Drawing.Color.DimGray;
            this.gbpDataSources.Name = "gbpDataSources";
            this.gbpDataSources.TabStop = false;
            // 
            // lstDataSources
            // 
            resources.ApplyResources(this.lstDataSources, "lstDataSources");
            this.lstDataSources.FormattingEnabled = true;
            this.lstDataSources.Name = "lstDataSources";
            this.lstDataSources.SelectedIndexChanged += new System.EventHandler(this.lstDataSources_SelectedIndexChanged);
            // 
            // ChartDataSourceSelector
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.gbpDataSources);
            this.Controls.Add(this.pnlButtom);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ChartDataSourceSelector";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlButtom.ResumeLayout(false);
            this.gbpDataSources.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlButtom;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.GroupBox gbpDataSources;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ListBox lstDataSources;
        private Burners.Widgets.CustomButton btnCancel;
    }
}
