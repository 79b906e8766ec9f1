namespace Burners.UI.Screens
{
    partial class EnergyAndMassBalance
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnergyAndMassBalance));
            Burners.UI.Model.HeatSheetsLoader heatSheetsLoader1 = new Burners.UI.Model.HeatSheetsLoader();
            Burners.UI.Model.SlagSamplesLoader slagSamplesLoader1 = new Burners.UI.Model.SlagSamplesLoader();
            this.pnlRoot = new System.Windows.Forms.Panel();
            this.pnlCenter = new System.Windows.Forms.Panel();
            this.pnlCharts = new System.Windows.Forms.TableLayoutPanel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.screenScalesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.scaleSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.bwrHeatasAndSamples = new Burners.UI.Compounds.TimeLineHeatsSamplesBrowser();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlRoot.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            resources.ApplyResources(this.pnlRoot, "pnlRoot");
            this.pnlRoot.Controls.Add(this.pnlCenter);
            this.pnlRoot.Controls.Add(this.pnlBottom);
            this.pnlRoot.Controls.Add(this.pnlTop);
            this.pnlRoot.Name = "pnlRoot";
            this.toolTip.SetToolTip(this.pnlRoot, resources.GetString("pnlRoot.ToolTip"));
            // 
            // pnlCenter
            // 
            resources.ApplyResources(this.pnlCenter, "pnlCenter");
            this.pnlCenter.Controls.Add(this.pnlCharts);
            this.pnlCenter.Name = "pnlCenter";
            this.toolTip.SetToolTip(this.pnlCenter, resources.GetString("pnlCenter.ToolTip"));
            // 
            // pnlCharts
            // 
            resources.ApplyResources(this.pnlCharts, "pnlCharts");
            this.pnlCharts.Name = "pnlCharts";
            this.toolTip.SetToolTip(this.pnlCharts, resources.GetString("pnlCharts.ToolTip"));
            // 
            // pnlBottom
            // 
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.BackColor = System.Drawing.Color.DarkGray;
            this.pnlBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBottom.Controls.Add(this.statusStrip1);
            this.pnlBottom.Name = "pnlBottom";
            this.toolTip.SetToolTip(this.pnlBottom, resources.GetString("pnlBottom.ToolTip"));
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitButton1,
            this.toolStripStatusLabel1});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Stretch = false;
            this.toolTip.SetToolTip(this.statusStrip1, resources.GetString("statusStrip1.ToolTip"));
            // 
            // toolStripSplitButton1
            // 
            resources.ApplyResources(this.toolStripSplitButton1, "toolStripSplitButton1");
            this.toolStripSplitButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.screenScalesToolStripMenuItem,
            this.toolStripSeparator1,
            this.scaleSettingsToolStripMenuItem});
            this.toolStripSplitButton1.Image = global::Burners.UI.Properties.Resources.settings_16x16;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            // 
            // screenScalesToolStripMenuItem
            // 
            resources.ApplyResources(this.screenScalesToolStripMenuItem, "screenScalesToolStripMenuItem");
            this.screenScalesToolStripMenuItem.Name = "screenScalesToolStripMenuItem";
            this.screenScalesToolStripMenuItem.Click += new System.EventHandler(this.screenScalesToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // scaleSettingsToolStripMenuItem
            // 
            resources.ApplyResources(this.scaleSettingsToolStripMenuItem, "scaleSettingsToolStripMenuItem");
            this.scaleSettingsToolStripMenuItem.Name = "scaleSettingsToolStripMenuItem";
            this.scaleSettingsToolStripMenuItem.Click += new System.EventHandler(this.scaleSettingsToolStripMenuItem_Click);
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Controls.Add(this.bwrHeatasAndSamples);
            this.pnlTop.Name = "pnlTop";
            this.toolTip.SetToolTip(this.pnlTop, resources.GetString("pnlTop.ToolTip"));
            // 
            // bwrHeatasAndSamples
            // 
            resources.ApplyResources(this.bwrHeatasAndSamples, "bwrHeatasAndSamples");
            this.bwrHeatasAndSamples.AllowSamplingNavigation = false;
            this.bwrHeatasAndSamples.BackColor = System.Drawing.Color.White;
            this.bwrHeatasAndSamples.HeatSheetsLoader = heatSheetsLoader1;
            this.bwrHeatasAndSamples.IsCurrentHeatFollowing = false;
            this.bwrHeatasAndSamples.Name = "bwrHeatasAndSamples";
            this.bwrHeatasAndSamples.SlagSamplesLoader = slagSamplesLoader1;
            this.toolTip.SetToolTip(this.bwrHeatasAndSamples, resources.GetString("bwrHeatasAndSamples.ToolTip"));
            // 
            // EnergyAndMassBalance
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlRoot);
            this.Name = "EnergyAndMassBalance";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.EnergyAndMassBalance_Load);
            this.Controls.SetChildIndex(this.pnlRoot, 0);
            this.pnlRoot.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlRoot;
        private System.Windows.Forms.Panel pnlCenter;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.TableLayoutPanel pnlCharts;
        private Burners.UI.Compounds.TimeLineHeatsSamplesBrowser bwrHeatasAndSamples;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem scaleSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem screenScalesToolStripMenuItem;
    }
}
