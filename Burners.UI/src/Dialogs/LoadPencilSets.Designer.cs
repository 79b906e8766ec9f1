namespace Burners.UI.Dialogs
{
    partial class LoadPencilSets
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadPencilSets));
            this.btnClose = new Burners.Widgets.CustomButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.customGroupBox1 = new Burners.Widgets.CustomGroupBox();
            this.lstPencils = new System.Windows.Forms.ListView();
            this.btnLoad = new Burners.Widgets.CustomButton();
            this.pnlMain.SuspendLayout();
            this.customGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.VisualStyle = Burners.Widgets.ButtonStyle.Secondary;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.customGroupBox1);
            this.pnlMain.Name = "pnlMain";
            // 
            // customGroupBox1
            // 
            resources.ApplyResources(this.customGroupBox1, "customGroupBox1");
            this.customGroupBox1.Controls.Add(this.lstPencils);
            this.customGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.customGroupBox1.Name = "customGroupBox1";
            this.customGroupBox1.TitleHeight = 22;
            // 
            // lstPencils
            // 
            resources.ApplyResources(this.lstPencils, "lstPencils");
            this.lstPencils.FullRowSelect = true;
            this.lstPencils.GridLines = true;
            this.lstPencils.HideSelection = false;
            this.lstPencils.MultiSelect = false;
            this.lstPencils.Name = "lstPencils";
            this.lstPencils.ShowGroups = false;
            this.lstPencils.UseCompatibleStateImageBehavior = false;
            this.lstPencils.View = System.Windows.Forms.View.List;
            this.lstPencils.SelectedIndexChanged += new System.EventHandler(this.lstPencils_SelectedIndexChanged);
            // 
            // btnLoad
            // 
            resources.ApplyResources(this.btnLoad, "btnLoad");
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.VisualStyle = Burners.Widgets.ButtonStyle.Primary;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // LoadPencilSets
            // 
            this.AcceptButton = this.btnLoad;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "LoadPencilSets";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.pnlMain.ResumeLayout(false);
            this.customGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Burners.Widgets.CustomButton btnClose;
        private System.Windows.Forms.Panel pnlMain;
        private Burners.Widgets.CustomGroupBox customGroupBox1;
        private System.Windows.Forms.ListView lstPencils;
        private Burners.Widgets.CustomButton btnLoad;
    }
}
