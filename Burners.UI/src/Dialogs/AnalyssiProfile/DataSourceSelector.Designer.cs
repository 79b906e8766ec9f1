namespace Burners.UI.Dialogs.AnalyssiProfile
{
    partial class DataSourceSelector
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSourceSelector));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnHeatTrends = new Burners.Widgets.CustomButton();
            this.btnHeatLog = new Burners.Widgets.CustomButton();
            this.btnRph = new Burners.Widgets.CustomButton();
            this.btnCancel = new Burners.Widgets.CustomButton();
            this.pnlButtom = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.lblInfo);
            this.flowLayoutPanel1.Controls.Add(this.btnHeatTrends);
            this.flowLayoutPanel1.Controls.Add(this.btnHeatLog);
            this.flowLayoutPanel1.Controls.Add(this.btnRph);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // btnHeatTrends
            // 
            resources.ApplyResources(this.btnHeatTrends, "btnHeatTrends");
            this.btnHeatTrends.Name = "btnHeatTrends";
            this.btnHeatTrends.Tag = "HeatsTrends";
            this.btnHeatTrends.VisualStyle = Burners.Widgets.ButtonStyle.Primary;
            this.btnHeatTrends.Click += new System.EventHandler(this.btnSource_Click);
            // 
            // btnHeatLog
            // 
            resources.ApplyResources(this.btnHeatLog, "btnHeatLog");
            this.btnHeatLog.Name = "btnHeatLog";
            this.btnHeatLog.Tag = "HeatLog";
            this.btnHeatLog.VisualStyle = Burners.Widgets.ButtonStyle.Primary;
            this.btnHeatLog.Click += new System.EventHandler(this.btnSource_Click);
            // 
            // btnRph
            // 
            resources.ApplyResources(this.btnRph, "btnRph");
            this.btnRph.Name = "btnRph";
            this.btnRph.Tag = "Rph";
            this.btnRph.VisualStyle = Burners.Widgets.ButtonStyle.Primary;
            this.btnRph.Click += new System.EventHandler(this.btnSource_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.VisualStyle = Burners.Widgets.ButtonStyle.Secondary;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlButtom
            // 
            resources.ApplyResources(this.pnlButtom, "pnlButtom");
            this.pnlButtom.Controls.Add(this.btnCancel);
            this.pnlButtom.Name = "pnlButtom";
            // 
            // DataSourceSelector
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.pnlButtom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DataSourceSelector";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlButtom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblInfo;
        private Burners.Widgets.CustomButton btnHeatTrends;
        private Burners.Widgets.CustomButton btnHeatLog;
        private Burners.Widgets.CustomButton btnRph;
        private Burners.Widgets.CustomButton btnCancel;
        private System.Windows.Forms.Panel pnlButtom;
    }
}
