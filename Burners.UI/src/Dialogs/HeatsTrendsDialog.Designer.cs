namespace Burners.UI.Dialogs
{
    partial class HeatsTrendsDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeatsTrendsDialog));
            this.gprQueryBy = new System.Windows.Forms.GroupBox();
            this.dateRangePanel = new Burners.UI.Compounds.DateRangePanel();
            this.pnlChart = new System.Windows.Forms.Panel();
            this.pnlButtom = new System.Windows.Forms.Panel();
            this.btnClose = new Burners.Widgets.CustomButton();
            this.gprQueryBy.SuspendLayout();
            this.pnlButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // gprQueryBy
            // 
            resources.ApplyResources(this.gprQueryBy, "gprQueryBy");
            this.gprQueryBy.Controls.Add(this.dateRangePanel);
            this.gprQueryBy.ForeColor = System.Drawing.Color.DarkGray;
            this.gprQueryBy.Name = "gprQueryBy";
            this.gprQueryBy.TabStop = false;
            // 
            // dateRangePanel
            // 
            resources.ApplyResources(this.dateRangePanel, "dateRangePanel");
            this.dateRangePanel.From = new System.DateTime(2015, 1, 30, 0, 0, 0, 0);
            this.dateRangePanel.Name = "dateRangePanel";
            this.dateRangePanel.To = new System.DateTime(2015, 1, 30, 12, 22, 32, 134);
            // 
            // pnlChart
            // 
            resources.ApplyResources(this.pnlChart, "pnlChart");
            this.pnlChart.Name = "pnlChart";
            // 
            // pnlButtom
            // 
            resources.ApplyResources(this.pnlButtom, "pnlButtom");
            this.pnlButtom.Controls.Add(this.btnClose);
            this.pnlButtom.Name = "pnlButtom";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.VisualStyle = Burners.Widgets.ButtonStyle.Secondary;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // HeatsTrendsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnClose;
            this.ControlBox = false;
            this.Controls.Add(this.pnlChart);
            this.Controls.Add(this.pnlButtom);
            this.Controls.Add(this.gprQueryBy);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "HeatsTrendsDialog";
            this.Load += new System.EventHandler(this.HeatsTrendsDialog_Load);
            this.gprQueryBy.ResumeLayout(false);
            this.pnlButtom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gprQueryBy;
        private System.Windows.Forms.Panel pnlChart;
        private System.Windows.Forms.Panel pnlButtom;
        private Burners.Widgets.CustomButton btnClose;
        private Burners.UI.Compounds.DateRangePanel dateRangePanel;
    }
}
