namespace Burners.UI.Screens
{
    partial class Preferences
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Preferences));
            this.tabControlPreferences = new System.Windows.Forms.TabControl();
            this.tabPagePreferences = new System.Windows.Forms.TabPage();
            this.preferences1 = new Burners.UI.Compounds.Configuration.Preferences();
            this.tabPageHeatLogsVars = new System.Windows.Forms.TabPage();
            this.btnShowPackageViewer = new Burners.Widgets.CustomButton();
            this.heatLogVarsManagerEditor = new Burners.UI.Compounds.HeatLogVarsManagerEditor();
            this.tabPageHeatTrendsVars = new System.Windows.Forms.TabPage();
            this.heatsTrendsVarsManagerEditor = new Burners.UI.Compounds.HeatsTrendsVarsManagerEditor();
            this.dhAccessPrivilege = new Burners.Widgets.Data.DataHolder(this.components);
            this.tabControlPreferences.SuspendLayout();
            this.tabPagePreferences.SuspendLayout();
            this.tabPageHeatLogsVars.SuspendLayout();
            this.tabPageHeatTrendsVars.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlPreferences
            // 
            resources.ApplyResources(this.tabControlPreferences, "tabControlPreferences");
            this.tabControlPreferences.Controls.Add(this.tabPagePreferences);
            this.tabControlPreferences.Controls.Add(this.tabPageHeatLogsVars);
            this.tabControlPreferences.Controls.Add(this.tabPageHeatTrendsVars);
            this.tabControlPreferences.Name = "tabControlPreferences";
            this.tabControlPreferences.SelectedIndex = 0;
            // 
            // tabPagePreferences
            // 
            resources.ApplyResources(this.tabPagePreferences, "tabPagePreferences");
            this.tabPagePreferences.Controls.Add(this.preferences1);
            this.tabPagePreferences.Name = "tabPagePreferences";
            this.tabPagePreferences.UseVisualStyleBackColor = true;
            // 
            // preferences1
            // 
            resources.ApplyResources(this.preferences1, "preferences1");
            this.preferences1.Name = "preferences1";
            // 
            // tabPageHeatLogsVars
            // 
            resources.ApplyResources(this.tabPageHeatLogsVars, "tabPageHeatLogsVars");
            this.tabPageHeatLogsVars.Controls.Add(this.btnShowPackageViewer);
            this.tabPageHeatLogsVars.Controls.Add(this.heatLogVarsManagerEditor);
            this.tabPageHeatLogsVars.Name = "tabPageHeatLogsVars";
            this.tabPageHeatLogsVars.UseVisualStyleBackColor = true;
            // 
            // btnShowPackageViewer
            // 
            resources.ApplyResources(this.btnShowPackageViewer, "btnShowPackageViewer");
            this.btnShowPackageViewer.ButtonType = Burners.Widgets.ButtonType.Navigation;
            this.btnShowPackageViewer.Name = "btnShowPackageViewer";
            this.btnShowPackageViewer.VisualStyle = Burners.Widgets.ButtonStyle.Flat;
            this.btnShowPackageViewer.Click += new System.EventHandler(this.btnShowPackageViewer_Click);
            // 
            // heatLogVarsManagerEditor
            // 
            resources.ApplyResources(this.heatLogVarsManagerEditor, "heatLogVarsManagerEditor");
            this.heatLogVarsManagerEditor.Name = "heatLogVarsManagerEditor";
            // 
            // tabPageHeatTrendsVars
            // 
            resources.ApplyResources(this.tabPageHeatTrendsVars, "tabPageHeatTrendsVars");
            this.tabPageHeatTrendsVars.Controls.Add(this.heatsTrendsVarsManagerEditor);
            this.tabPageHeatTrendsVars.Name = "tabPageHeatTrendsVars";
            this.tabPageHeatTrendsVars.UseVisualStyleBackColor = true;
            // 
            // heatsTrendsVarsManagerEditor
            // 
            resources.ApplyResources(this.heatsTrendsVarsManagerEditor, "heatsTrendsVarsManagerEditor");
            this.heatsTrendsVarsManagerEditor.Name = "heatsTrendsVarsManagerEditor";
            // 
            // dhAccessPrivilege
            // 
            this.dhAccessPrivilege.DataSourcePath = "Access.Privilege";
            this.dhAccessPrivilege.ValueChanged += new System.EventHandler(this.dhAccessPrivilege_ValueChanged);
            // 
            // Preferences
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tabControlPreferences);
            this.Name = "Preferences";
            this.Controls.SetChildIndex(this.tabControlPreferences, 0);
            this.tabControlPreferences.ResumeLayout(false);
            this.tabPagePreferences.ResumeLayout(false);
            this.tabPageHeatLogsVars.ResumeLayout(false);
            this.tabPageHeatTrendsVars.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControlPreferences;
        private System.Windows.Forms.TabPage tabPagePreferences;
        private System.Windows.Forms.TabPage tabPageHeatLogsVars;
        private Burners.UI.Compounds.Configuration.Preferences preferences1;
        private Burners.Widgets.CustomButton btnShowPackageViewer;
        private Burners.Widgets.Data.DataHolder dhAccessPrivilege;
        private System.Windows.Forms.TabPage tabPageHeatTrendsVars;
        private Burners.UI.Compounds.HeatLogVarsManagerEditor heatLogVarsManagerEditor;
        private Burners.UI.Compounds.HeatsTrendsVarsManagerEditor heatsTrendsVarsManagerEditor;
    }
}
