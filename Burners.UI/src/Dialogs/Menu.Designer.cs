using Burners.Widgets;
namespace Burners.UI.Dialogs
{
    partial class Menu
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Menu));
            this.pnlOperation = new Burners.Widgets.CustomExpandableGroupBox();
            this.btnAbnormalWaterVapor = new Burners.Widgets.CustomButton();
            this.btnBurnersOperation = new Burners.Widgets.CustomButton();
            this.btnCarbonEstim = new Burners.Widgets.CustomButton();
            this.btnEnergyBalance = new Burners.Widgets.CustomButton();
            this.btnSlagAnalysis = new Burners.Widgets.CustomButton();
            this.btnPerformance = new Burners.Widgets.CustomButton();
            this.pnlConfiguration = new Burners.Widgets.CustomExpandableGroupBox();
            this.btnPreferences = new Burners.Widgets.CustomButton();
            this.btnCalcVars = new Burners.Widgets.CustomButton();
            this.btnUpgrade = new Burners.Widgets.CustomButton();
            this.btnConfiguration = new Burners.Widgets.CustomButton();
            this.pnlAnalysis = new Burners.Widgets.CustomExpandableGroupBox();
            this.btnAnalysisProfile = new Burners.Widgets.CustomButton();
            this.btnClose = new Burners.Widgets.CustomButton();
            this.pnlMain = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.grpCustom = new Burners.Widgets.CustomExpandableGroupBox();
            this.pnlListCustom = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlOperation.SuspendLayout();
            this.pnlConfiguration.SuspendLayout();
            this.pnlAnalysis.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.grpCustom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOperation
            // 
            resources.ApplyResources(this.pnlOperation, "pnlOperation");
            this.pnlOperation.Controls.Add(this.btnAbnormalWaterVapor);
            this.pnlOperation.Controls.Add(this.btnBurnersOperation);
            this.pnlOperation.Controls.Add(this.btnCarbonEstim);
            this.pnlOperation.Controls.Add(this.btnEnergyBalance);
            this.pnlOperation.Controls.Add(this.btnSlagAnalysis);
            this.pnlOperation.Controls.Add(this.btnPerformance);
            this.pnlOperation.Expandable = false;
            this.pnlOperation.ForeColor = System.Drawing.Color.DimGray;
            this.pnlOperation.Mode = Burners.Widgets.gpbMode.ByPercent;
            this.pnlOperation.Name = "pnlOperation";
            this.pnlOperation.TitleBackColor = System.Drawing.Color.Silver;
            this.pnlOperation.UseVisualStyle = false;
            // 
            // btnAbnormalWaterVapor
            // 
            resources.ApplyResources(this.btnAbnormalWaterVapor, "btnAbnormalWaterVapor");
            this.btnAbnormalWaterVapor.BackColor = System.Drawing.Color.SteelBlue;
            this.btnAbnormalWaterVapor.BackColor2 = System.Drawing.Color.LightSteelBlue;
            this.btnAbnormalWaterVapor.ForeColor = System.Drawing.Color.White;
            this.btnAbnormalWaterVapor.Name = "btnAbnormalWaterVapor";
            this.btnAbnormalWaterVapor.Tag = "WaterLeak";
            this.btnAbnormalWaterVapor.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnBurnersOperation
            // 
            resources.ApplyResources(this.btnBurnersOperation, "btnBurnersOperation");
            this.btnBurnersOperation.BackColor = System.Drawing.Color.SteelBlue;
            this.btnBurnersOperation.BackColor2 = System.Drawing.Color.LightSteelBlue;
            this.btnBurnersOperation.ForeColor = System.Drawing.Color.White;
            this.btnBurnersOperation.Name = "btnBurnersOperation";
            this.btnBurnersOperation.Tag = "BurnersOperation";
            this.btnBurnersOperation.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnCarbonEstim
            // 
            resources.ApplyResources(this.btnCarbonEstim, "btnCarbonEstim");
            this.btnCarbonEstim.BackColor = System.Drawing.Color.SteelBlue;
            this.btnCarbonEstim.BackColor2 = System.Drawing.Color.LightSteelBlue;
            this.btnCarbonEstim.ForeColor = System.Drawing.Color.White;
            this.btnCarbonEstim.Name = "btnCarbonEstim";
            this.btnCarbonEstim.Tag = "CarbonEstimation";
            this.btnCarbonEstim.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnEnergyBalance
            // 
            resources.ApplyResources(this.btnEnergyBalance, "btnEnergyBalance");
            this.btnEnergyBalance.BackColor = System.Drawing.Color.SteelBlue;
            this.btnEnergyBalance.BackColor2 = System.Drawing.Color.LightSteelBlue;
            this.btnEnergyBalance.ForeColor = System.Drawing.Color.White;
            this.btnEnergyBalance.Name = "btnEnergyBalance";
            this.btnEnergyBalance.Tag = "EnergyBalance";
            this.btnEnergyBalance.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnSlagAnalysis
            // 
            resources.ApplyResources(this.btnSlagAnalysis, "btnSlagAnalysis");
            this.btnSlagAnalysis.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSlagAnalysis.BackColor2 = System.Drawing.Color.LightSteelBlue;
            this.btnSlagAnalysis.ForeColor = System.Drawing.Color.White;
            this.btnSlagAnalysis.Name = "btnSlagAnalysis";
            this.btnSlagAnalysis.Tag = "SlagAnalysis";
            this.btnSlagAnalysis.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnPerformance
            // 
            resources.ApplyResources(this.btnPerformance, "btnPerformance");
            this.btnPerformance.BackColor = System.Drawing.Color.SteelBlue;
            this.btnPerformance.BackColor2 = System.Drawing.Color.LightSteelBlue;
            this.btnPerformance.ForeColor = System.Drawing.Color.White;
            this.btnPerformance.Name = "btnPerformance";
            this.btnPerformance.Tag = "Performance";
            this.btnPerformance.Click += new System.EventHandler(this.btn_Click);
            // 
            // pnlConfiguration
            // 
            resources.ApplyResources(this.pnlConfiguration, "pnlConfiguration");
            this.pnlConfiguration.Controls.Add(this.btnPreferences);
            this.pnlConfiguration.Controls.Add(this.btnCalcVars);
            this.pnlConfiguration.Controls.Add(this.btnUpgrade);
            this.pnlConfiguration.Controls.Add(this.btnConfiguration);
            this.pnlConfiguration.Expandable = false;
            this.pnlConfiguration.ForeColor = System.Drawing.Color.DimGray;
            this.pnlConfiguration.Mode = Burners.Widgets.gpbMode.ByPercent;
            this.pnlConfiguration.Name = "pnlConfiguration";
            this.pnlConfiguration.TitleBackColor = System.Drawing.Color.Silver;
            this.pnlConfiguration.UseVisualStyle = false;
            // 
            // btnPreferences
            // 
            resources.ApplyResources(this.btnPreferences, "btnPreferences");
            this.btnPreferences.BackColor = System.Drawing.Color.SteelBlue;
            this.btnPreferences.BackColor2 = System.Drawing.Color.LightSteelBlue;
            this.btnPreferences.ForeColor = System.Drawing.Color.White;
            this.btnPreferences.Name = "btnPreferences";
            this.btnPreferences.Tag = "Preferences";
            this.btnPreferences.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnCalcVars
            // 
            resources.ApplyResources(this.btnCalcVars, "btnCalcVars");
            this.btnCalcVars.BackColor = System.Drawing.Color.SteelBlue;
            this.btnCalcVars.BackColor2 = System.Drawing.Color.LightSteelBlue;
            this.btnCalcVars.ForeColor = System.Drawing.Color.White;
            this.btnCalcVars.Name = "btnCalcVars";
            this.btnCalcVars.Tag = "CalculatedVariables";
            this.btnCalcVars.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnUpgrade
            // 
            resources.ApplyResources(this.btnUpgrade, "btnUpgrade");
            this.btnUpgrade.BackColor = System.Drawing.Color.SteelBlue;
            this.btnUpgrade.BackColor2 = System.Drawing.Color.LightSteelBlue;
            this.btnUpgrade.ForeColor = System.Drawing.Color.White;
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Tag = "Upgrade";
            this.btnUpgrade.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnConfiguration
            // 
            resources.ApplyResources(this.btnConfiguration, "btnConfiguration");
            this.btnConfiguration.BackColor = System.Drawing.Color.SteelBlue;
            this.btnConfiguration.BackColor2 = System.Drawing.Color.LightSteelBlue;
            this.btnConfiguration.ForeColor = System.Drawing.Color.White;
            this.btnConfiguration.Name = "btnConfiguration";
            this.btnConfiguration.Tag = "Configuration";
            this.btnConfiguration.Click += new System.EventHandler(this.btn_Click);
            // 
            // pnlAnalysis
            // 
            resources.ApplyResources(this.pnlAnalysis, "pnlAnalysis");
            this.pnlAnalysis.Controls.Add(this.btnAnalysisProfile);
            this.pnlAnalysis.Expandable = false;
            this.pnlAnalysis.ForeColor = System.Drawing.Color.DimGray;
            this.pnlAnalysis.Mode = Burners.Widgets.gpbMode.ByPercent;
            this.pnlAnalysis.Name = "pnlAnalysis";
            this.pnlAnalysis.TitleBackColor = System.Drawing.Color.Silver;
            this.pnlAnalysis.UseVisualStyle = false;
            // 
            // btnAnalysisProfile
            // 
            resources.ApplyResources(this.btnAnalysisProfile, "btnAnalysisProfile");
            this.btnAnalysisProfile.BackColor = System.Drawing.Color.SteelBlue;
            this.btnAnalysisProfile.BackColor2 = System.Drawing.Color.LightSteelBlue;
            this.btnAnalysisProfile.ForeColor = System.Drawing.Color.White;
            this.btnAnalysisProfile.Name = "btnAnalysisProfile";
            this.btnAnalysisProfile.Tag = "AnalysisProfile";
            this.btnAnalysisProfile.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.VisualStyle = Burners.Widgets.ButtonStyle.Close;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.pnlOperation);
            this.pnlMain.Controls.Add(this.pnlAnalysis);
            this.pnlMain.Controls.Add(this.pnlConfiguration);
            this.pnlMain.Name = "pnlMain";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Name = "panel1";
            // 
            // pnlRight
            // 
            resources.ApplyResources(this.pnlRight, "pnlRight");
            this.pnlRight.Controls.Add(this.grpCustom);
            this.pnlRight.Name = "pnlRight";
            // 
            // grpCustom
            // 
            resources.ApplyResources(this.grpCustom, "grpCustom");
            this.grpCustom.Controls.Add(this.pnlListCustom);
            this.grpCustom.Expandable = false;
            this.grpCustom.ForeColor = System.Drawing.Color.DimGray;
            this.grpCustom.Mode = Burners.Widgets.gpbMode.ByPercent;
            this.grpCustom.Name = "grpCustom";
            this.grpCustom.TitleBackColor = System.Drawing.Color.Silver;
            this.grpCustom.UseVisualStyle = false;
            // 
            // pnlListCustom
            // 
            resources.ApplyResources(this.pnlListCustom, "pnlListCustom");
            this.pnlListCustom.Name = "pnlListCustom";
            // 
            // Menu
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnClose;
            this.ControlBox = false;
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Menu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Menu_Load);
            this.Leave += new System.EventHandler(this.Menu_Leave);
            this.pnlOperation.ResumeLayout(false);
            this.pnlConfiguration.ResumeLayout(false);
            this.pnlAnalysis.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.grpCustom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CustomExpandableGroupBox pnlOperation;
        private CustomExpandableGroupBox pnlConfiguration;
        private CustomExpandableGroupBox pnlAnalysis;
        private CustomButton btnClose;
        private CustomButton btnBurnersOperation;
        private CustomButton btnCarbonEstim;
        private CustomButton btnEnergyBalance;
        private CustomButton btnSlagAnalysis;
        private CustomButton btnPerformance;
        private CustomButton btnAnalysisProfile;
        private CustomButton btnConfiguration;
        private CustomButton btnUpgrade;
        private CustomButton btnCalcVars;
        private CustomButton btnPreferences;
        private System.Windows.Forms.FlowLayoutPanel pnlMain;
        private System.Windows.Forms.Panel panel1;
        private CustomButton btnAbnormalWaterVapor;
        private System.Windows.Forms.Panel pnlRight;
        private CustomExpandableGroupBox grpCustom;
        private System.Windows.Forms.FlowLayoutPanel pnlListCustom;
    }
}
