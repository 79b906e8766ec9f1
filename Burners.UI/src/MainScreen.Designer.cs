namespace Burners.UI
{
    partial class MainScreen
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainScreen));
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOverview = new Burners.Widgets.CustomButton();
            this.btnBurnersOperation = new Burners.Widgets.CustomButton();
            this.btnCarbonEstim = new Burners.Widgets.CustomButton();
            this.btnEnergyBalance = new Burners.Widgets.CustomButton();
            this.btnSlagAnalysis = new Burners.Widgets.CustomButton();
            this.btnPerformance = new Burners.Widgets.CustomButton();
            this.btnAlarms = new Burners.Widgets.CustomButton();
            this.btnMenu = new Burners.Widgets.CustomButton();
            this.btnAccess = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.JALBEVIOLogo = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnGoBack = new Burners.Widgets.ArrowButton();
            this.bevelControl2 = new Burners.Widgets.BevelControl();
            this.btnGoForward = new Burners.Widgets.ArrowButton();
            this.lblDateTime = new System.Windows.Forms.Label();
            this.btnClose = new Burners.Widgets.CustomButton();
            this.bevelControl1 = new Burners.Widgets.BevelControl();
            this.ledProcStatus = new Burners.Widgets.Led();
            this.ledModbus = new Burners.Widgets.Led();
            this.ledWebServer = new Burners.Widgets.Data.DataLed();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.tmrDateTimeUpdate = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipServerMsgs = new System.Windows.Forms.ToolTip(this.components);
            this.tmrBlinkAlarmBtn = new System.Windows.Forms.Timer(this.components);
            this.tmrProcStatus = new System.Windows.Forms.Timer(this.components);
            this.toolTipAsyncProc = new System.Windows.Forms.ToolTip(this.components);
            this.dhModbusAlive = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhModbusOnline = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhModuleCarbonEstimation = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhModuleEnergyBalance = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhModuleSlagAnalysis = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhHeatNumber = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhAccessPrivilege = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhModuleEnergyAndMassBalance = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhRegulatorShadowMode = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhHideOnShadow = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhCORising = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhCOHigh = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhWaterVaporRising = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhWaterVaporHigh = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhSampleAlarmRecom = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhSmartFurnaceNotActive = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhLowFumePressure = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhHighZoloTemperature = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhHighPitchTemperature = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhHighCatchTemperature = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhLowPitchWater = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhLowCatchWater = new Burners.Widgets.Data.DataHolder(this.components);
            this.pnlHeader.SuspendLayout();
            this.pnlMenu.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.JALBEVIOLogo)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.pnlMenu);
            this.pnlHeader.Controls.Add(this.panel2);
            this.pnlHeader.Controls.Add(this.panel1);
            this.pnlHeader.Controls.Add(this.bevelControl1);
            this.pnlHeader.Controls.Add(this.ledProcStatus);
            this.pnlHeader.Controls.Add(this.ledModbus);
            this.pnlHeader.Controls.Add(this.ledWebServer);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // pnlMenu
            // 
            resources.ApplyResources(this.pnlMenu, "pnlMenu");
            this.pnlMenu.Controls.Add(this.btnOverview);
            this.pnlMenu.Controls.Add(this.btnBurnersOperation);
            this.pnlMenu.Controls.Add(this.btnCarbonEstim);
            this.pnlMenu.Controls.Add(this.btnEnergyBalance);
            this.pnlMenu.Controls.Add(this.btnSlagAnalysis);
            this.pnlMenu.Controls.Add(this.btnPerformance);
            this.pnlMenu.Controls.Add(this.btnAlarms);
            this.pnlMenu.Controls.Add(this.btnMenu);
            this.pnlMenu.Controls.Add(this.btnAccess);
            this.pnlMenu.Name = "pnlMenu";
            // 
            // btnOverview
            // 
            this.btnOverview.BackColor = System.Drawing.Color.SteelBlue;
            this.btnOverview.BackColor2 = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.btnOverview, "btnOverview");
            this.btnOverview.ForeColor = System.Drawing.Color.White;
            this.btnOverview.Name = "btnOverview";
            this.btnOverview.Tag = "Overview";
            this.btnOverview.Click += new System.EventHandler(this.btnOperationOverview_Click);
            // 
            // btnBurnersOperation
            // 
            this.btnBurnersOperation.BackColor = System.Drawing.Color.SteelBlue;
            this.btnBurnersOperation.BackColor2 = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.btnBurnersOperation, "btnBurnersOperation");
            this.btnBurnersOperation.ForeColor = System.Drawing.Color.White;
            this.btnBurnersOperation.Name = "btnBurnersOperation";
            this.btnBurnersOperation.Tag = "BurnersOperation";
            this.btnBurnersOperation.Click += new System.EventHandler(this.btnOperationOverview_Click);
            // 
            // btnCarbonEstim
            // 
            this.btnCarbonEstim.BackColor = System.Drawing.Color.SteelBlue;
            this.btnCarbonEstim.BackColor2 = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.btnCarbonEstim, "btnCarbonEstim");
            this.btnCarbonEstim.ForeColor = System.Drawing.Color.White;
            this.btnCarbonEstim.Name = "btnCarbonEstim";
            this.btnCarbonEstim.Tag = "CarbonEstimation";
            this.btnCarbonEstim.Click += new System.EventHandler(this.btnOperationOverview_Click);
            // 
            // btnEnergyBalance
            // 
            this.btnEnergyBalance.BackColor = System.Drawing.Color.SteelBlue;
            this.btnEnergyBalance.BackColor2 = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.btnEnergyBalance, "btnEnergyBalance");
            this.btnEnergyBalance.ForeColor = System.Drawing.Color.White;
            this.btnEnergyBalance.Name = "btnEnergyBalance";
            this.btnEnergyBalance.Tag = "EnergyBalance";
            this.btnEnergyBalance.Click += new System.EventHandler(this.btnOperationOverview_Click);
            // 
            // btnSlagAnalysis
            // 
            this.btnSlagAnalysis.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSlagAnalysis.BackColor2 = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.btnSlagAnalysis, "btnSlagAnalysis");
            this.btnSlagAnalysis.ForeColor = System.Drawing.Color.White;
            this.btnSlagAnalysis.Name = "btnSlagAnalysis";
            this.btnSlagAnalysis.Tag = "SlagAnalysis";
            this.btnSlagAnalysis.Click += new System.EventHandler(this.btnOperationOverview_Click);
            // 
            // btnPerformance
            // 
            this.btnPerformance.BackColor = System.Drawing.Color.SteelBlue;
            this.btnPerformance.BackColor2 = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.btnPerformance, "btnPerformance");
            this.btnPerformance.ForeColor = System.Drawing.Color.White;
            this.btnPerformance.Name = "btnPerformance";
            this.btnPerformance.Tag = "Performance";
            this.btnPerformance.Click += new System.EventHandler(this.btnOperationOverview_Click);
            // 
            // btnAlarms
            // 
            this.btnAlarms.BackColor = System.Drawing.Color.SteelBlue;
            this.btnAlarms.BackColor2 = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this.btnAlarms, "btnAlarms");
            this.btnAlarms.ForeColor = System.Drawing.Color.White;
            this.btnAlarms.Name = "btnAlarms";
            this.btnAlarms.Tag = "Alarms";
            this.btnAlarms.Click += new System.EventHandler(this.btnOperationOverview_Click);
            // 
            // btnMenu
            // 
            resources.ApplyResources(this.btnMenu, "btnMenu");
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Tag = "";
            this.btnMenu.VisualStyle = Burners.Widgets.ButtonStyle.Menu;
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // btnAccess
            // 
            this.btnAccess.Image = global::Burners.UI.Properties.Resources.lock_24x24;
            resources.ApplyResources(this.btnAccess, "btnAccess");
            this.btnAccess.Name = "btnAccess";
            this.btnAccess.UseVisualStyleBackColor = true;
            this.btnAccess.Click += new System.EventHandler(this.btnAccess_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.JALBEVIOLogo);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.label7.Name = "label7";
            // 
            // JALBEVIOLogo
            // 
            this.JALBEVIOLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.JALBEVIOLogo, "JALBEVIOLogo");
            this.JALBEVIOLogo.Name = "JALBEVIOLogo";
            this.JALBEVIOLogo.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnGoBack);
            this.panel1.Controls.Add(this.bevelControl2);
            this.panel1.Controls.Add(this.btnGoForward);
            this.panel1.Controls.Add(this.lblDateTime);
            this.panel1.Controls.Add(this.btnClose);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnGoBack
            // 
            this.btnGoBack.BackColor1 = System.Drawing.Color.LightGray;
            this.btnGoBack.BackColor2 = System.Drawing.Color.Gray;
            this.btnGoBack.Direction = Burners.Widgets.ArrowButtonDirection.Left;
            resources.ApplyResources(this.btnGoBack, "btnGoBack");
            this.btnGoBack.Name = "btnGoBack";
            this.btnGoBack.Click += new System.EventHandler(this.btnGoBack_Click);
            // 
            // bevelControl2
            // 
            this.bevelControl2.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl2.BevelType = Burners.Widgets.BevelType.Vertical;
            resources.ApplyResources(this.bevelControl2, "bevelControl2");
            this.bevelControl2.Name = "bevelControl2";
            // 
            // btnGoForward
            // 
            this.btnGoForward.BackColor1 = System.Drawing.Color.LightGray;
            this.btnGoForward.BackColor2 = System.Drawing.Color.Gray;
            resources.ApplyResources(this.btnGoForward, "btnGoForward");
            this.btnGoForward.Name = "btnGoForward";
            this.btnGoForward.Click += new System.EventHandler(this.btnGoForward_Click);
            // 
            // lblDateTime
            // 
            this.lblDateTime.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDateTime, "lblDateTime");
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.MouseEnter += new System.EventHandler(this.lblDateTime_MouseEnter);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.VisualStyle = Burners.Widgets.ButtonStyle.Close;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // bevelControl1
            // 
            this.bevelControl1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bevelControl1, "bevelControl1");
            this.bevelControl1.Name = "bevelControl1";
            // 
            // ledProcStatus
            // 
            this.ledProcStatus.Active = true;
            resources.ApplyResources(this.ledProcStatus, "ledProcStatus");
            this.ledProcStatus.Name = "ledProcStatus";
            this.toolTipServerMsgs.SetToolTip(this.ledProcStatus, resources.GetString("ledProcStatus.ToolTip"));
            this.ledProcStatus.Click += new System.EventHandler(this.ledProcStatus_Click);
            // 
            // ledModbus
            // 
            resources.ApplyResources(this.ledModbus, "ledModbus");
            this.ledModbus.Name = "ledModbus";
            this.toolTipServerMsgs.SetToolTip(this.ledModbus, resources.GetString("ledModbus.ToolTip"));
            this.toolTip.SetToolTip(this.ledModbus, resources.GetString("ledModbus.ToolTip1"));
            // 
            // ledWebServer
            // 
            this.ledWebServer.DataSourcePath = "Alarms.WebAvailable";
            resources.ApplyResources(this.ledWebServer, "ledWebServer");
            this.ledWebServer.Name = "ledWebServer";
            // 
            // pnlBody
            // 
            resources.ApplyResources(this.pnlBody, "pnlBody");
            this.pnlBody.Name = "pnlBody";
            // 
            // tmrDateTimeUpdate
            // 
            this.tmrDateTimeUpdate.Interval = 500;
            this.tmrDateTimeUpdate.Tick += new System.EventHandler(this.tmrDateTimeUpdate_Tick);
            // 
            // toolTipServerMsgs
            // 
            this.toolTipServerMsgs.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toolTipServerMsgs.ForeColor = System.Drawing.Color.Black;
            this.toolTipServerMsgs.IsBalloon = true;
            this.toolTipServerMsgs.ShowAlways = true;
            this.toolTipServerMsgs.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipServerMsgs.ToolTipTitle = "Server Message";
            this.toolTipServerMsgs.UseAnimation = false;
            this.toolTipServerMsgs.UseFading = false;
            // 
            // tmrBlinkAlarmBtn
            // 
            this.tmrBlinkAlarmBtn.Interval = 501;
            this.tmrBlinkAlarmBtn.Tick += new System.EventHandler(this.tmrBlinkAlarmBtn_Tick);
            // 
            // tmrProcStatus
            // 
            this.tmrProcStatus.Interval = 2000;
            this.tmrProcStatus.Tick += new System.EventHandler(this.tmrProcStatus_Tick);
            // 
            // toolTipAsyncProc
            // 
            this.toolTipAsyncProc.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toolTipAsyncProc.ForeColor = System.Drawing.Color.Black;
            this.toolTipAsyncProc.IsBalloon = true;
            this.toolTipAsyncProc.ShowAlways = true;
            this.toolTipAsyncProc.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipAsyncProc.ToolTipTitle = "Async Running Process Status";
            this.toolTipAsyncProc.UseAnimation = false;
            this.toolTipAsyncProc.UseFading = false;
            // 
            // dhModbusAlive
            // 
            this.dhModbusAlive.DataSourcePath = "Alarms.ModbusAlive";
            this.dhModbusAlive.ValueChanged += new System.EventHandler(this.dhModbus_ValueChange);
            // 
            // dhModbusOnline
            // 
            this.dhModbusOnline.DataSourcePath = "Alarms.ModbusOnline";
            this.dhModbusOnline.ValueChanged += new System.EventHandler(this.dhModbus_ValueChange);
            // 
            // dhModuleCarbonEstimation
            // 
            this.dhModuleCarbonEstimation.DataSourcePath = "GeneralSettings.ModuleRules.[Name=CarbonEstimation].Enabled";
            this.dhModuleCarbonEstimation.ValueChanged += new System.EventHandler(this.dhModuleCarbonEstimation_ValueChanged);
            // 
            // dhModuleEnergyBalance
            // 
            this.dhModuleEnergyBalance.DataSourcePath = "GeneralSettings.ModuleRules.[Name=EnergyBalance].Enabled";
            this.dhModuleEnergyBalance.ValueChanged += new System.EventHandler(this.dhModuleEnergyBalance_ValueChanged);
            // 
            // dhModuleSlagAnalysis
            // 
            this.dhModuleSlagAnalysis.DataSourcePath = "GeneralSettings.ModuleRules.[Name=SlagAnalysis].Enabled";
            this.dhModuleSlagAnalysis.ValueChanged += new System.EventHandler(this.dhModuleSlagAnalysis_ValueChanged);
            // 
            // dhHeatNumber
            // 
            this.dhHeatNumber.DataSourcePath = "CurrentHeat.HeatNumber";
            this.dhHeatNumber.ValueChanged += new System.EventHandler(this.dhHeatNumber_ValueChanged);
            // 
            // dhAccessPrivilege
            // 
            this.dhAccessPrivilege.DataSourcePath = "Access.Privilege";
            this.dhAccessPrivilege.ValueChanged += new System.EventHandler(this.dhAccessPrivilege_ValueChanged);
            // 
            // dhModuleEnergyAndMassBalance
            // 
            this.dhModuleEnergyAndMassBalance.DataSourcePath = "GeneralSettings.ModuleRules.[Name=EnergyAndMassBalance].Enabled";
            this.dhModuleEnergyAndMassBalance.ValueChanged += new System.EventHandler(this.dhModuleEnergyBalance_ValueChanged);
            // 
            // dhRegulatorShadowMode
            // 
            this.dhRegulatorShadowMode.DataSourcePath = "HeatStatus.RegulatorShadowMode";
            this.dhRegulatorShadowMode.ValueChanged += new System.EventHandler(this.dhRegulatorShadowMode_ValueChanged);
            // 
            // dhHideOnShadow
            // 
            this.dhHideOnShadow.DataSourcePath = "GeneralSettings.HmiHideOnShadow";
            this.dhHideOnShadow.ValueChanged += new System.EventHandler(this.dhHideOnShadow_ValueChanged);
            // 
            // dhCORising
            // 
            this.dhCORising.DataSourcePath = "Alarms.COConcentrationRising";
            this.dhCORising.ValueChanged += new System.EventHandler(this.dhCORising_ValueChanged);
            // 
            // dhCOHigh
            // 
            this.dhCOHigh.DataSourcePath = "Alarms.COConcentrationHigh";
            this.dhCOHigh.ValueChanged += new System.EventHandler(this.dhCOHigh_ValueChanged);
            // 
            // dhWaterVaporRising
            // 
            this.dhWaterVaporRising.DataSourcePath = "Alarms.WaterVaporAccumRising";
            this.dhWaterVaporRising.ValueChanged += new System.EventHandler(this.dhWaterVaporRising_ValueChanged);
            // 
            // dhWaterVaporHigh
            // 
            this.dhWaterVaporHigh.DataSourcePath = "Alarms.WaterVaporAccumHigh";
            this.dhWaterVaporHigh.ValueChanged += new System.EventHandler(this.dhWaterVaporHigh_ValueChanged);
            // 
            // dhSampleAlarmRecom
            // 
            this.dhSampleAlarmRecom.DataSourcePath = "HeatStatus.SampleRecommended";
            this.dhSampleAlarmRecom.ValueChanged += new System.EventHandler(this.dhSampleAlarmRecom_ValueChanged);
            // 
            // dhSmartFurnaceNotActive
            // 
            this.dhSmartFurnaceNotActive.DataSourcePath = "Alarms.SmartFceNotActive";
            this.dhSmartFurnaceNotActive.ValueChanged += new System.EventHandler(this.dhSmartFurnaceNotActive_ValueChanged);
            // 
            // dhLowFumePressure
            // 
            this.dhLowFumePressure.DataSourcePath = "Alarms.LowFumeExtractionPressure";
            this.dhLowFumePressure.ValueChanged += new System.EventHandler(this.dhLowFumePressure_ValueChanged);
            // 
            // dhHighZoloTemperature
            // 
            this.dhHighZoloTemperature.DataSourcePath = "Alarms.HighZoloControlCabinetTemp";
            this.dhHighZoloTemperature.ValueChanged += new System.EventHandler(this.dhHighZoloTemperature_ValueChanged);
            // 
            // dhHighPitchTemperature
            // 
            this.dhHighPitchTemperature.DataSourcePath = "Alarms.HighGasPitchSensorTemp";
            this.dhHighPitchTemperature.ValueChanged += new System.EventHandler(this.dhHighPitchTemperature_ValueChanged);
            // 
            // dhHighCatchTemperature
            // 
            this.dhHighCatchTemperature.DataSourcePath = "Alarms.HighGasCatchSensorTemp";
            this.dhHighCatchTemperature.ValueChanged += new System.EventHandler(this.dhHighCatchTemperature_ValueChanged);
            // 
            // dhLowPitchWater
            // 
            this.dhLowPitchWater.DataSourcePath = "Alarms.LowGasPitchSensorWaterFlow";
            this.dhLowPitchWater.ValueChanged += new System.EventHandler(this.dhLowPitchWater_ValueChanged);
            // 
            // dhLowCatchWater
            // 
            this.dhLowCatchWater.DataSourcePath = "Alarms.LowGasCatchSensorWaterFlow";
            this.dhLowCatchWater.ValueChanged += new System.EventHandler(this.dhLowCatchWater_ValueChanged);
            // 
            // MainScreen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlHeader);
            this.KeyPreview = true;
            this.Name = "MainScreen";
            this.Load += new System.EventHandler(this.MainScreen_Load);
            this.Shown += new System.EventHandler(this.MainScreen_Shown);
            this.pnlHeader.ResumeLayout(false);
            this.pnlMenu.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.JALBEVIOLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlHeader;
        internal System.Windows.Forms.PictureBox JALBEVIOLogo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pnlBody;
        private Burners.Widgets.ArrowButton btnGoForward;
        private Burners.Widgets.ArrowButton btnGoBack;
        private Burners.Widgets.CustomButton btnClose;
        private System.Windows.Forms.Label lblDateTime;
        private System.Windows.Forms.Timer tmrDateTimeUpdate;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolTip toolTipServerMsgs;
        private System.Windows.Forms.Timer tmrBlinkAlarmBtn;
        private Burners.Widgets.CustomButton btnCarbonEstim;
        private Burners.Widgets.CustomButton btnBurnersOperation;
        private Burners.Widgets.CustomButton btnMenu;
        private Burners.Widgets.CustomButton btnAlarms;
        private Burners.Widgets.CustomButton btnPerformance;
        private Burners.Widgets.CustomButton btnSlagAnalysis;
        private Burners.Widgets.CustomButton btnEnergyBalance;
        private Burners.Widgets.Data.DataLed ledWebServer;
        private Burners.Widgets.CustomButton btnOverview;
        private Burners.Widgets.Data.DataHolder dhModbusAlive;
        private Burners.Widgets.Data.DataHolder dhModbusOnline;
        private Burners.Widgets.Led ledModbus;
        private System.Windows.Forms.FlowLayoutPanel pnlMenu;
        private Burners.Widgets.Data.DataHolder dhModuleCarbonEstimation;
        private Burners.Widgets.Data.DataHolder dhModuleEnergyBalance;
        private Burners.Widgets.Data.DataHolder dhModuleSlagAnalysis;
        private Burners.Widgets.Data.DataHolder dhHeatNumber;
        private System.Windows.Forms.Button btnAccess;
        private Burners.Widgets.Data.DataHolder dhAccessPrivilege;
        private Burners.Widgets.BevelControl bevelControl1;
        private Burners.Widgets.Led ledProcStatus;
        private System.Windows.Forms.Timer tmrProcStatus;
        private System.Windows.Forms.Panel panel1;
        private Burners.Widgets.BevelControl bevelControl2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolTip toolTipAsyncProc;
        private Burners.Widgets.Data.DataHolder dhModuleEnergyAndMassBalance;
        private Burners.Widgets.Data.DataHolder dhRegulatorShadowMode;
        private Burners.Widgets.Data.DataHolder dhHideOnShadow;
        private Burners.Widgets.Data.DataHolder dhCORising;
        private Burners.Widgets.Data.DataHolder dhCOHigh;
        private Burners.Widgets.Data.DataHolder dhWaterVaporRising;
        private Burners.Widgets.Data.DataHolder dhWaterVaporHigh;
        private Burners.Widgets.Data.DataHolder dhSampleAlarmRecom;
        private Burners.Widgets.Data.DataHolder dhSmartFurnaceNotActive;
        private Burners.Widgets.Data.DataHolder dhLowFumePressure;
        private Burners.Widgets.Data.DataHolder dhHighZoloTemperature;
        private Burners.Widgets.Data.DataHolder dhHighPitchTemperature;
        private Burners.Widgets.Data.DataHolder dhHighCatchTemperature;
        private Burners.Widgets.Data.DataHolder dhLowPitchWater;
        private Burners.Widgets.Data.DataHolder dhLowCatchWater;
    }
}
