namespace Burners.UI.Dialogs
{
    partial class HeatsBrowser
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeatsBrowser));
            this.multiDayHeatsBrowser = new Burners.UI.Compounds.MultiDayHeatsBrowser();
            this.btnCancel = new Burners.Widgets.CustomButton();
            this.SuspendLayout();
            // 
            // multiDayHeatsBrowser
            // 
            resources.ApplyResources(this.multiDayHeatsBrowser, "multiDayHeatsBrowser");
            this.multiDayHeatsBrowser.BackColor = System.Drawing.Color.White;
            this.multiDayHeatsBrowser.Name = "multiDayHeatsBrowser";
            this.multiDayHeatsBrowser.SelectedDate = new System.DateTime(2016, 10, 31, 0, 0, 0, 0);
            this.multiDayHeatsBrowser.HeatChanged += new Burners.UI.Compounds.MultiDayHeatsBrowser.HeatSelectedChanged(this.multiDayHeatsBrowser_HeatChanged);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.VisualStyle = Burners.Widgets.ButtonStyle.Secondary;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // HeatsBrowser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.multiDayHeatsBrowser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "HeatsBrowser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        #endregion

        private Burners.UI.Compounds.MultiDayHeatsBrowser multiDayHeatsBrowser;
        private Burners.Widgets.CustomButton btnCancel;
    }
}
