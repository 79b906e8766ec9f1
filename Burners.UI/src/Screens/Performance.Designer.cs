using System.Windows.Forms;

using Burners.Diagnostics;
using Burners.UI.Compounds;
using Burners.Widgets;
using Burners.Widgets.Data;

namespace Burners.UI.Screens {
    partial class Performance {
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Performance));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlHeatTrends = new Burners.Widgets.CustomGroupBox();
            this.heatsTrends = new Burners.UI.Compounds.HeatsTrends();
            this.lblFreeO2PerTonUnits = new Burners.Widgets.CustomLabel();
            this.lblFreeO2PerTon = new Burners.Widgets.CustomLabel();
            this.pnlHeatPerformance = new Burners.Widgets.CustomGroupBox();
            this.tabControlHeat = new System.Windows.Forms.TabControl();
            this.tabPageResume = new System.Windows.Forms.TabPage();
            this.customGroupBox1 = new Burners.Widgets.CustomGroupBox();
            this.dplyDRICtrlOn = new Burners.Widgets.Data.NumericDisplay();
            this.dplyZoloCtrlOn = new Burners.Widgets.Data.NumericDisplay();
            this.lblDRICtrlOnUnits = new Burners.Widgets.CustomLabel();
            this.lblDRICtrlOn = new Burners.Widgets.CustomLabel();
            this.lblZoloCtrlOnUnits = new Burners.Widgets.CustomLabel();
            this.lblZoloCtrlOn = new Burners.Widgets.CustomLabel();
            this.dplyCarbonCtrlOn = new Burners.Widgets.Data.NumericDisplay();
            this.dplyOxyGasCtrlOn = new Burners.Widgets.Data.NumericDisplay();
            this.dplyElectricCtrlOn = new Burners.Widgets.Data.NumericDisplay();
            this.lblCarbonCtrlOnUnits = new Burners.Widgets.CustomLabel();
            this.lblCarbonCtrlOn = new Burners.Widgets.CustomLabel();
            this.lblOxyGasCtrlOnUnits = new Burners.Widgets.CustomLabel();
            this.lblOxyGasCtrlOn = new Burners.Widgets.CustomLabel();
            this.lblElectricCtrlOnUnits = new Burners.Widgets.CustomLabel();
            this.lblElectricCtrlOn = new Burners.Widgets.CustomLabel();
            this.pnlCostsResume = new Burners.Widgets.CustomGroupBox();
            this.bevelControl8 = new Burners.Widgets.BevelControl();
            this.lblDoloConsResumeUnits = new Burners.Widgets.CustomLabel();
            this.dplyDoloCostResume = new Burners.Widgets.Data.NumericDisplay();
            this.dplyDoloConsResume = new Burners.Widgets.Data.NumericDisplay();
            this.lblLimeConsResumeUnits = new Burners.Widgets.CustomLabel();
            this.dplyLimeCostResume = new Burners.Widgets.Data.NumericDisplay();
            this.dplyLimeConsResume = new Burners.Widgets.Data.NumericDisplay();
            this.lblCarbonConsResumeUnits = new Burners.Widgets.CustomLabel();
            this.dplyCarbonCostResume = new Burners.Widgets.Data.NumericDisplay();
            this.dplyCarbonConsResume = new Burners.Widgets.Data.NumericDisplay();
            this.bevelControl4 = new Burners.Widgets.BevelControl();
            this.dplyTotalCostResume = new Burners.Widgets.Data.NumericDisplay();
            this.lblTotalCostResume = new Burners.Widgets.CustomLabel();
            this.lblDoloResume = new Burners.Widgets.CustomLabel();
            this.lblLimeResume = new Burners.Widgets.CustomLabel();
            this.lblCarbonResume = new Burners.Widgets.CustomLabel();
            this.lblCost = new Burners.Widgets.CustomLabel();
            this.dplyMWhCostResume = new Burners.Widgets.Data.NumericDisplay();
            this.dplyGasCostResume = new Burners.Widgets.Data.NumericDisplay();
            this.dplyO2CostResume = new Burners.Widgets.Data.NumericDisplay();
            this.lblMWhResume = new Burners.Widgets.CustomLabel();
            this.lblO2Resume = new Burners.Widgets.CustomLabel();
            this.lblGasResume = new Burners.Widgets.CustomLabel();
            this.dplyO2ConsResume = new Burners.Widgets.Data.NumericDisplay();
            this.lblO2ConsResumeUnits = new Burners.Widgets.CustomLabel();
            this.dplyGasConsResume = new Burners.Widgets.Data.NumericDisplay();
            this.lblGasConsResumeUnits = new Burners.Widgets.CustomLabel();
            this.dplyMWhConsResume = new Burners.Widgets.Data.NumericDisplay();
            this.lblMWhConsResumeUnits = new Burners.Widgets.CustomLabel();
            this.customLabel10 = new Burners.Widgets.CustomLabel();
            this.dplyDoloCostResumeTon = new Burners.Widgets.Data.NumericDisplay();
            this.dplyLimeCostResumeTon = new Burners.Widgets.Data.NumericDisplay();
            this.dplyCarbonCostResumeTon = new Burners.Widgets.Data.NumericDisplay();
            this.dplyMWhCostResumeTon = new Burners.Widgets.Data.NumericDisplay();
            this.dplyGasCostResumeTon = new Burners.Widgets.Data.NumericDisplay();
            this.dplyO2CostResumeTon = new Burners.Widgets.Data.NumericDisplay();
            this.pnlHeatStatus = new Burners.Widgets.CustomGroupBox();
            this.dplyBurnerProgram = new Burners.Widgets.Data.NumericDisplay();
            this.lblBurnerProgram = new Burners.Widgets.CustomLabel();
            this.dplyMasterProgram = new Burners.Widgets.Data.NumericDisplay();
            this.dplyFreeO2PerTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblMasterProgram = new Burners.Widgets.CustomLabel();
            this.dplyCharge = new Burners.Widgets.Data.NumericDisplay();
            this.lblCharge = new Burners.Widgets.CustomLabel();
            this.dplyAvgSF = new Burners.Widgets.Data.NumericDisplay();
            this.lblAvgSF = new Burners.Widgets.CustomLabel();
            this.lblOperkWhTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyOperkWhTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblOperkWhTon = new Burners.Widgets.CustomLabel();
            this.lblAvgMWUnits = new Burners.Widgets.CustomLabel();
            this.dplyAvgMW = new Burners.Widgets.Data.NumericDisplay();
            this.lblAvgMW = new Burners.Widgets.CustomLabel();
            this.dplyI2H = new Burners.Widgets.Data.NumericDisplay();
            this.lblI2H = new Burners.Widgets.CustomLabel();
            this.lblMWhUnits = new Burners.Widgets.CustomLabel();
            this.dplyMWh = new Burners.Widgets.Data.NumericDisplay();
            this.lblMWh = new Burners.Widgets.CustomLabel();
            this.lblPowerOffUnits = new Burners.Widgets.CustomLabel();
            this.dplyPowerOff = new Burners.Widgets.Data.NumericDisplay();
            this.lblPowerOff = new Burners.Widgets.CustomLabel();
            this.lblPowerOnUnits = new Burners.Widgets.CustomLabel();
            this.dplyPowerOn = new Burners.Widgets.Data.NumericDisplay();
            this.lblPowerOn = new Burners.Widgets.CustomLabel();
            this.lblPrograms = new Burners.Widgets.CustomLabel();
            this.pnlAdditions = new Burners.Widgets.CustomGroupBox();
            this.dplySi = new Burners.Widgets.Data.NumericDisplay();
            this.dplyMn = new Burners.Widgets.Data.NumericDisplay();
            this.dplyC = new Burners.Widgets.Data.NumericDisplay();
            this.lblC = new Burners.Widgets.CustomLabel();
            this.lblMn = new Burners.Widgets.CustomLabel();
            this.lblSi = new Burners.Widgets.CustomLabel();
            this.lblCUnits = new Burners.Widgets.CustomLabel();
            this.bevelControl3 = new Burners.Widgets.BevelControl();
            this.lblScrap = new Burners.Widgets.CustomLabel();
            this.lblDRIWtPctUnits = new Burners.Widgets.CustomLabel();
            this.dplyDRIWtPct = new Burners.Widgets.Data.NumericDisplay();
            this.lblHeatWtPctUnits = new Burners.Widgets.CustomLabel();
            this.dplyHeatWtPct = new Burners.Widgets.Data.NumericDisplay();
            this.lblDRIWtUnits = new Burners.Widgets.CustomLabel();
            this.dplyDRIWt = new Burners.Widgets.Data.NumericDisplay();
            this.lblDRIWt = new Burners.Widgets.CustomLabel();
            this.lblHeatWtUnits = new Burners.Widgets.CustomLabel();
            this.dplyHeatWt = new Burners.Widgets.Data.NumericDisplay();
            this.lblHeatWt = new Burners.Widgets.CustomLabel();
            this.pnlEnergy = new Burners.Widgets.CustomGroupBox();
            this.lblSlagUnits = new Burners.Widgets.CustomLabel();
            this.dplySlag = new Burners.Widgets.Data.NumericDisplay();
            this.lblSlag = new Burners.Widgets.CustomLabel();
            this.lblMetalUnits = new Burners.Widgets.CustomLabel();
            this.dplyMetal = new Burners.Widgets.Data.NumericDisplay();
            this.lblMetal = new Burners.Widgets.CustomLabel();
            this.lblEnergyInUnits = new Burners.Widgets.CustomLabel();
            this.dplyEnergyIn = new Burners.Widgets.Data.NumericDisplay();
            this.lblEnergyIn = new Burners.Widgets.CustomLabel();
            this.lblUnaccoutableOutUnits = new Burners.Widgets.CustomLabel();
            this.dplyUnaccoutableOut = new Burners.Widgets.Data.NumericDisplay();
            this.lblUnaccoutableOut = new Burners.Widgets.CustomLabel();
            this.lblWaterLosseskWhPerTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyWaterLosseskWhPerTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblWaterLosseskWhPerTon = new Burners.Widgets.CustomLabel();
            this.lblUnaccoutableInUnits = new Burners.Widgets.CustomLabel();
            this.dplyUnaccoutableIn = new Burners.Widgets.Data.NumericDisplay();
            this.lblUnaccoutableIn = new Burners.Widgets.CustomLabel();
            this.lblOffGasLosseskWhPerTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyOffGasLosseskWhPerTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblOffGasLosseskWhPerTon = new Burners.Widgets.CustomLabel();
            this.lblChemicalkWhPerTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyChemicalkWhPerTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblChemicalkWhPerTon = new Burners.Widgets.CustomLabel();
            this.lblElectricalkWhPerTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyElectricalkWhPerTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblElectricalkWhPerTon = new Burners.Widgets.CustomLabel();
            this.pnlCarbEstim = new Burners.Widgets.CustomGroupBox();
            this.customLabel4 = new Burners.Widgets.CustomLabel();
            this.customLabel3 = new Burners.Widgets.CustomLabel();
            this.ledCarbEstimBadQlty = new Burners.Widgets.Data.DataLed();
            this.ledPPMEstimBadQlty = new Burners.Widgets.Data.DataLed();
            this.ledCarbEstimMedQlty = new Burners.Widgets.Data.DataLed();
            this.ledPPMEstimMedQlty = new Burners.Widgets.Data.DataLed();
            this.ledTempEstimMedQlty = new Burners.Widgets.Data.DataLed();
            this.ledTempEstimBadQlty = new Burners.Widgets.Data.DataLed();
            this.lblCarbEstimUnits = new Burners.Widgets.CustomLabel();
            this.dplyCarbEstim = new Burners.Widgets.Data.NumericDisplay();
            this.lblPPMEstimUnits = new Burners.Widgets.CustomLabel();
            this.dplyPPMEstim = new Burners.Widgets.Data.NumericDisplay();
            this.lblTempEstimUnits = new Burners.Widgets.CustomLabel();
            this.dplyTempEstim = new Burners.Widgets.Data.NumericDisplay();
            this.lblCarbSampleUnits = new Burners.Widgets.CustomLabel();
            this.dplyCarbSample = new Burners.Widgets.Data.NumericDisplay();
            this.lblCarbSample = new Burners.Widgets.CustomLabel();
            this.lblPPMSampleUnits = new Burners.Widgets.CustomLabel();
            this.dplyPPMSample = new Burners.Widgets.Data.NumericDisplay();
            this.lblPPMSample = new Burners.Widgets.CustomLabel();
            this.lblTempSampleUnits = new Burners.Widgets.CustomLabel();
            this.dplyTempSample = new Burners.Widgets.Data.NumericDisplay();
            this.lblTempSample = new Burners.Widgets.CustomLabel();
            this.tabPageCosts = new System.Windows.Forms.TabPage();
            this.lblTotalO2Units = new Burners.Widgets.CustomLabel();
            this.lblTotalGasUnits = new Burners.Widgets.CustomLabel();
            this.pnlCosts = new Burners.Widgets.CustomGroupBox();
            this.lblO2TonSpecUnits = new Burners.Widgets.CustomLabel();
            this.lblGasTonSpecUnits = new Burners.Widgets.CustomLabel();
            this.lblMWhTonSpecUnits = new Burners.Widgets.CustomLabel();
            this.dplyO2TonSpec = new Burners.Widgets.Data.NumericDisplay();
            this.dplyGasTonSpec = new Burners.Widgets.Data.NumericDisplay();
            this.dplyMWhTonSpec = new Burners.Widgets.Data.NumericDisplay();
            this.lblSpecificConsumption = new Burners.Widgets.CustomLabel();
            this.dplyTopFeedLime = new Burners.Widgets.Data.NumericDisplay();
            this.dplyLimeInj = new Burners.Widgets.Data.NumericDisplay();
            this.dplyLimeCharge = new Burners.Widgets.Data.NumericDisplay();
            this.dplyTopFeedDolo = new Burners.Widgets.Data.NumericDisplay();
            this.dplyDoloInj = new Burners.Widgets.Data.NumericDisplay();
            this.dplyDoloCharge = new Burners.Widgets.Data.NumericDisplay();
            this.dplyTopFeedCarb = new Burners.Widgets.Data.NumericDisplay();
            this.dplyCarbonInj = new Burners.Widgets.Data.NumericDisplay();
            this.dplyChargeCarb = new Burners.Widgets.Data.NumericDisplay();
            this.dplyConsTotGas = new Burners.Widgets.Data.NumericDisplay();
            this.dplyConsTotO2 = new Burners.Widgets.Data.NumericDisplay();
            this.dplyMWhRaw = new Burners.Widgets.Data.NumericDisplay();
            this.bevelControl10 = new Burners.Widgets.BevelControl();
            this.bevelControl9 = new Burners.Widgets.BevelControl();
            this.customLabel31 = new Burners.Widgets.CustomLabel();
            this.customLabel32 = new Burners.Widgets.CustomLabel();
            this.pnlLimeCost = new System.Windows.Forms.Panel();
            this.lblLimeConsUnits = new Burners.Widgets.CustomLabel();
            this.dplyLimeCost = new Burners.Widgets.Data.NumericDisplay();
            this.dplyLimeTon = new Burners.Widgets.Data.NumericDisplay();
            this.bevelControl7 = new Burners.Widgets.BevelControl();
            this.lblLimeTon = new Burners.Widgets.CustomLabel();
            this.dplyLimeChargeTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblLimeChargeTon = new Burners.Widgets.CustomLabel();
            this.lblLimeInjTon = new Burners.Widgets.CustomLabel();
            this.lblTopFeedLimeTon = new Burners.Widgets.CustomLabel();
            this.dplyLimeInjTon = new Burners.Widgets.Data.NumericDisplay();
            this.dplyTopFeedLimeTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblLimeChargeTonUnits = new Burners.Widgets.CustomLabel();
            this.lblLimeInjTonUnits = new Burners.Widgets.CustomLabel();
            this.lblTopFeedLimeTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyLimeChargeCost = new Burners.Widgets.Data.NumericDisplay();
            this.dplyLimeInjCost = new Burners.Widgets.Data.NumericDisplay();
            this.dplyTopFeedLimeCost = new Burners.Widgets.Data.NumericDisplay();
            this.pnlDoloCost = new System.Windows.Forms.Panel();
            this.lblDoloConsUnits = new Burners.Widgets.CustomLabel();
            this.dplyDoloCost = new Burners.Widgets.Data.NumericDisplay();
            this.dplyDoloTon = new Burners.Widgets.Data.NumericDisplay();
            this.bevelControl6 = new Burners.Widgets.BevelControl();
            this.lblDoloTon = new Burners.Widgets.CustomLabel();
            this.dplyDoloChargeTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblDoloChargeTon = new Burners.Widgets.CustomLabel();
            this.lblDoloInjTon = new Burners.Widgets.CustomLabel();
            this.lblTopFeedDoloTon = new Burners.Widgets.CustomLabel();
            this.dplyDoloInjTon = new Burners.Widgets.Data.NumericDisplay();
            this.dplyTopFeedDoloTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblDoloChargeTonUnits = new Burners.Widgets.CustomLabel();
            this.lblDoloInjTonUnits = new Burners.Widgets.CustomLabel();
            this.lblTopFeedDoloTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyDoloChargeCost = new Burners.Widgets.Data.NumericDisplay();
            this.dplyDoloInjCost = new Burners.Widgets.Data.NumericDisplay();
            this.dplyTopFeedDoloCost = new Burners.Widgets.Data.NumericDisplay();
            this.lblTotalCostPerTon = new Burners.Widgets.CustomLabel();
            this.bevelControl5 = new Burners.Widgets.BevelControl();
            this.lblDetailedCost = new Burners.Widgets.CustomLabel();
            this.dplyTotalCostPerTon = new Burners.Widgets.Data.NumericDisplay();
            this.pnlCarbonCost = new System.Windows.Forms.Panel();
            this.lblCarbonConsUnits = new Burners.Widgets.CustomLabel();
            this.dplyCarbonCost = new Burners.Widgets.Data.NumericDisplay();
            this.dplyCarbonTon = new Burners.Widgets.Data.NumericDisplay();
            this.bevelControl2 = new Burners.Widgets.BevelControl();
            this.lblCarbonTon = new Burners.Widgets.CustomLabel();
            this.dplyChargeCarbTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblChargeCarbTon = new Burners.Widgets.CustomLabel();
            this.lblCarbonInjTon = new Burners.Widgets.CustomLabel();
            this.lblTopFeedCarbTon = new Burners.Widgets.CustomLabel();
            this.dplyCarbonInjTon = new Burners.Widgets.Data.NumericDisplay();
            this.dplyTopFeedCarbTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblChargeCarbTonUnits = new Burners.Widgets.CustomLabel();
            this.lblCarbonInjTonUnits = new Burners.Widgets.CustomLabel();
            this.lblTopFeedCarbTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyChargeCarbCost = new Burners.Widgets.Data.NumericDisplay();
            this.dplyCarbonInjCost = new Burners.Widgets.Data.NumericDisplay();
            this.dplyTopFeedCarbCost = new Burners.Widgets.Data.NumericDisplay();
            this.dplyMWhCost = new Burners.Widgets.Data.NumericDisplay();
            this.dplyGasCost = new Burners.Widgets.Data.NumericDisplay();
            this.dplyO2Cost = new Burners.Widgets.Data.NumericDisplay();
            this.lblMWhTon = new Burners.Widgets.CustomLabel();
            this.lblO2Ton = new Burners.Widgets.CustomLabel();
            this.lblGasTon = new Burners.Widgets.CustomLabel();
            this.dplyO2Ton = new Burners.Widgets.Data.NumericDisplay();
            this.lblO2TonTotUnits = new Burners.Widgets.CustomLabel();
            this.dplyGasTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblGasTonTotUnits = new Burners.Widgets.CustomLabel();
            this.dplyMWhTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblMWhTonTotUnits = new Burners.Widgets.CustomLabel();
            this.lblTotalConsumption = new Burners.Widgets.CustomLabel();
            this.dplyEndTime = new Burners.Widgets.Data.DateTimeDisplay();
            this.dplyStartTime = new Burners.Widgets.Data.DateTimeDisplay();
            this.lblEndTime = new Burners.Widgets.CustomLabel();
            this.lblStartTime = new Burners.Widgets.CustomLabel();
            this.btnHeatNumber = new Burners.Widgets.CustomButton();
            this.btnHeatChart = new Burners.Widgets.CustomButton();
            this.btnPrint = new Burners.Widgets.CustomButton();
            this.btnTimeLine = new Burners.Widgets.CustomButton();
            this.btnNextHeat = new Burners.Widgets.ArrowButton();
            this.btnPrevHeat = new Burners.Widgets.ArrowButton();
            this.lblHeat = new Burners.Widgets.CustomLabel();
            this.dhHeatNumber = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhHeatSeqNo = new Burners.Widgets.Data.DataHolder(this.components);
            this.printHeatSheetDoc = new System.Drawing.Printing.PrintDocument();
            this.dhModuleCarbonEstimation = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhModuleEnergyBalance = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhHeatStartTime = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhModuleSlagAnalysis = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhShowCostPerTon = new Burners.Widgets.Data.DataHolder(this.components);
            this.pnlHeatTrends.SuspendLayout();
            this.pnlHeatPerformance.SuspendLayout();
            this.tabControlHeat.SuspendLayout();
            this.tabPageResume.SuspendLayout();
            this.customGroupBox1.SuspendLayout();
            this.pnlCostsResume.SuspendLayout();
            this.pnlHeatStatus.SuspendLayout();
            this.pnlAdditions.SuspendLayout();
            this.pnlEnergy.SuspendLayout();
            this.pnlCarbEstim.SuspendLayout();
            this.tabPageCosts.SuspendLayout();
            this.pnlCosts.SuspendLayout();
            this.pnlLimeCost.SuspendLayout();
            this.pnlDoloCost.SuspendLayout();
            this.pnlCarbonCost.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeatTrends
            // 
            this.pnlHeatTrends.Controls.Add(this.heatsTrends);
            resources.ApplyResources(this.pnlHeatTrends, "pnlHeatTrends");
            this.pnlHeatTrends.Name = "pnlHeatTrends";
            this.pnlHeatTrends.TitleHeight = 22;
            this.toolTip.SetToolTip(this.pnlHeatTrends, resources.GetString("pnlHeatTrends.ToolTip"));
            // 
            // heatsTrends
            // 
            resources.ApplyResources(this.heatsTrends, "heatsTrends");
            this.heatsTrends.Name = "heatsTrends";
            this.toolTip.SetToolTip(this.heatsTrends, resources.GetString("heatsTrends.ToolTip"));
            this.heatsTrends.HeatSelected += new Burners.UI.Compounds.HeatSelectedHandler(this.heatsTrends_HeatSelected);
            // 
            // lblFreeO2PerTonUnits
            // 
            this.lblFreeO2PerTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblFreeO2PerTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblFreeO2PerTonUnits, "lblFreeO2PerTonUnits");
            this.lblFreeO2PerTonUnits.Name = "lblFreeO2PerTonUnits";
            this.lblFreeO2PerTonUnits.Tag = "Free O2/Ton";
            this.toolTip.SetToolTip(this.lblFreeO2PerTonUnits, resources.GetString("lblFreeO2PerTonUnits.ToolTip"));
            // 
            // lblFreeO2PerTon
            // 
            this.lblFreeO2PerTon.BackColor2 = System.Drawing.Color.White;
            this.lblFreeO2PerTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblFreeO2PerTon, "lblFreeO2PerTon");
            this.lblFreeO2PerTon.Name = "lblFreeO2PerTon";
            this.toolTip.SetToolTip(this.lblFreeO2PerTon, resources.GetString("lblFreeO2PerTon.ToolTip"));
            // 
            // pnlHeatPerformance
            // 
            this.pnlHeatPerformance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlHeatPerformance.Controls.Add(this.tabControlHeat);
            this.pnlHeatPerformance.Controls.Add(this.dplyEndTime);
            this.pnlHeatPerformance.Controls.Add(this.dplyStartTime);
            this.pnlHeatPerformance.Controls.Add(this.lblEndTime);
            this.pnlHeatPerformance.Controls.Add(this.lblStartTime);
            this.pnlHeatPerformance.Controls.Add(this.btnHeatNumber);
            this.pnlHeatPerformance.Controls.Add(this.btnHeatChart);
            this.pnlHeatPerformance.Controls.Add(this.btnPrint);
            this.pnlHeatPerformance.Controls.Add(this.btnTimeLine);
            this.pnlHeatPerformance.Controls.Add(this.btnNextHeat);
            this.pnlHeatPerformance.Controls.Add(this.btnPrevHeat);
            this.pnlHeatPerformance.Controls.Add(this.lblHeat);
            resources.ApplyResources(this.pnlHeatPerformance, "pnlHeatPerformance");
            this.pnlHeatPerformance.Name = "pnlHeatPerformance";
            this.pnlHeatPerformance.TitleHeight = 22;
            this.toolTip.SetToolTip(this.pnlHeatPerformance, resources.GetString("pnlHeatPerformance.ToolTip"));
            // 
            // tabControlHeat
            // 
            this.tabControlHeat.Controls.Add(this.tabPageResume);
            this.tabControlHeat.Controls.Add(this.tabPageCosts);
            resources.ApplyResources(this.tabControlHeat, "tabControlHeat");
            this.tabControlHeat.Name = "tabControlHeat";
            this.tabControlHeat.SelectedIndex = 0;
            this.toolTip.SetToolTip(this.tabControlHeat, resources.GetString("tabControlHeat.ToolTip"));
            // 
            // tabPageResume
            // 
            this.tabPageResume.Controls.Add(this.customGroupBox1);
            this.tabPageResume.Controls.Add(this.pnlCostsResume);
            this.tabPageResume.Controls.Add(this.pnlHeatStatus);
            this.tabPageResume.Controls.Add(this.pnlAdditions);
            this.tabPageResume.Controls.Add(this.pnlEnergy);
            this.tabPageResume.Controls.Add(this.pnlCarbEstim);
            resources.ApplyResources(this.tabPageResume, "tabPageResume");
            this.tabPageResume.Name = "tabPageResume";
            this.toolTip.SetToolTip(this.tabPageResume, resources.GetString("tabPageResume.ToolTip"));
            this.tabPageResume.UseVisualStyleBackColor = true;
            // 
            // customGroupBox1
            // 
            this.customGroupBox1.BackColor2 = System.Drawing.Color.White;
            this.customGroupBox1.Controls.Add(this.dplyDRICtrlOn);
            this.customGroupBox1.Controls.Add(this.dplyZoloCtrlOn);
            this.customGroupBox1.Controls.Add(this.lblDRICtrlOnUnits);
            this.customGroupBox1.Controls.Add(this.lblDRICtrlOn);
            this.customGroupBox1.Controls.Add(this.lblZoloCtrlOnUnits);
            this.customGroupBox1.Controls.Add(this.lblZoloCtrlOn);
            this.customGroupBox1.Controls.Add(this.dplyCarbonCtrlOn);
            this.customGroupBox1.Controls.Add(this.dplyOxyGasCtrlOn);
            this.customGroupBox1.Controls.Add(this.dplyElectricCtrlOn);
            this.customGroupBox1.Controls.Add(this.lblCarbonCtrlOnUnits);
            this.customGroupBox1.Controls.Add(this.lblCarbonCtrlOn);
            this.customGroupBox1.Controls.Add(this.lblOxyGasCtrlOnUnits);
            this.customGroupBox1.Controls.Add(this.lblOxyGasCtrlOn);
            this.customGroupBox1.Controls.Add(this.lblElectricCtrlOnUnits);
            this.customGroupBox1.Controls.Add(this.lblElectricCtrlOn);
            resources.ApplyResources(this.customGroupBox1, "customGroupBox1");
            this.customGroupBox1.Name = "customGroupBox1";
            this.customGroupBox1.TitleHeight = 20;
            this.toolTip.SetToolTip(this.customGroupBox1, resources.GetString("customGroupBox1.ToolTip"));
            // 
            // dplyDRICtrlOn
            // 
            this.dplyDRICtrlOn.DataSourcePath = "SystemStatus.DRICtrlOnHeat";
            this.dplyDRICtrlOn.Format = "0.0";
            resources.ApplyResources(this.dplyDRICtrlOn, "dplyDRICtrlOn");
            this.dplyDRICtrlOn.Name = "dplyDRICtrlOn";
            this.dplyDRICtrlOn.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyZoloCtrlOn
            // 
            this.dplyZoloCtrlOn.DataSourcePath = "SystemStatus.ZoloCtrlOnHeat";
            this.dplyZoloCtrlOn.Format = "0.0";
            resources.ApplyResources(this.dplyZoloCtrlOn, "dplyZoloCtrlOn");
            this.dplyZoloCtrlOn.Name = "dplyZoloCtrlOn";
            this.dplyZoloCtrlOn.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblDRICtrlOnUnits
            // 
            this.lblDRICtrlOnUnits.BackColor2 = System.Drawing.Color.White;
            this.lblDRICtrlOnUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblDRICtrlOnUnits, "lblDRICtrlOnUnits");
            this.lblDRICtrlOnUnits.Name = "lblDRICtrlOnUnits";
            this.lblDRICtrlOnUnits.Tag = "DRI Control On";
            this.toolTip.SetToolTip(this.lblDRICtrlOnUnits, resources.GetString("lblDRICtrlOnUnits.ToolTip"));
            // 
            // lblDRICtrlOn
            // 
            this.lblDRICtrlOn.BackColor2 = System.Drawing.Color.White;
            this.lblDRICtrlOn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblDRICtrlOn, "lblDRICtrlOn");
            this.lblDRICtrlOn.Name = "lblDRICtrlOn";
            this.toolTip.SetToolTip(this.lblDRICtrlOn, resources.GetString("lblDRICtrlOn.ToolTip"));
            // 
            // lblZoloCtrlOnUnits
            // 
            this.lblZoloCtrlOnUnits.BackColor2 = System.Drawing.Color.White;
            this.lblZoloCtrlOnUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblZoloCtrlOnUnits, "lblZoloCtrlOnUnits");
            this.lblZoloCtrlOnUnits.Name = "lblZoloCtrlOnUnits";
            this.lblZoloCtrlOnUnits.Tag = "Zolo Control On";
            this.toolTip.SetToolTip(this.lblZoloCtrlOnUnits, resources.GetString("lblZoloCtrlOnUnits.ToolTip"));
            // 
            // lblZoloCtrlOn
            // 
            this.lblZoloCtrlOn.BackColor2 = System.Drawing.Color.White;
            this.lblZoloCtrlOn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblZoloCtrlOn, "lblZoloCtrlOn");
            this.lblZoloCtrlOn.Name = "lblZoloCtrlOn";
            this.toolTip.SetToolTip(this.lblZoloCtrlOn, resources.GetString("lblZoloCtrlOn.ToolTip"));
            // 
            // dplyCarbonCtrlOn
            // 
            this.dplyCarbonCtrlOn.DataSourcePath = "SystemStatus.CarbonCtrlOnHeat";
            this.dplyCarbonCtrlOn.Format = "0.0";
            resources.ApplyResources(this.dplyCarbonCtrlOn, "dplyCarbonCtrlOn");
            this.dplyCarbonCtrlOn.Name = "dplyCarbonCtrlOn";
            this.dplyCarbonCtrlOn.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyOxyGasCtrlOn
            // 
            this.dplyOxyGasCtrlOn.DataSourcePath = "SystemStatus.OxyGasCtrlOnHeat";
            this.dplyOxyGasCtrlOn.Format = "0.0";
            resources.ApplyResources(this.dplyOxyGasCtrlOn, "dplyOxyGasCtrlOn");
            this.dplyOxyGasCtrlOn.Name = "dplyOxyGasCtrlOn";
            this.dplyOxyGasCtrlOn.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyElectricCtrlOn
            // 
            this.dplyElectricCtrlOn.DataSourcePath = "SystemStatus.ElectricCtrlOnHeat";
            this.dplyElectricCtrlOn.Format = "0.0";
            resources.ApplyResources(this.dplyElectricCtrlOn, "dplyElectricCtrlOn");
            this.dplyElectricCtrlOn.Name = "dplyElectricCtrlOn";
            this.dplyElectricCtrlOn.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblCarbonCtrlOnUnits
            // 
            this.lblCarbonCtrlOnUnits.BackColor2 = System.Drawing.Color.White;
            this.lblCarbonCtrlOnUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblCarbonCtrlOnUnits, "lblCarbonCtrlOnUnits");
            this.lblCarbonCtrlOnUnits.Name = "lblCarbonCtrlOnUnits";
            this.lblCarbonCtrlOnUnits.Tag = "Carbon Control On";
            this.toolTip.SetToolTip(this.lblCarbonCtrlOnUnits, resources.GetString("lblCarbonCtrlOnUnits.ToolTip"));
            // 
            // lblCarbonCtrlOn
            // 
            this.lblCarbonCtrlOn.BackColor2 = System.Drawing.Color.White;
            this.lblCarbonCtrlOn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblCarbonCtrlOn, "lblCarbonCtrlOn");
            this.lblCarbonCtrlOn.Name = "lblCarbonCtrlOn";
            this.toolTip.SetToolTip(this.lblCarbonCtrlOn, resources.GetString("lblCarbonCtrlOn.ToolTip"));
            // 
            // lblOxyGasCtrlOnUnits
            // 
            this.lblOxyGasCtrlOnUnits.BackColor2 = System.Drawing.Color.White;
            this.lblOxyGasCtrlOnUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblOxyGasCtrlOnUnits, "lblOxyGasCtrlOnUnits");
            this.lblOxyGasCtrlOnUnits.Name = "lblOxyGasCtrlOnUnits";
            this.lblOxyGasCtrlOnUnits.Tag = "OxyGas Control On";
            this.toolTip.SetToolTip(this.lblOxyGasCtrlOnUnits, resources.GetString("lblOxyGasCtrlOnUnits.ToolTip"));
            // 
            // lblOxyGasCtrlOn
            // 
            this.lblOxyGasCtrlOn.BackColor2 = System.Drawing.Color.White;
            this.lblOxyGasCtrlOn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblOxyGasCtrlOn, "lblOxyGasCtrlOn");
            this.lblOxyGasCtrlOn.Name = "lblOxyGasCtrlOn";
            this.toolTip.SetToolTip(this.lblOxyGasCtrlOn, resources.GetString("lblOxyGasCtrlOn.ToolTip"));
            // 
            // lblElectricCtrlOnUnits
            // 
            this.lblElectricCtrlOnUnits.BackColor2 = System.Drawing.Color.White;
            this.lblElectricCtrlOnUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblElectricCtrlOnUnits, "lblElectricCtrlOnUnits");
            this.lblElectricCtrlOnUnits.Name = "lblElectricCtrlOnUnits";
            this.lblElectricCtrlOnUnits.Tag = "Electric Control On";
            this.toolTip.SetToolTip(this.lblElectricCtrlOnUnits, resources.GetString("lblElectricCtrlOnUnits.ToolTip"));
            // 
            // lblElectricCtrlOn
            // 
            this.lblElectricCtrlOn.BackColor2 = System.Drawing.Color.White;
            this.lblElectricCtrlOn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblElectricCtrlOn, "lblElectricCtrlOn");
            this.lblElectricCtrlOn.Name = "lblElectricCtrlOn";
            this.toolTip.SetToolTip(this.lblElectricCtrlOn, resources.GetString("lblElectricCtrlOn.ToolTip"));
            // 
            // pnlCostsResume
            // 
            this.pnlCostsResume.BackColor2 = System.Drawing.Color.White;
            this.pnlCostsResume.Controls.Add(this.bevelControl8);
            this.pnlCostsResume.Controls.Add(this.lblDoloConsResumeUnits);
            this.pnlCostsResume.Controls.Add(this.dplyDoloCostResume);
            this.pnlCostsResume.Controls.Add(this.dplyDoloConsResume);
            this.pnlCostsResume.Controls.Add(this.lblLimeConsResumeUnits);
            this.pnlCostsResume.Controls.Add(this.dplyLimeCostResume);
            this.pnlCostsResume.Controls.Add(this.dplyLimeConsResume);
            this.pnlCostsResume.Controls.Add(this.lblCarbonConsResumeUnits);
            this.pnlCostsResume.Controls.Add(this.dplyCarbonCostResume);
            this.pnlCostsResume.Controls.Add(this.dplyCarbonConsResume);
            this.pnlCostsResume.Controls.Add(this.bevelControl4);
            this.pnlCostsResume.Controls.Add(this.dplyTotalCostResume);
            this.pnlCostsResume.Controls.Add(this.lblTotalCostResume);
            this.pnlCostsResume.Controls.Add(this.lblDoloResume);
            this.pnlCostsResume.Controls.Add(this.lblLimeResume);
            this.pnlCostsResume.Controls.Add(this.lblCarbonResume);
            this.pnlCostsResume.Controls.Add(this.lblCost);
            this.pnlCostsResume.Controls.Add(this.dplyMWhCostResume);
            this.pnlCostsResume.Controls.Add(this.dplyGasCostResume);
            this.pnlCostsResume.Controls.Add(this.dplyO2CostResume);
            this.pnlCostsResume.Controls.Add(this.lblMWhResume);
            this.pnlCostsResume.Controls.Add(this.lblO2Resume);
            this.pnlCostsResume.Controls.Add(this.lblGasResume);
            this.pnlCostsResume.Controls.Add(this.dplyO2ConsResume);
            this.pnlCostsResume.Controls.Add(this.lblO2ConsResumeUnits);
            this.pnlCostsResume.Controls.Add(this.dplyGasConsResume);
            this.pnlCostsResume.Controls.Add(this.lblGasConsResumeUnits);
            this.pnlCostsResume.Controls.Add(this.dplyMWhConsResume);
            this.pnlCostsResume.Controls.Add(this.lblMWhConsResumeUnits);
            this.pnlCostsResume.Controls.Add(this.customLabel10);
            this.pnlCostsResume.Controls.Add(this.dplyDoloCostResumeTon);
            this.pnlCostsResume.Controls.Add(this.dplyLimeCostResumeTon);
            this.pnlCostsResume.Controls.Add(this.dplyCarbonCostResumeTon);
            this.pnlCostsResume.Controls.Add(this.dplyMWhCostResumeTon);
            this.pnlCostsResume.Controls.Add(this.dplyGasCostResumeTon);
            this.pnlCostsResume.Controls.Add(this.dplyO2CostResumeTon);
            resources.ApplyResources(this.pnlCostsResume, "pnlCostsResume");
            this.pnlCostsResume.Name = "pnlCostsResume";
            this.pnlCostsResume.TitleHeight = 20;
            this.toolTip.SetToolTip(this.pnlCostsResume, resources.GetString("pnlCostsResume.ToolTip"));
            // 
            // bevelControl8
            // 
            this.bevelControl8.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bevelControl8, "bevelControl8");
            this.bevelControl8.Name = "bevelControl8";
            this.toolTip.SetToolTip(this.bevelControl8, resources.GetString("bevelControl8.ToolTip"));
            // 
            // lblDoloConsResumeUnits
            // 
            this.lblDoloConsResumeUnits.BackColor2 = System.Drawing.Color.White;
            this.lblDoloConsResumeUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblDoloConsResumeUnits, "lblDoloConsResumeUnits");
            this.lblDoloConsResumeUnits.Name = "lblDoloConsResumeUnits";
            this.lblDoloConsResumeUnits.Tag = "";
            this.toolTip.SetToolTip(this.lblDoloConsResumeUnits, resources.GetString("lblDoloConsResumeUnits.ToolTip"));
            // 
            // dplyDoloCostResume
            // 
            this.dplyDoloCostResume.Format = "0.00";
            resources.ApplyResources(this.dplyDoloCostResume, "dplyDoloCostResume");
            this.dplyDoloCostResume.Name = "dplyDoloCostResume";
            this.dplyDoloCostResume.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyDoloConsResume
            // 
            resources.ApplyResources(this.dplyDoloConsResume, "dplyDoloConsResume");
            this.dplyDoloConsResume.Name = "dplyDoloConsResume";
            this.dplyDoloConsResume.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblLimeConsResumeUnits
            // 
            this.lblLimeConsResumeUnits.BackColor2 = System.Drawing.Color.White;
            this.lblLimeConsResumeUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblLimeConsResumeUnits, "lblLimeConsResumeUnits");
            this.lblLimeConsResumeUnits.Name = "lblLimeConsResumeUnits";
            this.lblLimeConsResumeUnits.Tag = "";
            this.toolTip.SetToolTip(this.lblLimeConsResumeUnits, resources.GetString("lblLimeConsResumeUnits.ToolTip"));
            // 
            // dplyLimeCostResume
            // 
            this.dplyLimeCostResume.Format = "0.00";
            resources.ApplyResources(this.dplyLimeCostResume, "dplyLimeCostResume");
            this.dplyLimeCostResume.Name = "dplyLimeCostResume";
            this.dplyLimeCostResume.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyLimeConsResume
            // 
            resources.ApplyResources(this.dplyLimeConsResume, "dplyLimeConsResume");
            this.dplyLimeConsResume.Name = "dplyLimeConsResume";
            this.dplyLimeConsResume.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblCarbonConsResumeUnits
            // 
            this.lblCarbonConsResumeUnits.BackColor2 = System.Drawing.Color.White;
            this.lblCarbonConsResumeUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblCarbonConsResumeUnits, "lblCarbonConsResumeUnits");
            this.lblCarbonConsResumeUnits.Name = "lblCarbonConsResumeUnits";
            this.lblCarbonConsResumeUnits.Tag = "";
            this.toolTip.SetToolTip(this.lblCarbonConsResumeUnits, resources.GetString("lblCarbonConsResumeUnits.ToolTip"));
            // 
            // dplyCarbonCostResume
            // 
            this.dplyCarbonCostResume.Format = "0.00";
            resources.ApplyResources(this.dplyCarbonCostResume, "dplyCarbonCostResume");
            this.dplyCarbonCostResume.Name = "dplyCarbonCostResume";
            this.dplyCarbonCostResume.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyCarbonConsResume
            // 
            resources.ApplyResources(this.dplyCarbonConsResume, "dplyCarbonConsResume");
            this.dplyCarbonConsResume.Name = "dplyCarbonConsResume";
            this.dplyCarbonConsResume.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // bevelControl4
            // 
            this.bevelControl4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bevelControl4, "bevelControl4");
            this.bevelControl4.Name = "bevelControl4";
            this.toolTip.SetToolTip(this.bevelControl4, resources.GetString("bevelControl4.ToolTip"));
            // 
            // dplyTotalCostResume
            // 
            this.dplyTotalCostResume.Format = "0.00";
            resources.ApplyResources(this.dplyTotalCostResume, "dplyTotalCostResume");
            this.dplyTotalCostResume.Name = "dplyTotalCostResume";
            this.dplyTotalCostResume.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblTotalCostResume
            // 
            this.lblTotalCostResume.BackColor2 = System.Drawing.Color.White;
            this.lblTotalCostResume.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblTotalCostResume, "lblTotalCostResume");
            this.lblTotalCostResume.Name = "lblTotalCostResume";
            this.toolTip.SetToolTip(this.lblTotalCostResume, resources.GetString("lblTotalCostResume.ToolTip"));
            // 
            // lblDoloResume
            // 
            this.lblDoloResume.BackColor2 = System.Drawing.Color.White;
            this.lblDoloResume.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblDoloResume, "lblDoloResume");
            this.lblDoloResume.Name = "lblDoloResume";
            this.toolTip.SetToolTip(this.lblDoloResume, resources.GetString("lblDoloResume.ToolTip"));
            // 
            // lblLimeResume
            // 
            this.lblLimeResume.BackColor2 = System.Drawing.Color.White;
            this.lblLimeResume.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblLimeResume, "lblLimeResume");
            this.lblLimeResume.Name = "lblLimeResume";
            this.toolTip.SetToolTip(this.lblLimeResume, resources.GetString("lblLimeResume.ToolTip"));
            // 
            // lblCarbonResume
            // 
            this.lblCarbonResume.BackColor2 = System.Drawing.Color.White;
            this.lblCarbonResume.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblCarbonResume, "lblCarbonResume");
            this.lblCarbonResume.Name = "lblCarbonResume";
            this.toolTip.SetToolTip(this.lblCarbonResume, resources.GetString("lblCarbonResume.ToolTip"));
            // 
            // lblCost
            // 
            this.lblCost.BackColor2 = System.Drawing.Color.White;
            this.lblCost.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblCost, "lblCost");
            this.lblCost.Name = "lblCost";
            this.toolTip.SetToolTip(this.lblCost, resources.GetString("lblCost.ToolTip"));
            // 
            // dplyMWhCostResume
            // 
            this.dplyMWhCostResume.DataSourcePath = "OperationCosts.MWh";
            this.dplyMWhCostResume.Format = "0.00";
            resources.ApplyResources(this.dplyMWhCostResume, "dplyMWhCostResume");
            this.dplyMWhCostResume.Name = "dplyMWhCostResume";
            this.dplyMWhCostResume.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyMWhCostResume.ValueChanged += new System.EventHandler(this.dplyMWhCostResume_ValueChanged);
            // 
            // dplyGasCostResume
            // 
            this.dplyGasCostResume.DataSourcePath = "OperationCosts.Gas";
            this.dplyGasCostResume.Format = "0.00";
            resources.ApplyResources(this.dplyGasCostResume, "dplyGasCostResume");
            this.dplyGasCostResume.Name = "dplyGasCostResume";
            this.dplyGasCostResume.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyGasCostResume.ValueChanged += new System.EventHandler(this.dplyGasCostResume_ValueChanged);
            // 
            // dplyO2CostResume
            // 
            this.dplyO2CostResume.DataSourcePath = "OperationCosts.O2";
            this.dplyO2CostResume.Format = "0.00";
            resources.ApplyResources(this.dplyO2CostResume, "dplyO2CostResume");
            this.dplyO2CostResume.Name = "dplyO2CostResume";
            this.dplyO2CostResume.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyO2CostResume.ValueChanged += new System.EventHandler(this.dplyO2CostResume_ValueChanged);
            // 
            // lblMWhResume
            // 
            this.lblMWhResume.BackColor2 = System.Drawing.Color.White;
            this.lblMWhResume.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblMWhResume, "lblMWhResume");
            this.lblMWhResume.Name = "lblMWhResume";
            this.toolTip.SetToolTip(this.lblMWhResume, resources.GetString("lblMWhResume.ToolTip"));
            // 
            // lblO2Resume
            // 
            this.lblO2Resume.BackColor2 = System.Drawing.Color.White;
            this.lblO2Resume.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblO2Resume, "lblO2Resume");
            this.lblO2Resume.Name = "lblO2Resume";
            this.toolTip.SetToolTip(this.lblO2Resume, resources.GetString("lblO2Resume.ToolTip"));
            // 
            // lblGasResume
            // 
            this.lblGasResume.BackColor2 = System.Drawing.Color.White;
            this.lblGasResume.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblGasResume, "lblGasResume");
            this.lblGasResume.Name = "lblGasResume";
            this.toolTip.SetToolTip(this.lblGasResume, resources.GetString("lblGasResume.ToolTip"));
            // 
            // dplyO2ConsResume
            // 
            resources.ApplyResources(this.dplyO2ConsResume, "dplyO2ConsResume");
            this.dplyO2ConsResume.Name = "dplyO2ConsResume";
            this.dplyO2ConsResume.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblO2ConsResumeUnits
            // 
            this.lblO2ConsResumeUnits.BackColor2 = System.Drawing.Color.White;
            this.lblO2ConsResumeUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblO2ConsResumeUnits, "lblO2ConsResumeUnits");
            this.lblO2ConsResumeUnits.Name = "lblO2ConsResumeUnits";
            this.lblO2ConsResumeUnits.Tag = "Total O2";
            this.toolTip.SetToolTip(this.lblO2ConsResumeUnits, resources.GetString("lblO2ConsResumeUnits.ToolTip"));
            this.lblO2ConsResumeUnits.TextChanged += new System.EventHandler(this.lblConsUnits_TextChanged);
            // 
            // dplyGasConsResume
            // 
            resources.ApplyResources(this.dplyGasConsResume, "dplyGasConsResume");
            this.dplyGasConsResume.Name = "dplyGasConsResume";
            this.dplyGasConsResume.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblGasConsResumeUnits
            // 
            this.lblGasConsResumeUnits.BackColor2 = System.Drawing.Color.White;
            this.lblGasConsResumeUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblGasConsResumeUnits, "lblGasConsResumeUnits");
            this.lblGasConsResumeUnits.Name = "lblGasConsResumeUnits";
            this.lblGasConsResumeUnits.Tag = "Total Gas";
            this.toolTip.SetToolTip(this.lblGasConsResumeUnits, resources.GetString("lblGasConsResumeUnits.ToolTip"));
            this.lblGasConsResumeUnits.TextChanged += new System.EventHandler(this.lblConsUnits_TextChanged);
            // 
            // dplyMWhConsResume
            // 
            resources.ApplyResources(this.dplyMWhConsResume, "dplyMWhConsResume");
            this.dplyMWhConsResume.Name = "dplyMWhConsResume";
            this.dplyMWhConsResume.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblMWhConsResumeUnits
            // 
            this.lblMWhConsResumeUnits.BackColor2 = System.Drawing.Color.White;
            this.lblMWhConsResumeUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblMWhConsResumeUnits, "lblMWhConsResumeUnits");
            this.lblMWhConsResumeUnits.Name = "lblMWhConsResumeUnits";
            this.lblMWhConsResumeUnits.Tag = "";
            this.toolTip.SetToolTip(this.lblMWhConsResumeUnits, resources.GetString("lblMWhConsResumeUnits.ToolTip"));
            this.lblMWhConsResumeUnits.TextChanged += new System.EventHandler(this.lblConsUnits_TextChanged);
            // 
            // customLabel10
            // 
            this.customLabel10.BackColor2 = System.Drawing.Color.White;
            this.customLabel10.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.customLabel10, "customLabel10");
            this.customLabel10.Name = "customLabel10";
            this.toolTip.SetToolTip(this.customLabel10, resources.GetString("customLabel10.ToolTip"));
            // 
            // dplyDoloCostResumeTon
            // 
            this.dplyDoloCostResumeTon.Format = "0.00";
            resources.ApplyResources(this.dplyDoloCostResumeTon, "dplyDoloCostResumeTon");
            this.dplyDoloCostResumeTon.Name = "dplyDoloCostResumeTon";
            this.dplyDoloCostResumeTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyLimeCostResumeTon
            // 
            this.dplyLimeCostResumeTon.Format = "0.00";
            resources.ApplyResources(this.dplyLimeCostResumeTon, "dplyLimeCostResumeTon");
            this.dplyLimeCostResumeTon.Name = "dplyLimeCostResumeTon";
            this.dplyLimeCostResumeTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyCarbonCostResumeTon
            // 
            this.dplyCarbonCostResumeTon.Format = "0.00";
            resources.ApplyResources(this.dplyCarbonCostResumeTon, "dplyCarbonCostResumeTon");
            this.dplyCarbonCostResumeTon.Name = "dplyCarbonCostResumeTon";
            this.dplyCarbonCostResumeTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyMWhCostResumeTon
            // 
            this.dplyMWhCostResumeTon.Format = "0.00";
            resources.ApplyResources(this.dplyMWhCostResumeTon, "dplyMWhCostResumeTon");
            this.dplyMWhCostResumeTon.Name = "dplyMWhCostResumeTon";
            this.dplyMWhCostResumeTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyGasCostResumeTon
            // 
            this.dplyGasCostResumeTon.Format = "0.00";
            resources.ApplyResources(this.dplyGasCostResumeTon, "dplyGasCostResumeTon");
            this.dplyGasCostResumeTon.Name = "dplyGasCostResumeTon";
            this.dplyGasCostResumeTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyO2CostResumeTon
            // 
            this.dplyO2CostResumeTon.Format = "0.00";
            resources.ApplyResources(this.dplyO2CostResumeTon, "dplyO2CostResumeTon");
            this.dplyO2CostResumeTon.Name = "dplyO2CostResumeTon";
            this.dplyO2CostResumeTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // pnlHeatStatus
            // 
            this.pnlHeatStatus.BackColor2 = System.Drawing.Color.White;
            this.pnlHeatStatus.Controls.Add(this.dplyBurnerProgram);
            this.pnlHeatStatus.Controls.Add(this.lblBurnerProgram);
            this.pnlHeatStatus.Controls.Add(this.lblFreeO2PerTonUnits);
            this.pnlHeatStatus.Controls.Add(this.dplyMasterProgram);
            this.pnlHeatStatus.Controls.Add(this.dplyFreeO2PerTon);
            this.pnlHeatStatus.Controls.Add(this.lblMasterProgram);
            this.pnlHeatStatus.Controls.Add(this.lblFreeO2PerTon);
            this.pnlHeatStatus.Controls.Add(this.dplyCharge);
            this.pnlHeatStatus.Controls.Add(this.lblCharge);
            this.pnlHeatStatus.Controls.Add(this.dplyAvgSF);
            this.pnlHeatStatus.Controls.Add(this.lblAvgSF);
            this.pnlHeatStatus.Controls.Add(this.lblOperkWhTonUnits);
            this.pnlHeatStatus.Controls.Add(this.dplyOperkWhTon);
            this.pnlHeatStatus.Controls.Add(this.lblOperkWhTon);
            this.pnlHeatStatus.Controls.Add(this.lblAvgMWUnits);
            this.pnlHeatStatus.Controls.Add(this.dplyAvgMW);
            this.pnlHeatStatus.Controls.Add(this.lblAvgMW);
            this.pnlHeatStatus.Controls.Add(this.dplyI2H);
            this.pnlHeatStatus.Controls.Add(this.lblI2H);
            this.pnlHeatStatus.Controls.Add(this.lblMWhUnits);
            this.pnlHeatStatus.Controls.Add(this.dplyMWh);
            this.pnlHeatStatus.Controls.Add(this.lblMWh);
            this.pnlHeatStatus.Controls.Add(this.lblPowerOffUnits);
            this.pnlHeatStatus.Controls.Add(this.dplyPowerOff);
            this.pnlHeatStatus.Controls.Add(this.lblPowerOff);
            this.pnlHeatStatus.Controls.Add(this.lblPowerOnUnits);
            this.pnlHeatStatus.Controls.Add(this.dplyPowerOn);
            this.pnlHeatStatus.Controls.Add(this.lblPowerOn);
            this.pnlHeatStatus.Controls.Add(this.lblPrograms);
            resources.ApplyResources(this.pnlHeatStatus, "pnlHeatStatus");
            this.pnlHeatStatus.Name = "pnlHeatStatus";
            this.pnlHeatStatus.TitleHeight = 20;
            this.toolTip.SetToolTip(this.pnlHeatStatus, resources.GetString("pnlHeatStatus.ToolTip"));
            // 
            // dplyBurnerProgram
            // 
            this.dplyBurnerProgram.DataSourcePath = "Burners.BurnerProgram";
            this.dplyBurnerProgram.Format = "0";
            resources.ApplyResources(this.dplyBurnerProgram, "dplyBurnerProgram");
            this.dplyBurnerProgram.Name = "dplyBurnerProgram";
            this.dplyBurnerProgram.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblBurnerProgram
            // 
            this.lblBurnerProgram.BackColor2 = System.Drawing.Color.White;
            this.lblBurnerProgram.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblBurnerProgram, "lblBurnerProgram");
            this.lblBurnerProgram.Name = "lblBurnerProgram";
            this.toolTip.SetToolTip(this.lblBurnerProgram, resources.GetString("lblBurnerProgram.ToolTip"));
            // 
            // dplyMasterProgram
            // 
            this.dplyMasterProgram.DataSourcePath = "HeatStatus.MasterProgram";
            this.dplyMasterProgram.Format = "0";
            resources.ApplyResources(this.dplyMasterProgram, "dplyMasterProgram");
            this.dplyMasterProgram.Name = "dplyMasterProgram";
            this.dplyMasterProgram.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyFreeO2PerTon
            // 
            this.dplyFreeO2PerTon.DataSourcePath = "CarbEstim.FreeO2PerTon";
            this.dplyFreeO2PerTon.Format = "0";
            resources.ApplyResources(this.dplyFreeO2PerTon, "dplyFreeO2PerTon");
            this.dplyFreeO2PerTon.Name = "dplyFreeO2PerTon";
            this.dplyFreeO2PerTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblMasterProgram
            // 
            this.lblMasterProgram.BackColor2 = System.Drawing.Color.White;
            this.lblMasterProgram.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblMasterProgram, "lblMasterProgram");
            this.lblMasterProgram.Name = "lblMasterProgram";
            this.toolTip.SetToolTip(this.lblMasterProgram, resources.GetString("lblMasterProgram.ToolTip"));
            // 
            // dplyCharge
            // 
            this.dplyCharge.DataSourcePath = "HeatStatus.ChargeNumber";
            this.dplyCharge.Format = "0";
            resources.ApplyResources(this.dplyCharge, "dplyCharge");
            this.dplyCharge.Name = "dplyCharge";
            this.dplyCharge.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblCharge
            // 
            this.lblCharge.BackColor2 = System.Drawing.Color.White;
            this.lblCharge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblCharge, "lblCharge");
            this.lblCharge.Name = "lblCharge";
            this.toolTip.SetToolTip(this.lblCharge, resources.GetString("lblCharge.ToolTip"));
            // 
            // dplyAvgSF
            // 
            this.dplyAvgSF.DataSourcePath = "HeatStatus.AvgSF";
            this.dplyAvgSF.Format = "0";
            resources.ApplyResources(this.dplyAvgSF, "dplyAvgSF");
            this.dplyAvgSF.Name = "dplyAvgSF";
            this.dplyAvgSF.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblAvgSF
            // 
            this.lblAvgSF.BackColor2 = System.Drawing.Color.White;
            this.lblAvgSF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblAvgSF, "lblAvgSF");
            this.lblAvgSF.Name = "lblAvgSF";
            this.toolTip.SetToolTip(this.lblAvgSF, resources.GetString("lblAvgSF.ToolTip"));
            // 
            // lblOperkWhTonUnits
            // 
            this.lblOperkWhTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblOperkWhTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblOperkWhTonUnits, "lblOperkWhTonUnits");
            this.lblOperkWhTonUnits.Name = "lblOperkWhTonUnits";
            this.lblOperkWhTonUnits.Tag = "Oper kWh/Ton";
            this.toolTip.SetToolTip(this.lblOperkWhTonUnits, resources.GetString("lblOperkWhTonUnits.ToolTip"));
            // 
            // dplyOperkWhTon
            // 
            this.dplyOperkWhTon.DataSourcePath = "HeatStatus.OperkWhTon";
            resources.ApplyResources(this.dplyOperkWhTon, "dplyOperkWhTon");
            this.dplyOperkWhTon.Name = "dplyOperkWhTon";
            this.dplyOperkWhTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblOperkWhTon
            // 
            this.lblOperkWhTon.BackColor2 = System.Drawing.Color.White;
            this.lblOperkWhTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblOperkWhTon, "lblOperkWhTon");
            this.lblOperkWhTon.Name = "lblOperkWhTon";
            this.toolTip.SetToolTip(this.lblOperkWhTon, resources.GetString("lblOperkWhTon.ToolTip"));
            // 
            // lblAvgMWUnits
            // 
            this.lblAvgMWUnits.BackColor2 = System.Drawing.Color.White;
            this.lblAvgMWUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblAvgMWUnits, "lblAvgMWUnits");
            this.lblAvgMWUnits.Name = "lblAvgMWUnits";
            this.lblAvgMWUnits.Tag = "Avg MW";
            this.toolTip.SetToolTip(this.lblAvgMWUnits, resources.GetString("lblAvgMWUnits.ToolTip"));
            // 
            // dplyAvgMW
            // 
            this.dplyAvgMW.DataSourcePath = "HeatStatus.AvgMW";
            resources.ApplyResources(this.dplyAvgMW, "dplyAvgMW");
            this.dplyAvgMW.Name = "dplyAvgMW";
            this.dplyAvgMW.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblAvgMW
            // 
            this.lblAvgMW.BackColor2 = System.Drawing.Color.White;
            this.lblAvgMW.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblAvgMW, "lblAvgMW");
            this.lblAvgMW.Name = "lblAvgMW";
            this.toolTip.SetToolTip(this.lblAvgMW, resources.GetString("lblAvgMW.ToolTip"));
            // 
            // dplyI2H
            // 
            this.dplyI2H.DataSourcePath = "HeatStatus.I2H";
            resources.ApplyResources(this.dplyI2H, "dplyI2H");
            this.dplyI2H.Name = "dplyI2H";
            this.dplyI2H.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblI2H
            // 
            this.lblI2H.BackColor2 = System.Drawing.Color.White;
            this.lblI2H.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblI2H, "lblI2H");
            this.lblI2H.Name = "lblI2H";
            this.toolTip.SetToolTip(this.lblI2H, resources.GetString("lblI2H.ToolTip"));
            // 
            // lblMWhUnits
            // 
            this.lblMWhUnits.BackColor2 = System.Drawing.Color.White;
            this.lblMWhUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblMWhUnits, "lblMWhUnits");
            this.lblMWhUnits.Name = "lblMWhUnits";
            this.lblMWhUnits.Tag = "MWh";
            this.toolTip.SetToolTip(this.lblMWhUnits, resources.GetString("lblMWhUnits.ToolTip"));
            // 
            // dplyMWh
            // 
            this.dplyMWh.DataSourcePath = "HeatStatus.MWh";
            resources.ApplyResources(this.dplyMWh, "dplyMWh");
            this.dplyMWh.Name = "dplyMWh";
            this.dplyMWh.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblMWh
            // 
            this.lblMWh.BackColor2 = System.Drawing.Color.White;
            this.lblMWh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblMWh, "lblMWh");
            this.lblMWh.Name = "lblMWh";
            this.toolTip.SetToolTip(this.lblMWh, resources.GetString("lblMWh.ToolTip"));
            // 
            // lblPowerOffUnits
            // 
            this.lblPowerOffUnits.BackColor2 = System.Drawing.Color.White;
            this.lblPowerOffUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblPowerOffUnits, "lblPowerOffUnits");
            this.lblPowerOffUnits.Name = "lblPowerOffUnits";
            this.lblPowerOffUnits.Tag = "Power Off";
            this.toolTip.SetToolTip(this.lblPowerOffUnits, resources.GetString("lblPowerOffUnits.ToolTip"));
            // 
            // dplyPowerOff
            // 
            this.dplyPowerOff.DataSourcePath = "HeatStatus.POff";
            this.dplyPowerOff.Format = "0.00";
            resources.ApplyResources(this.dplyPowerOff, "dplyPowerOff");
            this.dplyPowerOff.Name = "dplyPowerOff";
            this.dplyPowerOff.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblPowerOff
            // 
            this.lblPowerOff.BackColor2 = System.Drawing.Color.White;
            this.lblPowerOff.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblPowerOff, "lblPowerOff");
            this.lblPowerOff.Name = "lblPowerOff";
            this.toolTip.SetToolTip(this.lblPowerOff, resources.GetString("lblPowerOff.ToolTip"));
            // 
            // lblPowerOnUnits
            // 
            this.lblPowerOnUnits.BackColor2 = System.Drawing.Color.White;
            this.lblPowerOnUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblPowerOnUnits, "lblPowerOnUnits");
            this.lblPowerOnUnits.Name = "lblPowerOnUnits";
            this.lblPowerOnUnits.Tag = "Power On";
            this.toolTip.SetToolTip(this.lblPowerOnUnits, resources.GetString("lblPowerOnUnits.ToolTip"));
            // 
            // dplyPowerOn
            // 
            this.dplyPowerOn.DataSourcePath = "HeatStatus.POn";
            this.dplyPowerOn.Format = "0.00";
            resources.ApplyResources(this.dplyPowerOn, "dplyPowerOn");
            this.dplyPowerOn.Name = "dplyPowerOn";
            this.dplyPowerOn.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblPowerOn
            // 
            this.lblPowerOn.BackColor2 = System.Drawing.Color.White;
            this.lblPowerOn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblPowerOn, "lblPowerOn");
            this.lblPowerOn.Name = "lblPowerOn";
            this.toolTip.SetToolTip(this.lblPowerOn, resources.GetString("lblPowerOn.ToolTip"));
            // 
            // lblPrograms
            // 
            this.lblPrograms.BackColor2 = System.Drawing.Color.White;
            this.lblPrograms.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblPrograms, "lblPrograms");
            this.lblPrograms.Name = "lblPrograms";
            this.toolTip.SetToolTip(this.lblPrograms, resources.GetString("lblPrograms.ToolTip"));
            // 
            // pnlAdditions
            // 
            this.pnlAdditions.BackColor2 = System.Drawing.Color.White;
            this.pnlAdditions.Controls.Add(this.dplySi);
            this.pnlAdditions.Controls.Add(this.dplyMn);
            this.pnlAdditions.Controls.Add(this.dplyC);
            this.pnlAdditions.Controls.Add(this.lblC);
            this.pnlAdditions.Controls.Add(this.lblMn);
            this.pnlAdditions.Controls.Add(this.lblSi);
            this.pnlAdditions.Controls.Add(this.lblCUnits);
            this.pnlAdditions.Controls.Add(this.bevelControl3);
            this.pnlAdditions.Controls.Add(this.lblScrap);
            this.pnlAdditions.Controls.Add(this.lblDRIWtPctUnits);
            this.pnlAdditions.Controls.Add(this.dplyDRIWtPct);
            this.pnlAdditions.Controls.Add(this.lblHeatWtPctUnits);
            this.pnlAdditions.Controls.Add(this.dplyHeatWtPct);
            this.pnlAdditions.Controls.Add(this.lblDRIWtUnits);
            this.pnlAdditions.Controls.Add(this.dplyDRIWt);
            this.pnlAdditions.Controls.Add(this.lblDRIWt);
            this.pnlAdditions.Controls.Add(this.lblHeatWtUnits);
            this.pnlAdditions.Controls.Add(this.dplyHeatWt);
            this.pnlAdditions.Controls.Add(this.lblHeatWt);
            resources.ApplyResources(this.pnlAdditions, "pnlAdditions");
            this.pnlAdditions.Name = "pnlAdditions";
            this.pnlAdditions.TitleHeight = 20;
            this.toolTip.SetToolTip(this.pnlAdditions, resources.GetString("pnlAdditions.ToolTip"));
            // 
            // dplySi
            // 
            this.dplySi.DataSourcePath = "Scraps.Si";
            this.dplySi.Format = "0.00#";
            resources.ApplyResources(this.dplySi, "dplySi");
            this.dplySi.Name = "dplySi";
            this.dplySi.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyMn
            // 
            this.dplyMn.DataSourcePath = "Scraps.Mn";
            this.dplyMn.Format = "0.00#";
            resources.ApplyResources(this.dplyMn, "dplyMn");
            this.dplyMn.Name = "dplyMn";
            this.dplyMn.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyC
            // 
            this.dplyC.DataSourcePath = "Scraps.Carb";
            this.dplyC.Format = "0.00#";
            resources.ApplyResources(this.dplyC, "dplyC");
            this.dplyC.Name = "dplyC";
            this.dplyC.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblC
            // 
            this.lblC.BackColor2 = System.Drawing.Color.White;
            this.lblC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblC, "lblC");
            this.lblC.Name = "lblC";
            this.toolTip.SetToolTip(this.lblC, resources.GetString("lblC.ToolTip"));
            // 
            // lblMn
            // 
            this.lblMn.BackColor2 = System.Drawing.Color.White;
            this.lblMn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblMn, "lblMn");
            this.lblMn.Name = "lblMn";
            this.toolTip.SetToolTip(this.lblMn, resources.GetString("lblMn.ToolTip"));
            // 
            // lblSi
            // 
            this.lblSi.BackColor2 = System.Drawing.Color.White;
            this.lblSi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblSi, "lblSi");
            this.lblSi.Name = "lblSi";
            this.toolTip.SetToolTip(this.lblSi, resources.GetString("lblSi.ToolTip"));
            // 
            // lblCUnits
            // 
            this.lblCUnits.BackColor2 = System.Drawing.Color.White;
            this.lblCUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblCUnits, "lblCUnits");
            this.lblCUnits.Name = "lblCUnits";
            this.toolTip.SetToolTip(this.lblCUnits, resources.GetString("lblCUnits.ToolTip"));
            // 
            // bevelControl3
            // 
            this.bevelControl3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bevelControl3, "bevelControl3");
            this.bevelControl3.Name = "bevelControl3";
            this.toolTip.SetToolTip(this.bevelControl3, resources.GetString("bevelControl3.ToolTip"));
            // 
            // lblScrap
            // 
            this.lblScrap.BackColor2 = System.Drawing.Color.White;
            this.lblScrap.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblScrap, "lblScrap");
            this.lblScrap.Name = "lblScrap";
            this.toolTip.SetToolTip(this.lblScrap, resources.GetString("lblScrap.ToolTip"));
            // 
            // lblDRIWtPctUnits
            // 
            this.lblDRIWtPctUnits.BackColor2 = System.Drawing.Color.White;
            this.lblDRIWtPctUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblDRIWtPctUnits, "lblDRIWtPctUnits");
            this.lblDRIWtPctUnits.Name = "lblDRIWtPctUnits";
            this.toolTip.SetToolTip(this.lblDRIWtPctUnits, resources.GetString("lblDRIWtPctUnits.ToolTip"));
            // 
            // dplyDRIWtPct
            // 
            this.dplyDRIWtPct.DataSourcePath = "Scraps.PercInFceDRI";
            this.dplyDRIWtPct.Format = "0";
            resources.ApplyResources(this.dplyDRIWtPct, "dplyDRIWtPct");
            this.dplyDRIWtPct.Name = "dplyDRIWtPct";
            this.dplyDRIWtPct.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblHeatWtPctUnits
            // 
            this.lblHeatWtPctUnits.BackColor2 = System.Drawing.Color.White;
            this.lblHeatWtPctUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblHeatWtPctUnits, "lblHeatWtPctUnits");
            this.lblHeatWtPctUnits.Name = "lblHeatWtPctUnits";
            this.toolTip.SetToolTip(this.lblHeatWtPctUnits, resources.GetString("lblHeatWtPctUnits.ToolTip"));
            // 
            // dplyHeatWtPct
            // 
            this.dplyHeatWtPct.DataSourcePath = "Scraps.PercInFceHeatWt";
            this.dplyHeatWtPct.Format = "0";
            resources.ApplyResources(this.dplyHeatWtPct, "dplyHeatWtPct");
            this.dplyHeatWtPct.Name = "dplyHeatWtPct";
            this.dplyHeatWtPct.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblDRIWtUnits
            // 
            this.lblDRIWtUnits.BackColor2 = System.Drawing.Color.White;
            this.lblDRIWtUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblDRIWtUnits, "lblDRIWtUnits");
            this.lblDRIWtUnits.Name = "lblDRIWtUnits";
            this.lblDRIWtUnits.Tag = "DRI Weight";
            this.toolTip.SetToolTip(this.lblDRIWtUnits, resources.GetString("lblDRIWtUnits.ToolTip"));
            // 
            // dplyDRIWt
            // 
            this.dplyDRIWt.DataSourcePath = "Scraps.DRIWt";
            resources.ApplyResources(this.dplyDRIWt, "dplyDRIWt");
            this.dplyDRIWt.Name = "dplyDRIWt";
            this.dplyDRIWt.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblDRIWt
            // 
            this.lblDRIWt.BackColor2 = System.Drawing.Color.White;
            this.lblDRIWt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblDRIWt, "lblDRIWt");
            this.lblDRIWt.Name = "lblDRIWt";
            this.toolTip.SetToolTip(this.lblDRIWt, resources.GetString("lblDRIWt.ToolTip"));
            // 
            // lblHeatWtUnits
            // 
            this.lblHeatWtUnits.BackColor2 = System.Drawing.Color.White;
            this.lblHeatWtUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblHeatWtUnits, "lblHeatWtUnits");
            this.lblHeatWtUnits.Name = "lblHeatWtUnits";
            this.lblHeatWtUnits.Tag = "HeatWt";
            this.toolTip.SetToolTip(this.lblHeatWtUnits, resources.GetString("lblHeatWtUnits.ToolTip"));
            // 
            // dplyHeatWt
            // 
            this.dplyHeatWt.DataSourcePath = "HeatStatus.HeatWt";
            resources.ApplyResources(this.dplyHeatWt, "dplyHeatWt");
            this.dplyHeatWt.Name = "dplyHeatWt";
            this.dplyHeatWt.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyHeatWt.Tag = "";
            // 
            // lblHeatWt
            // 
            this.lblHeatWt.BackColor2 = System.Drawing.Color.White;
            this.lblHeatWt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblHeatWt, "lblHeatWt");
            this.lblHeatWt.Name = "lblHeatWt";
            this.toolTip.SetToolTip(this.lblHeatWt, resources.GetString("lblHeatWt.ToolTip"));
            // 
            // pnlEnergy
            // 
            this.pnlEnergy.BackColor2 = System.Drawing.Color.White;
            this.pnlEnergy.Controls.Add(this.lblSlagUnits);
            this.pnlEnergy.Controls.Add(this.dplySlag);
            this.pnlEnergy.Controls.Add(this.lblSlag);
            this.pnlEnergy.Controls.Add(this.lblMetalUnits);
            this.pnlEnergy.Controls.Add(this.dplyMetal);
            this.pnlEnergy.Controls.Add(this.lblMetal);
            this.pnlEnergy.Controls.Add(this.lblEnergyInUnits);
            this.pnlEnergy.Controls.Add(this.dplyEnergyIn);
            this.pnlEnergy.Controls.Add(this.lblEnergyIn);
            this.pnlEnergy.Controls.Add(this.lblUnaccoutableOutUnits);
            this.pnlEnergy.Controls.Add(this.dplyUnaccoutableOut);
            this.pnlEnergy.Controls.Add(this.lblUnaccoutableOut);
            this.pnlEnergy.Controls.Add(this.lblWaterLosseskWhPerTonUnits);
            this.pnlEnergy.Controls.Add(this.dplyWaterLosseskWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblWaterLosseskWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblUnaccoutableInUnits);
            this.pnlEnergy.Controls.Add(this.dplyUnaccoutableIn);
            this.pnlEnergy.Controls.Add(this.lblUnaccoutableIn);
            this.pnlEnergy.Controls.Add(this.lblOffGasLosseskWhPerTonUnits);
            this.pnlEnergy.Controls.Add(this.dplyOffGasLosseskWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblOffGasLosseskWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblChemicalkWhPerTonUnits);
            this.pnlEnergy.Controls.Add(this.dplyChemicalkWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblChemicalkWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblElectricalkWhPerTonUnits);
            this.pnlEnergy.Controls.Add(this.dplyElectricalkWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblElectricalkWhPerTon);
            resources.ApplyResources(this.pnlEnergy, "pnlEnergy");
            this.pnlEnergy.Name = "pnlEnergy";
            this.pnlEnergy.TitleHeight = 20;
            this.toolTip.SetToolTip(this.pnlEnergy, resources.GetString("pnlEnergy.ToolTip"));
            // 
            // lblSlagUnits
            // 
            this.lblSlagUnits.BackColor2 = System.Drawing.Color.White;
            this.lblSlagUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblSlagUnits, "lblSlagUnits");
            this.lblSlagUnits.Name = "lblSlagUnits";
            this.lblSlagUnits.Tag = "EnergyInSlag kWh/Ton";
            this.toolTip.SetToolTip(this.lblSlagUnits, resources.GetString("lblSlagUnits.ToolTip"));
            // 
            // dplySlag
            // 
            this.dplySlag.DataSourcePath = "Energy.EnergyInSlagkWhPerTon";
            resources.ApplyResources(this.dplySlag, "dplySlag");
            this.dplySlag.Name = "dplySlag";
            this.dplySlag.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblSlag
            // 
            this.lblSlag.BackColor2 = System.Drawing.Color.White;
            this.lblSlag.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblSlag, "lblSlag");
            this.lblSlag.Name = "lblSlag";
            this.toolTip.SetToolTip(this.lblSlag, resources.GetString("lblSlag.ToolTip"));
            // 
            // lblMetalUnits
            // 
            this.lblMetalUnits.BackColor2 = System.Drawing.Color.White;
            this.lblMetalUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblMetalUnits, "lblMetalUnits");
            this.lblMetalUnits.Name = "lblMetalUnits";
            this.lblMetalUnits.Tag = "Energy In Steel kWh/Ton";
            this.toolTip.SetToolTip(this.lblMetalUnits, resources.GetString("lblMetalUnits.ToolTip"));
            // 
            // dplyMetal
            // 
            this.dplyMetal.DataSourcePath = "Energy.EnergyInSteelkWhPerTon";
            resources.ApplyResources(this.dplyMetal, "dplyMetal");
            this.dplyMetal.Name = "dplyMetal";
            this.dplyMetal.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblMetal
            // 
            this.lblMetal.BackColor2 = System.Drawing.Color.White;
            this.lblMetal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblMetal, "lblMetal");
            this.lblMetal.Name = "lblMetal";
            this.toolTip.SetToolTip(this.lblMetal, resources.GetString("lblMetal.ToolTip"));
            // 
            // lblEnergyInUnits
            // 
            this.lblEnergyInUnits.BackColor2 = System.Drawing.Color.White;
            this.lblEnergyInUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblEnergyInUnits, "lblEnergyInUnits");
            this.lblEnergyInUnits.Name = "lblEnergyInUnits";
            this.lblEnergyInUnits.Tag = "KWh/Ton";
            this.toolTip.SetToolTip(this.lblEnergyInUnits, resources.GetString("lblEnergyInUnits.ToolTip"));
            // 
            // dplyEnergyIn
            // 
            resources.ApplyResources(this.dplyEnergyIn, "dplyEnergyIn");
            this.dplyEnergyIn.Name = "dplyEnergyIn";
            this.dplyEnergyIn.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblEnergyIn
            // 
            this.lblEnergyIn.BackColor2 = System.Drawing.Color.White;
            this.lblEnergyIn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblEnergyIn, "lblEnergyIn");
            this.lblEnergyIn.Name = "lblEnergyIn";
            this.toolTip.SetToolTip(this.lblEnergyIn, resources.GetString("lblEnergyIn.ToolTip"));
            // 
            // lblUnaccoutableOutUnits
            // 
            this.lblUnaccoutableOutUnits.BackColor2 = System.Drawing.Color.White;
            this.lblUnaccoutableOutUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblUnaccoutableOutUnits, "lblUnaccoutableOutUnits");
            this.lblUnaccoutableOutUnits.Name = "lblUnaccoutableOutUnits";
            this.lblUnaccoutableOutUnits.Tag = "UnaccountableOut kWh/Ton";
            this.toolTip.SetToolTip(this.lblUnaccoutableOutUnits, resources.GetString("lblUnaccoutableOutUnits.ToolTip"));
            // 
            // dplyUnaccoutableOut
            // 
            this.dplyUnaccoutableOut.DataSourcePath = "Energy.UnaccountableOut";
            resources.ApplyResources(this.dplyUnaccoutableOut, "dplyUnaccoutableOut");
            this.dplyUnaccoutableOut.Name = "dplyUnaccoutableOut";
            this.dplyUnaccoutableOut.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblUnaccoutableOut
            // 
            this.lblUnaccoutableOut.BackColor2 = System.Drawing.Color.White;
            this.lblUnaccoutableOut.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblUnaccoutableOut, "lblUnaccoutableOut");
            this.lblUnaccoutableOut.Name = "lblUnaccoutableOut";
            this.toolTip.SetToolTip(this.lblUnaccoutableOut, resources.GetString("lblUnaccoutableOut.ToolTip"));
            // 
            // lblWaterLosseskWhPerTonUnits
            // 
            this.lblWaterLosseskWhPerTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblWaterLosseskWhPerTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblWaterLosseskWhPerTonUnits, "lblWaterLosseskWhPerTonUnits");
            this.lblWaterLosseskWhPerTonUnits.Name = "lblWaterLosseskWhPerTonUnits";
            this.lblWaterLosseskWhPerTonUnits.Tag = "Water Losses kWh/Ton";
            this.toolTip.SetToolTip(this.lblWaterLosseskWhPerTonUnits, resources.GetString("lblWaterLosseskWhPerTonUnits.ToolTip"));
            // 
            // dplyWaterLosseskWhPerTon
            // 
            this.dplyWaterLosseskWhPerTon.DataSourcePath = "Energy.WaterLosseskWhPerTon";
            resources.ApplyResources(this.dplyWaterLosseskWhPerTon, "dplyWaterLosseskWhPerTon");
            this.dplyWaterLosseskWhPerTon.Name = "dplyWaterLosseskWhPerTon";
            this.dplyWaterLosseskWhPerTon.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyWaterLosseskWhPerTon.Tag = "";
            // 
            // lblWaterLosseskWhPerTon
            // 
            this.lblWaterLosseskWhPerTon.BackColor2 = System.Drawing.Color.White;
            this.lblWaterLosseskWhPerTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblWaterLosseskWhPerTon, "lblWaterLosseskWhPerTon");
            this.lblWaterLosseskWhPerTon.Name = "lblWaterLosseskWhPerTon";
            this.toolTip.SetToolTip(this.lblWaterLosseskWhPerTon, resources.GetString("lblWaterLosseskWhPerTon.ToolTip"));
            // 
            // lblUnaccoutableInUnits
            // 
            this.lblUnaccoutableInUnits.BackColor2 = System.Drawing.Color.White;
            this.lblUnaccoutableInUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblUnaccoutableInUnits, "lblUnaccoutableInUnits");
            this.lblUnaccoutableInUnits.Name = "lblUnaccoutableInUnits";
            this.lblUnaccoutableInUnits.Tag = "UnaccountableIn Efficiency kWh/Ton";
            this.toolTip.SetToolTip(this.lblUnaccoutableInUnits, resources.GetString("lblUnaccoutableInUnits.ToolTip"));
            // 
            // dplyUnaccoutableIn
            // 
            this.dplyUnaccoutableIn.DataSourcePath = "Energy.UnaccountableIn";
            resources.ApplyResources(this.dplyUnaccoutableIn, "dplyUnaccoutableIn");
            this.dplyUnaccoutableIn.Name = "dplyUnaccoutableIn";
            this.dplyUnaccoutableIn.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // lblUnaccoutableIn
            // 
            this.lblUnaccoutableIn.BackColor2 = System.Drawing.Color.White;
            this.lblUnaccoutableIn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblUnaccoutableIn, "lblUnaccoutableIn");
            this.lblUnaccoutableIn.Name = "lblUnaccoutableIn";
            this.toolTip.SetToolTip(this.lblUnaccoutableIn, resources.GetString("lblUnaccoutableIn.ToolTip"));
            // 
            // lblOffGasLosseskWhPerTonUnits
            // 
            this.lblOffGasLosseskWhPerTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblOffGasLosseskWhPerTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblOffGasLosseskWhPerTonUnits, "lblOffGasLosseskWhPerTonUnits");
            this.lblOffGasLosseskWhPerTonUnits.Name = "lblOffGasLosseskWhPerTonUnits";
            this.lblOffGasLosseskWhPerTonUnits.Tag = "Off Gas Losses kWh/Ton";
            this.toolTip.SetToolTip(this.lblOffGasLosseskWhPerTonUnits, resources.GetString("lblOffGasLosseskWhPerTonUnits.ToolTip"));
            // 
            // dplyOffGasLosseskWhPerTon
            // 
            this.dplyOffGasLosseskWhPerTon.DataSourcePath = "Energy.OffGasLosseskWhPerTon";
            resources.ApplyResources(this.dplyOffGasLosseskWhPerTon, "dplyOffGasLosseskWhPerTon");
            this.dplyOffGasLosseskWhPerTon.Name = "dplyOffGasLosseskWhPerTon";
            this.dplyOffGasLosseskWhPerTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblOffGasLosseskWhPerTon
            // 
            this.lblOffGasLosseskWhPerTon.BackColor2 = System.Drawing.Color.White;
            this.lblOffGasLosseskWhPerTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblOffGasLosseskWhPerTon, "lblOffGasLosseskWhPerTon");
            this.lblOffGasLosseskWhPerTon.Name = "lblOffGasLosseskWhPerTon";
            this.toolTip.SetToolTip(this.lblOffGasLosseskWhPerTon, resources.GetString("lblOffGasLosseskWhPerTon.ToolTip"));
            // 
            // lblChemicalkWhPerTonUnits
            // 
            this.lblChemicalkWhPerTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblChemicalkWhPerTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblChemicalkWhPerTonUnits, "lblChemicalkWhPerTonUnits");
            this.lblChemicalkWhPerTonUnits.Name = "lblChemicalkWhPerTonUnits";
            this.lblChemicalkWhPerTonUnits.Tag = "Chemical kWh/Ton";
            this.toolTip.SetToolTip(this.lblChemicalkWhPerTonUnits, resources.GetString("lblChemicalkWhPerTonUnits.ToolTip"));
            // 
            // dplyChemicalkWhPerTon
            // 
            this.dplyChemicalkWhPerTon.DataSourcePath = "Energy.ChemicalkWhPerTon";
            resources.ApplyResources(this.dplyChemicalkWhPerTon, "dplyChemicalkWhPerTon");
            this.dplyChemicalkWhPerTon.Name = "dplyChemicalkWhPerTon";
            this.dplyChemicalkWhPerTon.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // lblChemicalkWhPerTon
            // 
            this.lblChemicalkWhPerTon.BackColor2 = System.Drawing.Color.White;
            this.lblChemicalkWhPerTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblChemicalkWhPerTon, "lblChemicalkWhPerTon");
            this.lblChemicalkWhPerTon.Name = "lblChemicalkWhPerTon";
            this.toolTip.SetToolTip(this.lblChemicalkWhPerTon, resources.GetString("lblChemicalkWhPerTon.ToolTip"));
            // 
            // lblElectricalkWhPerTonUnits
            // 
            this.lblElectricalkWhPerTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblElectricalkWhPerTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblElectricalkWhPerTonUnits, "lblElectricalkWhPerTonUnits");
            this.lblElectricalkWhPerTonUnits.Name = "lblElectricalkWhPerTonUnits";
            this.lblElectricalkWhPerTonUnits.Tag = "Electrical kWh/Ton";
            this.toolTip.SetToolTip(this.lblElectricalkWhPerTonUnits, resources.GetString("lblElectricalkWhPerTonUnits.ToolTip"));
            // 
            // dplyElectricalkWhPerTon
            // 
            this.dplyElectricalkWhPerTon.DataSourcePath = "Energy.ElectricalkWhPerTon";
            resources.ApplyResources(this.dplyElectricalkWhPerTon, "dplyElectricalkWhPerTon");
            this.dplyElectricalkWhPerTon.Name = "dplyElectricalkWhPerTon";
            this.dplyElectricalkWhPerTon.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyElectricalkWhPerTon.ValueChanged += new System.EventHandler(this.dplyEnergy_ValueChanged);
            // 
            // lblElectricalkWhPerTon
            // 
            this.lblElectricalkWhPerTon.BackColor2 = System.Drawing.Color.White;
            this.lblElectricalkWhPerTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblElectricalkWhPerTon, "lblElectricalkWhPerTon");
            this.lblElectricalkWhPerTon.Name = "lblElectricalkWhPerTon";
            this.toolTip.SetToolTip(this.lblElectricalkWhPerTon, resources.GetString("lblElectricalkWhPerTon.ToolTip"));
            // 
            // pnlCarbEstim
            // 
            this.pnlCarbEstim.BackColor2 = System.Drawing.Color.White;
            this.pnlCarbEstim.Controls.Add(this.customLabel4);
            this.pnlCarbEstim.Controls.Add(this.customLabel3);
            this.pnlCarbEstim.Controls.Add(this.ledCarbEstimBadQlty);
            this.pnlCarbEstim.Controls.Add(this.ledPPMEstimBadQlty);
            this.pnlCarbEstim.Controls.Add(this.ledCarbEstimMedQlty);
            this.pnlCarbEstim.Controls.Add(this.ledPPMEstimMedQlty);
            this.pnlCarbEstim.Controls.Add(this.ledTempEstimMedQlty);
            this.pnlCarbEstim.Controls.Add(this.ledTempEstimBadQlty);
            this.pnlCarbEstim.Controls.Add(this.lblCarbEstimUnits);
            this.pnlCarbEstim.Controls.Add(this.dplyCarbEstim);
            this.pnlCarbEstim.Controls.Add(this.lblPPMEstimUnits);
            this.pnlCarbEstim.Controls.Add(this.dplyPPMEstim);
            this.pnlCarbEstim.Controls.Add(this.lblTempEstimUnits);
            this.pnlCarbEstim.Controls.Add(this.dplyTempEstim);
            this.pnlCarbEstim.Controls.Add(this.lblCarbSampleUnits);
            this.pnlCarbEstim.Controls.Add(this.dplyCarbSample);
            this.pnlCarbEstim.Controls.Add(this.lblCarbSample);
            this.pnlCarbEstim.Controls.Add(this.lblPPMSampleUnits);
            this.pnlCarbEstim.Controls.Add(this.dplyPPMSample);
            this.pnlCarbEstim.Controls.Add(this.lblPPMSample);
            this.pnlCarbEstim.Controls.Add(this.lblTempSampleUnits);
            this.pnlCarbEstim.Controls.Add(this.dplyTempSample);
            this.pnlCarbEstim.Controls.Add(this.lblTempSample);
            resources.ApplyResources(this.pnlCarbEstim, "pnlCarbEstim");
            this.pnlCarbEstim.Name = "pnlCarbEstim";
            this.pnlCarbEstim.TitleHeight = 20;
            this.toolTip.SetToolTip(this.pnlCarbEstim, resources.GetString("pnlCarbEstim.ToolTip"));
            this.pnlCarbEstim.Click += new System.EventHandler(this.pnlCarbEstim_Click);
            // 
            // customLabel4
            // 
            this.customLabel4.BackColor2 = System.Drawing.Color.White;
            this.customLabel4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.customLabel4, "customLabel4");
            this.customLabel4.Name = "customLabel4";
            this.toolTip.SetToolTip(this.customLabel4, resources.GetString("customLabel4.ToolTip"));
            // 
            // customLabel3
            // 
            this.customLabel3.BackColor2 = System.Drawing.Color.White;
            this.customLabel3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.customLabel3, "customLabel3");
            this.customLabel3.Name = "customLabel3";
            this.toolTip.SetToolTip(this.customLabel3, resources.GetString("customLabel3.ToolTip"));
            // 
            // ledCarbEstimBadQlty
            // 
            this.ledCarbEstimBadQlty.DataSourcePath = "CarbEstim.CarbEstimBadQlty";
            this.ledCarbEstimBadQlty.LedColor = Burners.Widgets.LedColor.Red;
            resources.ApplyResources(this.ledCarbEstimBadQlty, "ledCarbEstimBadQlty");
            this.ledCarbEstimBadQlty.Name = "ledCarbEstimBadQlty";
            this.ledCarbEstimBadQlty.ValueChanged += new System.EventHandler(this.ledCarbEstimQlty_ValueChanged);
            // 
            // ledPPMEstimBadQlty
            // 
            this.ledPPMEstimBadQlty.DataSourcePath = "CarbEstim.PPMEstimBadQlty";
            this.ledPPMEstimBadQlty.LedColor = Burners.Widgets.LedColor.Red;
            resources.ApplyResources(this.ledPPMEstimBadQlty, "ledPPMEstimBadQlty");
            this.ledPPMEstimBadQlty.Name = "ledPPMEstimBadQlty";
            this.ledPPMEstimBadQlty.ValueChanged += new System.EventHandler(this.ledPPMEstimQlty_ValueChanged);
            // 
            // ledCarbEstimMedQlty
            // 
            this.ledCarbEstimMedQlty.DataSourcePath = "CarbEstim.CarbEstimMedQlty";
            this.ledCarbEstimMedQlty.LedColor = Burners.Widgets.LedColor.Yellow;
            resources.ApplyResources(this.ledCarbEstimMedQlty, "ledCarbEstimMedQlty");
            this.ledCarbEstimMedQlty.Name = "ledCarbEstimMedQlty";
            this.ledCarbEstimMedQlty.ValueChanged += new System.EventHandler(this.ledCarbEstimQlty_ValueChanged);
            // 
            // ledPPMEstimMedQlty
            // 
            this.ledPPMEstimMedQlty.DataSourcePath = "CarbEstim.PPMEstimMedQlty";
            this.ledPPMEstimMedQlty.LedColor = Burners.Widgets.LedColor.Yellow;
            resources.ApplyResources(this.ledPPMEstimMedQlty, "ledPPMEstimMedQlty");
            this.ledPPMEstimMedQlty.Name = "ledPPMEstimMedQlty";
            this.ledPPMEstimMedQlty.ValueChanged += new System.EventHandler(this.ledPPMEstimQlty_ValueChanged);
            // 
            // ledTempEstimMedQlty
            // 
            this.ledTempEstimMedQlty.DataSourcePath = "CarbEstim.TempEstimMedQlty";
            this.ledTempEstimMedQlty.LedColor = Burners.Widgets.LedColor.Yellow;
            resources.ApplyResources(this.ledTempEstimMedQlty, "ledTempEstimMedQlty");
            this.ledTempEstimMedQlty.Name = "ledTempEstimMedQlty";
            this.ledTempEstimMedQlty.ValueChanged += new System.EventHandler(this.ledTempEstimQlty_ValueChanged);
            // 
            // ledTempEstimBadQlty
            // 
            this.ledTempEstimBadQlty.DataSourcePath = "CarbEstim.TempEstimBadQlty";
            this.ledTempEstimBadQlty.LedColor = Burners.Widgets.LedColor.Red;
            resources.ApplyResources(this.ledTempEstimBadQlty, "ledTempEstimBadQlty");
            this.ledTempEstimBadQlty.Name = "ledTempEstimBadQlty";
            this.ledTempEstimBadQlty.ValueChanged += new System.EventHandler(this.ledTempEstimQlty_ValueChanged);
            // 
            // lblCarbEstimUnits
            // 
            this.lblCarbEstimUnits.BackColor2 = System.Drawing.Color.White;
            this.lblCarbEstimUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblCarbEstimUnits, "lblCarbEstimUnits");
            this.lblCarbEstimUnits.Name = "lblCarbEstimUnits";
            this.toolTip.SetToolTip(this.lblCarbEstimUnits, resources.GetString("lblCarbEstimUnits.ToolTip"));
            // 
            // dplyCarbEstim
            // 
            this.dplyCarbEstim.DataSourcePath = "CarbEstim.CarbEstim";
            this.dplyCarbEstim.Format = "0.00#";
            resources.ApplyResources(this.dplyCarbEstim, "dplyCarbEstim");
            this.dplyCarbEstim.Name = "dplyCarbEstim";
            this.dplyCarbEstim.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblPPMEstimUnits
            // 
            this.lblPPMEstimUnits.BackColor2 = System.Drawing.Color.White;
            this.lblPPMEstimUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblPPMEstimUnits, "lblPPMEstimUnits");
            this.lblPPMEstimUnits.Name = "lblPPMEstimUnits";
            this.lblPPMEstimUnits.Tag = "PPM Estim";
            this.toolTip.SetToolTip(this.lblPPMEstimUnits, resources.GetString("lblPPMEstimUnits.ToolTip"));
            // 
            // dplyPPMEstim
            // 
            this.dplyPPMEstim.DataSourcePath = "CarbEstim.PPMEstim";
            this.dplyPPMEstim.Format = "0.00#";
            resources.ApplyResources(this.dplyPPMEstim, "dplyPPMEstim");
            this.dplyPPMEstim.Name = "dplyPPMEstim";
            this.dplyPPMEstim.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblTempEstimUnits
            // 
            this.lblTempEstimUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTempEstimUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblTempEstimUnits, "lblTempEstimUnits");
            this.lblTempEstimUnits.Name = "lblTempEstimUnits";
            this.lblTempEstimUnits.Tag = "Temp Estim";
            this.toolTip.SetToolTip(this.lblTempEstimUnits, resources.GetString("lblTempEstimUnits.ToolTip"));
            // 
            // dplyTempEstim
            // 
            this.dplyTempEstim.DataSourcePath = "CarbEstim.TempEstim";
            this.dplyTempEstim.Format = "0.00#";
            resources.ApplyResources(this.dplyTempEstim, "dplyTempEstim");
            this.dplyTempEstim.Name = "dplyTempEstim";
            this.dplyTempEstim.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblCarbSampleUnits
            // 
            this.lblCarbSampleUnits.BackColor2 = System.Drawing.Color.White;
            this.lblCarbSampleUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblCarbSampleUnits, "lblCarbSampleUnits");
            this.lblCarbSampleUnits.Name = "lblCarbSampleUnits";
            this.toolTip.SetToolTip(this.lblCarbSampleUnits, resources.GetString("lblCarbSampleUnits.ToolTip"));
            // 
            // dplyCarbSample
            // 
            this.dplyCarbSample.DataSourcePath = "CarbEstim.CarbSample";
            this.dplyCarbSample.Format = "0.00#";
            resources.ApplyResources(this.dplyCarbSample, "dplyCarbSample");
            this.dplyCarbSample.Name = "dplyCarbSample";
            this.dplyCarbSample.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblCarbSample
            // 
            this.lblCarbSample.BackColor2 = System.Drawing.Color.White;
            this.lblCarbSample.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblCarbSample, "lblCarbSample");
            this.lblCarbSample.Name = "lblCarbSample";
            this.toolTip.SetToolTip(this.lblCarbSample, resources.GetString("lblCarbSample.ToolTip"));
            // 
            // lblPPMSampleUnits
            // 
            this.lblPPMSampleUnits.BackColor2 = System.Drawing.Color.White;
            this.lblPPMSampleUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblPPMSampleUnits, "lblPPMSampleUnits");
            this.lblPPMSampleUnits.Name = "lblPPMSampleUnits";
            this.lblPPMSampleUnits.Tag = "PPM Sample";
            this.toolTip.SetToolTip(this.lblPPMSampleUnits, resources.GetString("lblPPMSampleUnits.ToolTip"));
            // 
            // dplyPPMSample
            // 
            this.dplyPPMSample.DataSourcePath = "CarbEstim.PPMSample";
            this.dplyPPMSample.Format = "0.00#";
            resources.ApplyResources(this.dplyPPMSample, "dplyPPMSample");
            this.dplyPPMSample.Name = "dplyPPMSample";
            this.dplyPPMSample.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblPPMSample
            // 
            this.lblPPMSample.BackColor2 = System.Drawing.Color.White;
            this.lblPPMSample.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblPPMSample, "lblPPMSample");
            this.lblPPMSample.Name = "lblPPMSample";
            this.toolTip.SetToolTip(this.lblPPMSample, resources.GetString("lblPPMSample.ToolTip"));
            // 
            // lblTempSampleUnits
            // 
            this.lblTempSampleUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTempSampleUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblTempSampleUnits, "lblTempSampleUnits");
            this.lblTempSampleUnits.Name = "lblTempSampleUnits";
            this.lblTempSampleUnits.Tag = "Temp Sample";
            this.toolTip.SetToolTip(this.lblTempSampleUnits, resources.GetString("lblTempSampleUnits.ToolTip"));
            // 
            // dplyTempSample
            // 
            this.dplyTempSample.DataSourcePath = "CarbEstim.TempSample";
            this.dplyTempSample.Format = "0.00#";
            resources.ApplyResources(this.dplyTempSample, "dplyTempSample");
            this.dplyTempSample.Name = "dplyTempSample";
            this.dplyTempSample.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblTempSample
            // 
            this.lblTempSample.BackColor2 = System.Drawing.Color.White;
            this.lblTempSample.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblTempSample, "lblTempSample");
            this.lblTempSample.Name = "lblTempSample";
            this.toolTip.SetToolTip(this.lblTempSample, resources.GetString("lblTempSample.ToolTip"));
            // 
            // tabPageCosts
            // 
            this.tabPageCosts.Controls.Add(this.lblTotalO2Units);
            this.tabPageCosts.Controls.Add(this.lblTotalGasUnits);
            this.tabPageCosts.Controls.Add(this.pnlCosts);
            resources.ApplyResources(this.tabPageCosts, "tabPageCosts");
            this.tabPageCosts.Name = "tabPageCosts";
            this.toolTip.SetToolTip(this.tabPageCosts, resources.GetString("tabPageCosts.ToolTip"));
            this.tabPageCosts.UseVisualStyleBackColor = true;
            // 
            // lblTotalO2Units
            // 
            this.lblTotalO2Units.BackColor2 = System.Drawing.Color.White;
            this.lblTotalO2Units.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblTotalO2Units, "lblTotalO2Units");
            this.lblTotalO2Units.Name = "lblTotalO2Units";
            this.lblTotalO2Units.Tag = "Total O2";
            this.toolTip.SetToolTip(this.lblTotalO2Units, resources.GetString("lblTotalO2Units.ToolTip"));
            // 
            // lblTotalGasUnits
            // 
            this.lblTotalGasUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTotalGasUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblTotalGasUnits, "lblTotalGasUnits");
            this.lblTotalGasUnits.Name = "lblTotalGasUnits";
            this.lblTotalGasUnits.Tag = "Total Gas";
            this.toolTip.SetToolTip(this.lblTotalGasUnits, resources.GetString("lblTotalGasUnits.ToolTip"));
            // 
            // pnlCosts
            // 
            this.pnlCosts.BackColor2 = System.Drawing.Color.White;
            this.pnlCosts.Controls.Add(this.lblO2TonSpecUnits);
            this.pnlCosts.Controls.Add(this.lblGasTonSpecUnits);
            this.pnlCosts.Controls.Add(this.lblMWhTonSpecUnits);
            this.pnlCosts.Controls.Add(this.dplyO2TonSpec);
            this.pnlCosts.Controls.Add(this.dplyGasTonSpec);
            this.pnlCosts.Controls.Add(this.dplyMWhTonSpec);
            this.pnlCosts.Controls.Add(this.lblSpecificConsumption);
            this.pnlCosts.Controls.Add(this.dplyTopFeedLime);
            this.pnlCosts.Controls.Add(this.dplyLimeInj);
            this.pnlCosts.Controls.Add(this.dplyLimeCharge);
            this.pnlCosts.Controls.Add(this.dplyTopFeedDolo);
            this.pnlCosts.Controls.Add(this.dplyDoloInj);
            this.pnlCosts.Controls.Add(this.dplyDoloCharge);
            this.pnlCosts.Controls.Add(this.dplyTopFeedCarb);
            this.pnlCosts.Controls.Add(this.dplyCarbonInj);
            this.pnlCosts.Controls.Add(this.dplyChargeCarb);
            this.pnlCosts.Controls.Add(this.dplyConsTotGas);
            this.pnlCosts.Controls.Add(this.dplyConsTotO2);
            this.pnlCosts.Controls.Add(this.dplyMWhRaw);
            this.pnlCosts.Controls.Add(this.bevelControl10);
            this.pnlCosts.Controls.Add(this.bevelControl9);
            this.pnlCosts.Controls.Add(this.customLabel31);
            this.pnlCosts.Controls.Add(this.customLabel32);
            this.pnlCosts.Controls.Add(this.pnlLimeCost);
            this.pnlCosts.Controls.Add(this.pnlDoloCost);
            this.pnlCosts.Controls.Add(this.lblTotalCostPerTon);
            this.pnlCosts.Controls.Add(this.bevelControl5);
            this.pnlCosts.Controls.Add(this.lblDetailedCost);
            this.pnlCosts.Controls.Add(this.dplyTotalCostPerTon);
            this.pnlCosts.Controls.Add(this.pnlCarbonCost);
            this.pnlCosts.Controls.Add(this.dplyMWhCost);
            this.pnlCosts.Controls.Add(this.dplyGasCost);
            this.pnlCosts.Controls.Add(this.dplyO2Cost);
            this.pnlCosts.Controls.Add(this.lblMWhTon);
            this.pnlCosts.Controls.Add(this.lblO2Ton);
            this.pnlCosts.Controls.Add(this.lblGasTon);
            this.pnlCosts.Controls.Add(this.dplyO2Ton);
            this.pnlCosts.Controls.Add(this.lblO2TonTotUnits);
            this.pnlCosts.Controls.Add(this.dplyGasTon);
            this.pnlCosts.Controls.Add(this.lblGasTonTotUnits);
            this.pnlCosts.Controls.Add(this.dplyMWhTon);
            this.pnlCosts.Controls.Add(this.lblMWhTonTotUnits);
            this.pnlCosts.Controls.Add(this.lblTotalConsumption);
            resources.ApplyResources(this.pnlCosts, "pnlCosts");
            this.pnlCosts.Name = "pnlCosts";
            this.pnlCosts.TitleHeight = 20;
            this.toolTip.SetToolTip(this.pnlCosts, resources.GetString("pnlCosts.ToolTip"));
            // 
            // lblO2TonSpecUnits
            // 
            this.lblO2TonSpecUnits.BackColor2 = System.Drawing.Color.White;
            this.lblO2TonSpecUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblO2TonSpecUnits, "lblO2TonSpecUnits");
            this.lblO2TonSpecUnits.Name = "lblO2TonSpecUnits";
            this.lblO2TonSpecUnits.Tag = "Total O2";
            this.toolTip.SetToolTip(this.lblO2TonSpecUnits, resources.GetString("lblO2TonSpecUnits.ToolTip"));
            this.lblO2TonSpecUnits.TextChanged += new System.EventHandler(this.lblConsUnits_TextChanged);
            // 
            // lblGasTonSpecUnits
            // 
            this.lblGasTonSpecUnits.BackColor2 = System.Drawing.Color.White;
            this.lblGasTonSpecUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblGasTonSpecUnits, "lblGasTonSpecUnits");
            this.lblGasTonSpecUnits.Name = "lblGasTonSpecUnits";
            this.lblGasTonSpecUnits.Tag = "Total Gas";
            this.toolTip.SetToolTip(this.lblGasTonSpecUnits, resources.GetString("lblGasTonSpecUnits.ToolTip"));
            this.lblGasTonSpecUnits.TextChanged += new System.EventHandler(this.lblConsUnits_TextChanged);
            // 
            // lblMWhTonSpecUnits
            // 
            this.lblMWhTonSpecUnits.BackColor2 = System.Drawing.Color.White;
            this.lblMWhTonSpecUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblMWhTonSpecUnits, "lblMWhTonSpecUnits");
            this.lblMWhTonSpecUnits.Name = "lblMWhTonSpecUnits";
            this.lblMWhTonSpecUnits.Tag = "KWh/Ton";
            this.toolTip.SetToolTip(this.lblMWhTonSpecUnits, resources.GetString("lblMWhTonSpecUnits.ToolTip"));
            this.lblMWhTonSpecUnits.TextChanged += new System.EventHandler(this.lblConsUnits_TextChanged);
            // 
            // dplyO2TonSpec
            // 
            this.dplyO2TonSpec.FontSize = 10.75F;
            resources.ApplyResources(this.dplyO2TonSpec, "dplyO2TonSpec");
            this.dplyO2TonSpec.Name = "dplyO2TonSpec";
            this.dplyO2TonSpec.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyGasTonSpec
            // 
            this.dplyGasTonSpec.FontSize = 10.75F;
            resources.ApplyResources(this.dplyGasTonSpec, "dplyGasTonSpec");
            this.dplyGasTonSpec.Name = "dplyGasTonSpec";
            this.dplyGasTonSpec.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyMWhTonSpec
            // 
            this.dplyMWhTonSpec.FontSize = 10.75F;
            resources.ApplyResources(this.dplyMWhTonSpec, "dplyMWhTonSpec");
            this.dplyMWhTonSpec.Name = "dplyMWhTonSpec";
            this.dplyMWhTonSpec.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblSpecificConsumption
            // 
            this.lblSpecificConsumption.BackColor2 = System.Drawing.Color.White;
            this.lblSpecificConsumption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblSpecificConsumption, "lblSpecificConsumption");
            this.lblSpecificConsumption.Name = "lblSpecificConsumption";
            this.toolTip.SetToolTip(this.lblSpecificConsumption, resources.GetString("lblSpecificConsumption.ToolTip"));
            // 
            // dplyTopFeedLime
            // 
            this.dplyTopFeedLime.DataSourcePath = "Additions.TopFeedLime";
            this.dplyTopFeedLime.FontSize = 6.75F;
            resources.ApplyResources(this.dplyTopFeedLime, "dplyTopFeedLime");
            this.dplyTopFeedLime.Name = "dplyTopFeedLime";
            this.dplyTopFeedLime.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyTopFeedLime.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyLimeInj
            // 
            this.dplyLimeInj.DataSourcePath = "Additions.LimeInj";
            this.dplyLimeInj.FontSize = 6.75F;
            resources.ApplyResources(this.dplyLimeInj, "dplyLimeInj");
            this.dplyLimeInj.Name = "dplyLimeInj";
            this.dplyLimeInj.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyLimeInj.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyLimeCharge
            // 
            this.dplyLimeCharge.DataSourcePath = "Additions.LimeCharge";
            this.dplyLimeCharge.FontSize = 6.75F;
            resources.ApplyResources(this.dplyLimeCharge, "dplyLimeCharge");
            this.dplyLimeCharge.Name = "dplyLimeCharge";
            this.dplyLimeCharge.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyLimeCharge.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyTopFeedDolo
            // 
            this.dplyTopFeedDolo.DataSourcePath = "Additions.TopFeedDolo";
            this.dplyTopFeedDolo.FontSize = 6.75F;
            resources.ApplyResources(this.dplyTopFeedDolo, "dplyTopFeedDolo");
            this.dplyTopFeedDolo.Name = "dplyTopFeedDolo";
            this.dplyTopFeedDolo.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyTopFeedDolo.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyDoloInj
            // 
            this.dplyDoloInj.DataSourcePath = "Additions.DoloInj";
            this.dplyDoloInj.FontSize = 6.75F;
            resources.ApplyResources(this.dplyDoloInj, "dplyDoloInj");
            this.dplyDoloInj.Name = "dplyDoloInj";
            this.dplyDoloInj.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyDoloInj.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyDoloCharge
            // 
            this.dplyDoloCharge.DataSourcePath = "Additions.DoloCharge";
            this.dplyDoloCharge.FontSize = 6.75F;
            resources.ApplyResources(this.dplyDoloCharge, "dplyDoloCharge");
            this.dplyDoloCharge.Name = "dplyDoloCharge";
            this.dplyDoloCharge.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyDoloCharge.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyTopFeedCarb
            // 
            this.dplyTopFeedCarb.DataSourcePath = "Additions.TopFeedCarb";
            this.dplyTopFeedCarb.FontSize = 6.75F;
            resources.ApplyResources(this.dplyTopFeedCarb, "dplyTopFeedCarb");
            this.dplyTopFeedCarb.Name = "dplyTopFeedCarb";
            this.dplyTopFeedCarb.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyTopFeedCarb.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyCarbonInj
            // 
            this.dplyCarbonInj.DataSourcePath = "Additions.CarbInj";
            this.dplyCarbonInj.FontSize = 6.75F;
            resources.ApplyResources(this.dplyCarbonInj, "dplyCarbonInj");
            this.dplyCarbonInj.Name = "dplyCarbonInj";
            this.dplyCarbonInj.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyCarbonInj.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyChargeCarb
            // 
            this.dplyChargeCarb.DataSourcePath = "Additions.ChargeCarb";
            this.dplyChargeCarb.FontSize = 6.75F;
            resources.ApplyResources(this.dplyChargeCarb, "dplyChargeCarb");
            this.dplyChargeCarb.Name = "dplyChargeCarb";
            this.dplyChargeCarb.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyChargeCarb.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyConsTotGas
            // 
            this.dplyConsTotGas.DataSourcePath = "Burners.ConsTotGas";
            this.dplyConsTotGas.FontSize = 6.75F;
            resources.ApplyResources(this.dplyConsTotGas, "dplyConsTotGas");
            this.dplyConsTotGas.Name = "dplyConsTotGas";
            this.dplyConsTotGas.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyConsTotGas.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyConsTotO2
            // 
            this.dplyConsTotO2.DataSourcePath = "Burners.ConsTotO2";
            this.dplyConsTotO2.FontSize = 6.75F;
            resources.ApplyResources(this.dplyConsTotO2, "dplyConsTotO2");
            this.dplyConsTotO2.Name = "dplyConsTotO2";
            this.dplyConsTotO2.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyConsTotO2.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyMWhRaw
            // 
            this.dplyMWhRaw.DataSourcePath = "HeatStatus.MWh";
            this.dplyMWhRaw.FontSize = 6.75F;
            resources.ApplyResources(this.dplyMWhRaw, "dplyMWhRaw");
            this.dplyMWhRaw.Name = "dplyMWhRaw";
            this.dplyMWhRaw.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyMWhRaw.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // bevelControl10
            // 
            this.bevelControl10.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl10.BevelType = Burners.Widgets.BevelType.Down;
            resources.ApplyResources(this.bevelControl10, "bevelControl10");
            this.bevelControl10.Name = "bevelControl10";
            this.toolTip.SetToolTip(this.bevelControl10, resources.GetString("bevelControl10.ToolTip"));
            // 
            // bevelControl9
            // 
            this.bevelControl9.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bevelControl9, "bevelControl9");
            this.bevelControl9.Name = "bevelControl9";
            this.toolTip.SetToolTip(this.bevelControl9, resources.GetString("bevelControl9.ToolTip"));
            // 
            // customLabel31
            // 
            this.customLabel31.BackColor2 = System.Drawing.Color.White;
            this.customLabel31.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.customLabel31, "customLabel31");
            this.customLabel31.Name = "customLabel31";
            this.toolTip.SetToolTip(this.customLabel31, resources.GetString("customLabel31.ToolTip"));
            // 
            // customLabel32
            // 
            this.customLabel32.BackColor2 = System.Drawing.Color.White;
            this.customLabel32.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.customLabel32, "customLabel32");
            this.customLabel32.Name = "customLabel32";
            this.toolTip.SetToolTip(this.customLabel32, resources.GetString("customLabel32.ToolTip"));
            // 
            // pnlLimeCost
            // 
            this.pnlLimeCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLimeCost.Controls.Add(this.lblLimeConsUnits);
            this.pnlLimeCost.Controls.Add(this.dplyLimeCost);
            this.pnlLimeCost.Controls.Add(this.dplyLimeTon);
            this.pnlLimeCost.Controls.Add(this.bevelControl7);
            this.pnlLimeCost.Controls.Add(this.lblLimeTon);
            this.pnlLimeCost.Controls.Add(this.dplyLimeChargeTon);
            this.pnlLimeCost.Controls.Add(this.lblLimeChargeTon);
            this.pnlLimeCost.Controls.Add(this.lblLimeInjTon);
            this.pnlLimeCost.Controls.Add(this.lblTopFeedLimeTon);
            this.pnlLimeCost.Controls.Add(this.dplyLimeInjTon);
            this.pnlLimeCost.Controls.Add(this.dplyTopFeedLimeTon);
            this.pnlLimeCost.Controls.Add(this.lblLimeChargeTonUnits);
            this.pnlLimeCost.Controls.Add(this.lblLimeInjTonUnits);
            this.pnlLimeCost.Controls.Add(this.lblTopFeedLimeTonUnits);
            this.pnlLimeCost.Controls.Add(this.dplyLimeChargeCost);
            this.pnlLimeCost.Controls.Add(this.dplyLimeInjCost);
            this.pnlLimeCost.Controls.Add(this.dplyTopFeedLimeCost);
            resources.ApplyResources(this.pnlLimeCost, "pnlLimeCost");
            this.pnlLimeCost.Name = "pnlLimeCost";
            this.toolTip.SetToolTip(this.pnlLimeCost, resources.GetString("pnlLimeCost.ToolTip"));
            // 
            // lblLimeConsUnits
            // 
            this.lblLimeConsUnits.BackColor2 = System.Drawing.Color.White;
            this.lblLimeConsUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblLimeConsUnits, "lblLimeConsUnits");
            this.lblLimeConsUnits.Name = "lblLimeConsUnits";
            this.lblLimeConsUnits.Tag = "";
            this.toolTip.SetToolTip(this.lblLimeConsUnits, resources.GetString("lblLimeConsUnits.ToolTip"));
            // 
            // dplyLimeCost
            // 
            this.dplyLimeCost.FontSize = 10.75F;
            resources.ApplyResources(this.dplyLimeCost, "dplyLimeCost");
            this.dplyLimeCost.Name = "dplyLimeCost";
            this.dplyLimeCost.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyLimeCost.ValueChanged += new System.EventHandler(this.dplyCost_ValueChanged);
            // 
            // dplyLimeTon
            // 
            this.dplyLimeTon.FontSize = 10.75F;
            resources.ApplyResources(this.dplyLimeTon, "dplyLimeTon");
            this.dplyLimeTon.Name = "dplyLimeTon";
            this.dplyLimeTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // bevelControl7
            // 
            this.bevelControl7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bevelControl7, "bevelControl7");
            this.bevelControl7.Name = "bevelControl7";
            this.toolTip.SetToolTip(this.bevelControl7, resources.GetString("bevelControl7.ToolTip"));
            // 
            // lblLimeTon
            // 
            this.lblLimeTon.BackColor2 = System.Drawing.Color.White;
            this.lblLimeTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblLimeTon, "lblLimeTon");
            this.lblLimeTon.Name = "lblLimeTon";
            this.toolTip.SetToolTip(this.lblLimeTon, resources.GetString("lblLimeTon.ToolTip"));
            // 
            // dplyLimeChargeTon
            // 
            resources.ApplyResources(this.dplyLimeChargeTon, "dplyLimeChargeTon");
            this.dplyLimeChargeTon.Name = "dplyLimeChargeTon";
            this.dplyLimeChargeTon.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // lblLimeChargeTon
            // 
            this.lblLimeChargeTon.BackColor2 = System.Drawing.Color.White;
            this.lblLimeChargeTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblLimeChargeTon, "lblLimeChargeTon");
            this.lblLimeChargeTon.Name = "lblLimeChargeTon";
            this.toolTip.SetToolTip(this.lblLimeChargeTon, resources.GetString("lblLimeChargeTon.ToolTip"));
            // 
            // lblLimeInjTon
            // 
            this.lblLimeInjTon.BackColor2 = System.Drawing.Color.White;
            this.lblLimeInjTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblLimeInjTon, "lblLimeInjTon");
            this.lblLimeInjTon.Name = "lblLimeInjTon";
            this.toolTip.SetToolTip(this.lblLimeInjTon, resources.GetString("lblLimeInjTon.ToolTip"));
            // 
            // lblTopFeedLimeTon
            // 
            this.lblTopFeedLimeTon.BackColor2 = System.Drawing.Color.White;
            this.lblTopFeedLimeTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblTopFeedLimeTon, "lblTopFeedLimeTon");
            this.lblTopFeedLimeTon.Name = "lblTopFeedLimeTon";
            this.toolTip.SetToolTip(this.lblTopFeedLimeTon, resources.GetString("lblTopFeedLimeTon.ToolTip"));
            // 
            // dplyLimeInjTon
            // 
            resources.ApplyResources(this.dplyLimeInjTon, "dplyLimeInjTon");
            this.dplyLimeInjTon.Name = "dplyLimeInjTon";
            this.dplyLimeInjTon.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // dplyTopFeedLimeTon
            // 
            resources.ApplyResources(this.dplyTopFeedLimeTon, "dplyTopFeedLimeTon");
            this.dplyTopFeedLimeTon.Name = "dplyTopFeedLimeTon";
            this.dplyTopFeedLimeTon.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // lblLimeChargeTonUnits
            // 
            this.lblLimeChargeTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblLimeChargeTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblLimeChargeTonUnits, "lblLimeChargeTonUnits");
            this.lblLimeChargeTonUnits.Name = "lblLimeChargeTonUnits";
            this.lblLimeChargeTonUnits.Tag = "Lime Charge";
            this.toolTip.SetToolTip(this.lblLimeChargeTonUnits, resources.GetString("lblLimeChargeTonUnits.ToolTip"));
            this.lblLimeChargeTonUnits.TextChanged += new System.EventHandler(this.lblConsUnits_TextChanged);
            // 
            // lblLimeInjTonUnits
            // 
            this.lblLimeInjTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblLimeInjTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblLimeInjTonUnits, "lblLimeInjTonUnits");
            this.lblLimeInjTonUnits.Name = "lblLimeInjTonUnits";
            this.lblLimeInjTonUnits.Tag = "Lime Injected";
            this.toolTip.SetToolTip(this.lblLimeInjTonUnits, resources.GetString("lblLimeInjTonUnits.ToolTip"));
            this.lblLimeInjTonUnits.TextChanged += new System.EventHandler(this.lblConsUnits_TextChanged);
            // 
            // lblTopFeedLimeTonUnits
            // 
            this.lblTopFeedLimeTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTopFeedLimeTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblTopFeedLimeTonUnits, "lblTopFeedLimeTonUnits");
            this.lblTopFeedLimeTonUnits.Name = "lblTopFeedLimeTonUnits";
            this.lblTopFeedLimeTonUnits.Tag = "Top Feed Lime";
            this.toolTip.SetToolTip(this.lblTopFeedLimeTonUnits, resources.GetString("lblTopFeedLimeTonUnits.ToolTip"));
            this.lblTopFeedLimeTonUnits.TextChanged += new System.EventHandler(this.lblConsUnits_TextChanged);
            // 
            // dplyLimeChargeCost
            // 
            this.dplyLimeChargeCost.DataSourcePath = "OperationCosts.LimeCharge";
            this.dplyLimeChargeCost.Format = "0.00";
            resources.ApplyResources(this.dplyLimeChargeCost, "dplyLimeChargeCost");
            this.dplyLimeChargeCost.Name = "dplyLimeChargeCost";
            this.dplyLimeChargeCost.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyLimeChargeCost.ValueChanged += new System.EventHandler(this.dplyLimeCost_ValueChanged);
            // 
            // dplyLimeInjCost
            // 
            this.dplyLimeInjCost.DataSourcePath = "OperationCosts.LimeInj";
            this.dplyLimeInjCost.Format = "0.00";
            resources.ApplyResources(this.dplyLimeInjCost, "dplyLimeInjCost");
            this.dplyLimeInjCost.Name = "dplyLimeInjCost";
            this.dplyLimeInjCost.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyLimeInjCost.ValueChanged += new System.EventHandler(this.dplyLimeCost_ValueChanged);
            // 
            // dplyTopFeedLimeCost
            // 
            this.dplyTopFeedLimeCost.DataSourcePath = "OperationCosts.TopFeedLime";
            this.dplyTopFeedLimeCost.Format = "0.00";
            resources.ApplyResources(this.dplyTopFeedLimeCost, "dplyTopFeedLimeCost");
            this.dplyTopFeedLimeCost.Name = "dplyTopFeedLimeCost";
            this.dplyTopFeedLimeCost.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyTopFeedLimeCost.ValueChanged += new System.EventHandler(this.dplyLimeCost_ValueChanged);
            // 
            // pnlDoloCost
            // 
            this.pnlDoloCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDoloCost.Controls.Add(this.lblDoloConsUnits);
            this.pnlDoloCost.Controls.Add(this.dplyDoloCost);
            this.pnlDoloCost.Controls.Add(this.dplyDoloTon);
            this.pnlDoloCost.Controls.Add(this.bevelControl6);
            this.pnlDoloCost.Controls.Add(this.lblDoloTon);
            this.pnlDoloCost.Controls.Add(this.dplyDoloChargeTon);
            this.pnlDoloCost.Controls.Add(this.lblDoloChargeTon);
            this.pnlDoloCost.Controls.Add(this.lblDoloInjTon);
            this.pnlDoloCost.Controls.Add(this.lblTopFeedDoloTon);
            this.pnlDoloCost.Controls.Add(this.dplyDoloInjTon);
            this.pnlDoloCost.Controls.Add(this.dplyTopFeedDoloTon);
            this.pnlDoloCost.Controls.Add(this.lblDoloChargeTonUnits);
            this.pnlDoloCost.Controls.Add(this.lblDoloInjTonUnits);
            this.pnlDoloCost.Controls.Add(this.lblTopFeedDoloTonUnits);
            this.pnlDoloCost.Controls.Add(this.dplyDoloChargeCost);
            this.pnlDoloCost.Controls.Add(this.dplyDoloInjCost);
            this.pnlDoloCost.Controls.Add(this.dplyTopFeedDoloCost);
            resources.ApplyResources(this.pnlDoloCost, "pnlDoloCost");
            this.pnlDoloCost.Name = "pnlDoloCost";
            this.toolTip.SetToolTip(this.pnlDoloCost, resources.GetString("pnlDoloCost.ToolTip"));
            // 
            // lblDoloConsUnits
            // 
            this.lblDoloConsUnits.BackColor2 = System.Drawing.Color.White;
            this.lblDoloConsUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblDoloConsUnits, "lblDoloConsUnits");
            this.lblDoloConsUnits.Name = "lblDoloConsUnits";
            this.lblDoloConsUnits.Tag = "";
            this.toolTip.SetToolTip(this.lblDoloConsUnits, resources.GetString("lblDoloConsUnits.ToolTip"));
            // 
            // dplyDoloCost
            // 
            this.dplyDoloCost.FontSize = 10.75F;
            resources.ApplyResources(this.dplyDoloCost, "dplyDoloCost");
            this.dplyDoloCost.Name = "dplyDoloCost";
            this.dplyDoloCost.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyDoloCost.ValueChanged += new System.EventHandler(this.dplyCost_ValueChanged);
            // 
            // dplyDoloTon
            // 
            this.dplyDoloTon.FontSize = 10.75F;
            resources.ApplyResources(this.dplyDoloTon, "dplyDoloTon");
            this.dplyDoloTon.Name = "dplyDoloTon";
            this.dplyDoloTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // bevelControl6
            // 
            this.bevelControl6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bevelControl6, "bevelControl6");
            this.bevelControl6.Name = "bevelControl6";
            this.toolTip.SetToolTip(this.bevelControl6, resources.GetString("bevelControl6.ToolTip"));
            // 
            // lblDoloTon
            // 
            this.lblDoloTon.BackColor2 = System.Drawing.Color.White;
            this.lblDoloTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblDoloTon, "lblDoloTon");
            this.lblDoloTon.Name = "lblDoloTon";
            this.toolTip.SetToolTip(this.lblDoloTon, resources.GetString("lblDoloTon.ToolTip"));
            // 
            // dplyDoloChargeTon
            // 
            resources.ApplyResources(this.dplyDoloChargeTon, "dplyDoloChargeTon");
            this.dplyDoloChargeTon.Name = "dplyDoloChargeTon";
            this.dplyDoloChargeTon.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // lblDoloChargeTon
            // 
            this.lblDoloChargeTon.BackColor2 = System.Drawing.Color.White;
            this.lblDoloChargeTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblDoloChargeTon, "lblDoloChargeTon");
            this.lblDoloChargeTon.Name = "lblDoloChargeTon";
            this.toolTip.SetToolTip(this.lblDoloChargeTon, resources.GetString("lblDoloChargeTon.ToolTip"));
            // 
            // lblDoloInjTon
            // 
            this.lblDoloInjTon.BackColor2 = System.Drawing.Color.White;
            this.lblDoloInjTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblDoloInjTon, "lblDoloInjTon");
            this.lblDoloInjTon.Name = "lblDoloInjTon";
            this.toolTip.SetToolTip(this.lblDoloInjTon, resources.GetString("lblDoloInjTon.ToolTip"));
            // 
            // lblTopFeedDoloTon
            // 
            this.lblTopFeedDoloTon.BackColor2 = System.Drawing.Color.White;
            this.lblTopFeedDoloTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblTopFeedDoloTon, "lblTopFeedDoloTon");
            this.lblTopFeedDoloTon.Name = "lblTopFeedDoloTon";
            this.toolTip.SetToolTip(this.lblTopFeedDoloTon, resources.GetString("lblTopFeedDoloTon.ToolTip"));
            // 
            // dplyDoloInjTon
            // 
            resources.ApplyResources(this.dplyDoloInjTon, "dplyDoloInjTon");
            this.dplyDoloInjTon.Name = "dplyDoloInjTon";
            this.dplyDoloInjTon.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // dplyTopFeedDoloTon
            // 
            resources.ApplyResources(this.dplyTopFeedDoloTon, "dplyTopFeedDoloTon");
            this.dplyTopFeedDoloTon.Name = "dplyTopFeedDoloTon";
            this.dplyTopFeedDoloTon.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // lblDoloChargeTonUnits
            // 
            this.lblDoloChargeTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblDoloChargeTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblDoloChargeTonUnits, "lblDoloChargeTonUnits");
            this.lblDoloChargeTonUnits.Name = "lblDoloChargeTonUnits";
            this.lblDoloChargeTonUnits.Tag = "Dolo Charge";
            this.toolTip.SetToolTip(this.lblDoloChargeTonUnits, resources.GetString("lblDoloChargeTonUnits.ToolTip"));
            this.lblDoloChargeTonUnits.TextChanged += new System.EventHandler(this.lblConsUnits_TextChanged);
            // 
            // lblDoloInjTonUnits
            // 
            this.lblDoloInjTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblDoloInjTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblDoloInjTonUnits, "lblDoloInjTonUnits");
            this.lblDoloInjTonUnits.Name = "lblDoloInjTonUnits";
            this.lblDoloInjTonUnits.Tag = "Dolo Injected";
            this.toolTip.SetToolTip(this.lblDoloInjTonUnits, resources.GetString("lblDoloInjTonUnits.ToolTip"));
            this.lblDoloInjTonUnits.TextChanged += new System.EventHandler(this.lblConsUnits_TextChanged);
            // 
            // lblTopFeedDoloTonUnits
            // 
            this.lblTopFeedDoloTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTopFeedDoloTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblTopFeedDoloTonUnits, "lblTopFeedDoloTonUnits");
            this.lblTopFeedDoloTonUnits.Name = "lblTopFeedDoloTonUnits";
            this.lblTopFeedDoloTonUnits.Tag = "Top Feed Dolo";
            this.toolTip.SetToolTip(this.lblTopFeedDoloTonUnits, resources.GetString("lblTopFeedDoloTonUnits.ToolTip"));
            this.lblTopFeedDoloTonUnits.TextChanged += new System.EventHandler(this.lblConsUnits_TextChanged);
            // 
            // dplyDoloChargeCost
            // 
            this.dplyDoloChargeCost.DataSourcePath = "OperationCosts.DoloCharge";
            this.dplyDoloChargeCost.Format = "0.00";
            resources.ApplyResources(this.dplyDoloChargeCost, "dplyDoloChargeCost");
            this.dplyDoloChargeCost.Name = "dplyDoloChargeCost";
            this.dplyDoloChargeCost.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyDoloChargeCost.ValueChanged += new System.EventHandler(this.dplyDoloCost_ValueChanged);
            // 
            // dplyDoloInjCost
            // 
            this.dplyDoloInjCost.DataSourcePath = "OperationCosts.DoloInj";
            this.dplyDoloInjCost.Format = "0.00";
            resources.ApplyResources(this.dplyDoloInjCost, "dplyDoloInjCost");
            this.dplyDoloInjCost.Name = "dplyDoloInjCost";
            this.dplyDoloInjCost.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyDoloInjCost.ValueChanged += new System.EventHandler(this.dplyDoloCost_ValueChanged);
            // 
            // dplyTopFeedDoloCost
            // 
            this.dplyTopFeedDoloCost.DataSourcePath = "OperationCosts.TopFeedDolo";
            this.dplyTopFeedDoloCost.Format = "0.00";
            resources.ApplyResources(this.dplyTopFeedDoloCost, "dplyTopFeedDoloCost");
            this.dplyTopFeedDoloCost.Name = "dplyTopFeedDoloCost";
            this.dplyTopFeedDoloCost.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyTopFeedDoloCost.ValueChanged += new System.EventHandler(this.dplyDoloCost_ValueChanged);
            // 
            // lblTotalCostPerTon
            // 
            this.lblTotalCostPerTon.BackColor2 = System.Drawing.Color.White;
            this.lblTotalCostPerTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblTotalCostPerTon, "lblTotalCostPerTon");
            this.lblTotalCostPerTon.Name = "lblTotalCostPerTon";
            this.toolTip.SetToolTip(this.lblTotalCostPerTon, resources.GetString("lblTotalCostPerTon.ToolTip"));
            // 
            // bevelControl5
            // 
            this.bevelControl5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bevelControl5, "bevelControl5");
            this.bevelControl5.Name = "bevelControl5";
            this.toolTip.SetToolTip(this.bevelControl5, resources.GetString("bevelControl5.ToolTip"));
            // 
            // lblDetailedCost
            // 
            this.lblDetailedCost.BackColor2 = System.Drawing.Color.White;
            this.lblDetailedCost.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblDetailedCost, "lblDetailedCost");
            this.lblDetailedCost.Name = "lblDetailedCost";
            this.toolTip.SetToolTip(this.lblDetailedCost, resources.GetString("lblDetailedCost.ToolTip"));
            // 
            // dplyTotalCostPerTon
            // 
            this.dplyTotalCostPerTon.FontSize = 10.75F;
            this.dplyTotalCostPerTon.Format = "0.00";
            resources.ApplyResources(this.dplyTotalCostPerTon, "dplyTotalCostPerTon");
            this.dplyTotalCostPerTon.Name = "dplyTotalCostPerTon";
            this.dplyTotalCostPerTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // pnlCarbonCost
            // 
            this.pnlCarbonCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCarbonCost.Controls.Add(this.lblCarbonConsUnits);
            this.pnlCarbonCost.Controls.Add(this.dplyCarbonCost);
            this.pnlCarbonCost.Controls.Add(this.dplyCarbonTon);
            this.pnlCarbonCost.Controls.Add(this.bevelControl2);
            this.pnlCarbonCost.Controls.Add(this.lblCarbonTon);
            this.pnlCarbonCost.Controls.Add(this.dplyChargeCarbTon);
            this.pnlCarbonCost.Controls.Add(this.lblChargeCarbTon);
            this.pnlCarbonCost.Controls.Add(this.lblCarbonInjTon);
            this.pnlCarbonCost.Controls.Add(this.lblTopFeedCarbTon);
            this.pnlCarbonCost.Controls.Add(this.dplyCarbonInjTon);
            this.pnlCarbonCost.Controls.Add(this.dplyTopFeedCarbTon);
            this.pnlCarbonCost.Controls.Add(this.lblChargeCarbTonUnits);
            this.pnlCarbonCost.Controls.Add(this.lblCarbonInjTonUnits);
            this.pnlCarbonCost.Controls.Add(this.lblTopFeedCarbTonUnits);
            this.pnlCarbonCost.Controls.Add(this.dplyChargeCarbCost);
            this.pnlCarbonCost.Controls.Add(this.dplyCarbonInjCost);
            this.pnlCarbonCost.Controls.Add(this.dplyTopFeedCarbCost);
            resources.ApplyResources(this.pnlCarbonCost, "pnlCarbonCost");
            this.pnlCarbonCost.Name = "pnlCarbonCost";
            this.toolTip.SetToolTip(this.pnlCarbonCost, resources.GetString("pnlCarbonCost.ToolTip"));
            // 
            // lblCarbonConsUnits
            // 
            this.lblCarbonConsUnits.BackColor2 = System.Drawing.Color.White;
            this.lblCarbonConsUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblCarbonConsUnits, "lblCarbonConsUnits");
            this.lblCarbonConsUnits.Name = "lblCarbonConsUnits";
            this.lblCarbonConsUnits.Tag = "";
            this.toolTip.SetToolTip(this.lblCarbonConsUnits, resources.GetString("lblCarbonConsUnits.ToolTip"));
            // 
            // dplyCarbonCost
            // 
            this.dplyCarbonCost.FontSize = 10.75F;
            resources.ApplyResources(this.dplyCarbonCost, "dplyCarbonCost");
            this.dplyCarbonCost.Name = "dplyCarbonCost";
            this.dplyCarbonCost.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyCarbonCost.ValueChanged += new System.EventHandler(this.dplyCost_ValueChanged);
            // 
            // dplyCarbonTon
            // 
            this.dplyCarbonTon.FontSize = 10.75F;
            resources.ApplyResources(this.dplyCarbonTon, "dplyCarbonTon");
            this.dplyCarbonTon.Name = "dplyCarbonTon";
            this.dplyCarbonTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // bevelControl2
            // 
            this.bevelControl2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bevelControl2, "bevelControl2");
            this.bevelControl2.Name = "bevelControl2";
            this.toolTip.SetToolTip(this.bevelControl2, resources.GetString("bevelControl2.ToolTip"));
            // 
            // lblCarbonTon
            // 
            this.lblCarbonTon.BackColor2 = System.Drawing.Color.White;
            this.lblCarbonTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblCarbonTon, "lblCarbonTon");
            this.lblCarbonTon.Name = "lblCarbonTon";
            this.toolTip.SetToolTip(this.lblCarbonTon, resources.GetString("lblCarbonTon.ToolTip"));
            // 
            // dplyChargeCarbTon
            // 
            resources.ApplyResources(this.dplyChargeCarbTon, "dplyChargeCarbTon");
            this.dplyChargeCarbTon.Name = "dplyChargeCarbTon";
            this.dplyChargeCarbTon.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // lblChargeCarbTon
            // 
            this.lblChargeCarbTon.BackColor2 = System.Drawing.Color.White;
            this.lblChargeCarbTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblChargeCarbTon, "lblChargeCarbTon");
            this.lblChargeCarbTon.Name = "lblChargeCarbTon";
            this.toolTip.SetToolTip(this.lblChargeCarbTon, resources.GetString("lblChargeCarbTon.ToolTip"));
            // 
            // lblCarbonInjTon
            // 
            this.lblCarbonInjTon.BackColor2 = System.Drawing.Color.White;
            this.lblCarbonInjTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblCarbonInjTon, "lblCarbonInjTon");
            this.lblCarbonInjTon.Name = "lblCarbonInjTon";
            this.toolTip.SetToolTip(this.lblCarbonInjTon, resources.GetString("lblCarbonInjTon.ToolTip"));
            // 
            // lblTopFeedCarbTon
            // 
            this.lblTopFeedCarbTon.BackColor2 = System.Drawing.Color.White;
            this.lblTopFeedCarbTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblTopFeedCarbTon, "lblTopFeedCarbTon");
            this.lblTopFeedCarbTon.Name = "lblTopFeedCarbTon";
            this.toolTip.SetToolTip(this.lblTopFeedCarbTon, resources.GetString("lblTopFeedCarbTon.ToolTip"));
            // 
            // dplyCarbonInjTon
            // 
            resources.ApplyResources(this.dplyCarbonInjTon, "dplyCarbonInjTon");
            this.dplyCarbonInjTon.Name = "dplyCarbonInjTon";
            this.dplyCarbonInjTon.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // dplyTopFeedCarbTon
            // 
            resources.ApplyResources(this.dplyTopFeedCarbTon, "dplyTopFeedCarbTon");
            this.dplyTopFeedCarbTon.Name = "dplyTopFeedCarbTon";
            this.dplyTopFeedCarbTon.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // lblChargeCarbTonUnits
            // 
            this.lblChargeCarbTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblChargeCarbTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblChargeCarbTonUnits, "lblChargeCarbTonUnits");
            this.lblChargeCarbTonUnits.Name = "lblChargeCarbTonUnits";
            this.lblChargeCarbTonUnits.Tag = "Charge Carb";
            this.toolTip.SetToolTip(this.lblChargeCarbTonUnits, resources.GetString("lblChargeCarbTonUnits.ToolTip"));
            this.lblChargeCarbTonUnits.TextChanged += new System.EventHandler(this.lblConsUnits_TextChanged);
            // 
            // lblCarbonInjTonUnits
            // 
            this.lblCarbonInjTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblCarbonInjTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblCarbonInjTonUnits, "lblCarbonInjTonUnits");
            this.lblCarbonInjTonUnits.Name = "lblCarbonInjTonUnits";
            this.lblCarbonInjTonUnits.Tag = "Carbon Injected";
            this.toolTip.SetToolTip(this.lblCarbonInjTonUnits, resources.GetString("lblCarbonInjTonUnits.ToolTip"));
            this.lblCarbonInjTonUnits.TextChanged += new System.EventHandler(this.lblConsUnits_TextChanged);
            // 
            // lblTopFeedCarbTonUnits
            // 
            this.lblTopFeedCarbTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTopFeedCarbTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblTopFeedCarbTonUnits, "lblTopFeedCarbTonUnits");
            this.lblTopFeedCarbTonUnits.Name = "lblTopFeedCarbTonUnits";
            this.lblTopFeedCarbTonUnits.Tag = "Top Feed Carb";
            this.toolTip.SetToolTip(this.lblTopFeedCarbTonUnits, resources.GetString("lblTopFeedCarbTonUnits.ToolTip"));
            this.lblTopFeedCarbTonUnits.TextChanged += new System.EventHandler(this.lblConsUnits_TextChanged);
            // 
            // dplyChargeCarbCost
            // 
            this.dplyChargeCarbCost.DataSourcePath = "OperationCosts.ChargeCarb";
            this.dplyChargeCarbCost.Format = "0.00";
            resources.ApplyResources(this.dplyChargeCarbCost, "dplyChargeCarbCost");
            this.dplyChargeCarbCost.Name = "dplyChargeCarbCost";
            this.dplyChargeCarbCost.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyChargeCarbCost.ValueChanged += new System.EventHandler(this.dplyCarbonCost_ValueChanged);
            // 
            // dplyCarbonInjCost
            // 
            this.dplyCarbonInjCost.DataSourcePath = "OperationCosts.CarbInj";
            this.dplyCarbonInjCost.Format = "0.00";
            resources.ApplyResources(this.dplyCarbonInjCost, "dplyCarbonInjCost");
            this.dplyCarbonInjCost.Name = "dplyCarbonInjCost";
            this.dplyCarbonInjCost.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyCarbonInjCost.ValueChanged += new System.EventHandler(this.dplyCarbonCost_ValueChanged);
            // 
            // dplyTopFeedCarbCost
            // 
            this.dplyTopFeedCarbCost.DataSourcePath = "OperationCosts.TopFeedCarb";
            this.dplyTopFeedCarbCost.Format = "0.00";
            resources.ApplyResources(this.dplyTopFeedCarbCost, "dplyTopFeedCarbCost");
            this.dplyTopFeedCarbCost.Name = "dplyTopFeedCarbCost";
            this.dplyTopFeedCarbCost.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyTopFeedCarbCost.ValueChanged += new System.EventHandler(this.dplyCarbonCost_ValueChanged);
            // 
            // dplyMWhCost
            // 
            this.dplyMWhCost.DataSourcePath = "OperationCosts.MWh";
            this.dplyMWhCost.FontSize = 10.75F;
            this.dplyMWhCost.Format = "0.00";
            resources.ApplyResources(this.dplyMWhCost, "dplyMWhCost");
            this.dplyMWhCost.Name = "dplyMWhCost";
            this.dplyMWhCost.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyMWhCost.ValueChanged += new System.EventHandler(this.dplyCost_ValueChanged);
            // 
            // dplyGasCost
            // 
            this.dplyGasCost.DataSourcePath = "OperationCosts.Gas";
            this.dplyGasCost.FontSize = 10.75F;
            this.dplyGasCost.Format = "0.00";
            resources.ApplyResources(this.dplyGasCost, "dplyGasCost");
            this.dplyGasCost.Name = "dplyGasCost";
            this.dplyGasCost.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyGasCost.ValueChanged += new System.EventHandler(this.dplyCost_ValueChanged);
            // 
            // dplyO2Cost
            // 
            this.dplyO2Cost.DataSourcePath = "OperationCosts.O2";
            this.dplyO2Cost.FontSize = 10.75F;
            this.dplyO2Cost.Format = "0.00";
            resources.ApplyResources(this.dplyO2Cost, "dplyO2Cost");
            this.dplyO2Cost.Name = "dplyO2Cost";
            this.dplyO2Cost.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyO2Cost.ValueChanged += new System.EventHandler(this.dplyCost_ValueChanged);
            // 
            // lblMWhTon
            // 
            this.lblMWhTon.BackColor2 = System.Drawing.Color.White;
            this.lblMWhTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblMWhTon, "lblMWhTon");
            this.lblMWhTon.Name = "lblMWhTon";
            this.toolTip.SetToolTip(this.lblMWhTon, resources.GetString("lblMWhTon.ToolTip"));
            // 
            // lblO2Ton
            // 
            this.lblO2Ton.BackColor2 = System.Drawing.Color.White;
            this.lblO2Ton.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblO2Ton, "lblO2Ton");
            this.lblO2Ton.Name = "lblO2Ton";
            this.toolTip.SetToolTip(this.lblO2Ton, resources.GetString("lblO2Ton.ToolTip"));
            // 
            // lblGasTon
            // 
            this.lblGasTon.BackColor2 = System.Drawing.Color.White;
            this.lblGasTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblGasTon, "lblGasTon");
            this.lblGasTon.Name = "lblGasTon";
            this.toolTip.SetToolTip(this.lblGasTon, resources.GetString("lblGasTon.ToolTip"));
            // 
            // dplyO2Ton
            // 
            this.dplyO2Ton.FontSize = 10.75F;
            resources.ApplyResources(this.dplyO2Ton, "dplyO2Ton");
            this.dplyO2Ton.Name = "dplyO2Ton";
            this.dplyO2Ton.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblO2TonTotUnits
            // 
            this.lblO2TonTotUnits.BackColor2 = System.Drawing.Color.White;
            this.lblO2TonTotUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblO2TonTotUnits, "lblO2TonTotUnits");
            this.lblO2TonTotUnits.Name = "lblO2TonTotUnits";
            this.lblO2TonTotUnits.Tag = "Total O2";
            this.toolTip.SetToolTip(this.lblO2TonTotUnits, resources.GetString("lblO2TonTotUnits.ToolTip"));
            // 
            // dplyGasTon
            // 
            this.dplyGasTon.FontSize = 10.75F;
            resources.ApplyResources(this.dplyGasTon, "dplyGasTon");
            this.dplyGasTon.Name = "dplyGasTon";
            this.dplyGasTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblGasTonTotUnits
            // 
            this.lblGasTonTotUnits.BackColor2 = System.Drawing.Color.White;
            this.lblGasTonTotUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblGasTonTotUnits, "lblGasTonTotUnits");
            this.lblGasTonTotUnits.Name = "lblGasTonTotUnits";
            this.lblGasTonTotUnits.Tag = "Total Gas";
            this.toolTip.SetToolTip(this.lblGasTonTotUnits, resources.GetString("lblGasTonTotUnits.ToolTip"));
            // 
            // dplyMWhTon
            // 
            this.dplyMWhTon.FontSize = 10.75F;
            resources.ApplyResources(this.dplyMWhTon, "dplyMWhTon");
            this.dplyMWhTon.Name = "dplyMWhTon";
            this.dplyMWhTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblMWhTonTotUnits
            // 
            this.lblMWhTonTotUnits.BackColor2 = System.Drawing.Color.White;
            this.lblMWhTonTotUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblMWhTonTotUnits, "lblMWhTonTotUnits");
            this.lblMWhTonTotUnits.Name = "lblMWhTonTotUnits";
            this.lblMWhTonTotUnits.Tag = "MWh";
            this.toolTip.SetToolTip(this.lblMWhTonTotUnits, resources.GetString("lblMWhTonTotUnits.ToolTip"));
            // 
            // lblTotalConsumption
            // 
            this.lblTotalConsumption.BackColor2 = System.Drawing.Color.White;
            this.lblTotalConsumption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblTotalConsumption, "lblTotalConsumption");
            this.lblTotalConsumption.Name = "lblTotalConsumption";
            this.toolTip.SetToolTip(this.lblTotalConsumption, resources.GetString("lblTotalConsumption.ToolTip"));
            // 
            // dplyEndTime
            // 
            this.dplyEndTime.DataSourcePath = "HeatSheet.EndTime";
            this.dplyEndTime.FontSize = 10F;
            resources.ApplyResources(this.dplyEndTime, "dplyEndTime");
            this.dplyEndTime.Name = "dplyEndTime";
            this.dplyEndTime.Value = new System.DateTime(0L);
            // 
            // dplyStartTime
            // 
            this.dplyStartTime.DataSourcePath = "HeatSheet.StartTime";
            this.dplyStartTime.FontSize = 10F;
            resources.ApplyResources(this.dplyStartTime, "dplyStartTime");
            this.dplyStartTime.Name = "dplyStartTime";
            this.dplyStartTime.Value = new System.DateTime(0L);
            // 
            // lblEndTime
            // 
            this.lblEndTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblEndTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblEndTime, "lblEndTime");
            this.lblEndTime.Name = "lblEndTime";
            this.toolTip.SetToolTip(this.lblEndTime, resources.GetString("lblEndTime.ToolTip"));
            // 
            // lblStartTime
            // 
            this.lblStartTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblStartTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblStartTime, "lblStartTime");
            this.lblStartTime.Name = "lblStartTime";
            this.toolTip.SetToolTip(this.lblStartTime, resources.GetString("lblStartTime.ToolTip"));
            // 
            // btnHeatNumber
            // 
            resources.ApplyResources(this.btnHeatNumber, "btnHeatNumber");
            this.btnHeatNumber.Name = "btnHeatNumber";
            this.toolTip.SetToolTip(this.btnHeatNumber, resources.GetString("btnHeatNumber.ToolTip"));
            this.btnHeatNumber.Click += new System.EventHandler(this.btnHeatNumber_Click);
            // 
            // btnHeatChart
            // 
            this.btnHeatChart.ButtonType = Burners.Widgets.ButtonType.Text;
            resources.ApplyResources(this.btnHeatChart, "btnHeatChart");
            this.btnHeatChart.Name = "btnHeatChart";
            this.toolTip.SetToolTip(this.btnHeatChart, resources.GetString("btnHeatChart.ToolTip"));
            this.btnHeatChart.VisualStyle = Burners.Widgets.ButtonStyle.NetRed;
            this.btnHeatChart.Click += new System.EventHandler(this.btnHeatChart_Click);
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.toolTip.SetToolTip(this.btnPrint, resources.GetString("btnPrint.ToolTip"));
            this.btnPrint.VisualStyle = Burners.Widgets.ButtonStyle.NetRed;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnTimeLine
            // 
            this.btnTimeLine.ButtonType = Burners.Widgets.ButtonType.Text;
            resources.ApplyResources(this.btnTimeLine, "btnTimeLine");
            this.btnTimeLine.Name = "btnTimeLine";
            this.toolTip.SetToolTip(this.btnTimeLine, resources.GetString("btnTimeLine.ToolTip"));
            this.btnTimeLine.VisualStyle = Burners.Widgets.ButtonStyle.NetRed;
            this.btnTimeLine.Click += new System.EventHandler(this.btnTimeLine_Click);
            // 
            // btnNextHeat
            // 
            resources.ApplyResources(this.btnNextHeat, "btnNextHeat");
            this.btnNextHeat.Name = "btnNextHeat";
            this.toolTip.SetToolTip(this.btnNextHeat, resources.GetString("btnNextHeat.ToolTip"));
            this.btnNextHeat.Click += new System.EventHandler(this.btnNextHeat_Click);
            // 
            // btnPrevHeat
            // 
            this.btnPrevHeat.Direction = Burners.Widgets.ArrowButtonDirection.Right;
            resources.ApplyResources(this.btnPrevHeat, "btnPrevHeat");
            this.btnPrevHeat.Name = "btnPrevHeat";
            this.toolTip.SetToolTip(this.btnPrevHeat, resources.GetString("btnPrevHeat.ToolTip"));
            this.btnPrevHeat.Click += new System.EventHandler(this.btnPrevHeat_Click);
            // 
            // lblHeat
            // 
            this.lblHeat.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblHeat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblHeat, "lblHeat");
            this.lblHeat.Name = "lblHeat";
            this.toolTip.SetToolTip(this.lblHeat, resources.GetString("lblHeat.ToolTip"));
            // 
            // dhHeatNumber
            // 
            this.dhHeatNumber.DataSourcePath = "CurrentHeat.HeatNumber";
            this.dhHeatNumber.ValueChanged += new System.EventHandler(this.dhHeatNumber_ValueChanged);
            // 
            // dhHeatSeqNo
            // 
            this.dhHeatSeqNo.DataSourcePath = "HeatStatus.HeatSeqNo";
            this.dhHeatSeqNo.ValueChanged += new System.EventHandler(this.dhHeatStartTime_ValueChanged);
            // 
            // printHeatSheetDoc
            // 
            this.printHeatSheetDoc.DocumentName = "Heat Sheet";
            this.printHeatSheetDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printHeatSheetDoc_PrintPage);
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
            // dhHeatStartTime
            // 
            this.dhHeatStartTime.DataSourcePath = "CurrentHeat.StartTime";
            this.dhHeatStartTime.ValueChanged += new System.EventHandler(this.dhHeatStartTime_ValueChanged);
            // 
            // dhModuleSlagAnalysis
            // 
            this.dhModuleSlagAnalysis.DataSourcePath = "GeneralSettings.ModuleRules.[Name=SlagAnalysis].Enabled";
            this.dhModuleSlagAnalysis.ValueChanged += new System.EventHandler(this.dhModuleSlagAnalysis_ValueChanged);
            // 
            // dhShowCostPerTon
            // 
            this.dhShowCostPerTon.DataSourcePath = "OperationCostsModel.CostPerTon";
            this.dhShowCostPerTon.ValueChanged += new System.EventHandler(this.dhShowCostPerTon_ValueChanged);
            // 
            // Performance
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlHeatTrends);
            this.Controls.Add(this.pnlHeatPerformance);
            this.Name = "Performance";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.RoutedKeyDown += new System.Windows.Forms.KeyEventHandler(this.Performance_RoutedKeyDown);
            this.Load += new System.EventHandler(this.Performance_Load);
            this.Controls.SetChildIndex(this.pnlHeatPerformance, 0);
            this.Controls.SetChildIndex(this.pnlHeatTrends, 0);
            this.pnlHeatTrends.ResumeLayout(false);
            this.pnlHeatPerformance.ResumeLayout(false);
            this.pnlHeatPerformance.PerformLayout();
            this.tabControlHeat.ResumeLayout(false);
            this.tabPageResume.ResumeLayout(false);
            this.customGroupBox1.ResumeLayout(false);
            this.customGroupBox1.PerformLayout();
            this.pnlCostsResume.ResumeLayout(false);
            this.pnlCostsResume.PerformLayout();
            this.pnlHeatStatus.ResumeLayout(false);
            this.pnlHeatStatus.PerformLayout();
            this.pnlAdditions.ResumeLayout(false);
            this.pnlAdditions.PerformLayout();
            this.pnlEnergy.ResumeLayout(false);
            this.pnlEnergy.PerformLayout();
            this.pnlCarbEstim.ResumeLayout(false);
            this.pnlCarbEstim.PerformLayout();
            this.tabPageCosts.ResumeLayout(false);
            this.tabPageCosts.PerformLayout();
            this.pnlCosts.ResumeLayout(false);
            this.pnlCosts.PerformLayout();
            this.pnlLimeCost.ResumeLayout(false);
            this.pnlLimeCost.PerformLayout();
            this.pnlDoloCost.ResumeLayout(false);
            this.pnlDoloCost.PerformLayout();
            this.pnlCarbonCost.ResumeLayout(false);
            this.pnlCarbonCost.PerformLayout();
            this.ResumeLayout(false);

        }

        private TabControl tabControlHeat;
        private TabPage tabPageResume;
        private TabPage tabPageCosts;
        private CustomGroupBox pnlHeatTrends;
        private CustomGroupBox pnlHeatPerformance;
        private CustomGroupBox pnlHeatStatus;
        private DataHolder dhHeatNumber;
        private DataHolder dhHeatSeqNo;
        private CustomButton btnPrint;
        private System.Drawing.Printing.PrintDocument printHeatSheetDoc;
        private CustomGroupBox pnlEnergy;
        private CustomGroupBox pnlAdditions;
        private CustomGroupBox pnlCosts;
        private CustomLabel lblEndTime;
        private CustomLabel lblStartTime;
        private HeatsTrends heatsTrends;
        private CustomButton btnHeatNumber;
        private CustomButton btnHeatChart;
        private CustomButton btnTimeLine;
        private DataHolder dhModuleCarbonEstimation;
        private DataHolder dhModuleEnergyBalance;
        private CustomGroupBox pnlCarbEstim;
        private DataHolder dhHeatStartTime;
        private NumericDisplay dplyMWhCostResume;
        private NumericDisplay dplyGasCostResume;
        private NumericDisplay dplyO2CostResume;
        private NumericDisplay dplyMWhCostResumeTon;
        private NumericDisplay dplyO2CostResumeTon;
        private NumericDisplay dplyGasCostResumeTon;
        private CustomLabel lblMWhResume;
        private CustomLabel lblO2Resume;
        private CustomLabel lblGasResume;
        private NumericDisplay dplyO2ConsResume;
        private CustomLabel lblO2ConsResumeUnits;
        private NumericDisplay dplyGasConsResume;
        private CustomLabel lblGasConsResumeUnits;
        private NumericDisplay dplyMWhConsResume;
        private CustomLabel lblMWhConsResumeUnits;
        private CustomLabel customLabel10;
        private DataHolder dhModuleSlagAnalysis;
        private NumericDisplay dplyDoloCostResumeTon;
        private NumericDisplay dplyLimeCostResumeTon;
        private NumericDisplay dplyCarbonCostResumeTon;
        private NumericDisplay dplySlag;
        private CustomLabel lblSlag;
        private NumericDisplay dplyMetal;
        private CustomLabel lblMetal;
        private NumericDisplay dplyEnergyIn;
        private CustomLabel lblEnergyIn;
        private NumericDisplay dplyUnaccoutableOut;
        private CustomLabel lblUnaccoutableOut;
        private NumericDisplay dplyWaterLosseskWhPerTon;
        private CustomLabel lblWaterLosseskWhPerTon;
        private NumericDisplay dplyUnaccoutableIn;
        private CustomLabel lblUnaccoutableIn;
        private NumericDisplay dplyOffGasLosseskWhPerTon;
        private CustomLabel lblOffGasLosseskWhPerTon;
        private NumericDisplay dplyChemicalkWhPerTon;
        private CustomLabel lblChemicalkWhPerTon;
        private NumericDisplay dplyElectricalkWhPerTon;
        private CustomLabel lblElectricalkWhPerTon;
        private CustomLabel lblSlagUnits;
        private CustomLabel lblMetalUnits;
        private CustomLabel lblEnergyInUnits;
        private CustomLabel lblUnaccoutableOutUnits;
        private CustomLabel lblWaterLosseskWhPerTonUnits;
        private CustomLabel lblUnaccoutableInUnits;
        private CustomLabel lblOffGasLosseskWhPerTonUnits;
        private CustomLabel lblElectricalkWhPerTonUnits;
        private CustomLabel lblChemicalkWhPerTonUnits;
        private NumericDisplay dplyPowerOff;
        private CustomLabel lblPowerOff;
        private NumericDisplay dplyPowerOn;
        private CustomLabel lblPowerOn;
        private CustomLabel lblPrograms;
        private CustomLabel lblPowerOffUnits;
        private CustomLabel lblPowerOnUnits;
        private CustomGroupBox customGroupBox1;
        private CustomLabel lblElectricCtrlOnUnits;
        private CustomLabel lblElectricCtrlOn;
        private BevelControl bevelControl3;
        private BevelControl bevelControl4;
        private NumericDisplay dplyTotalCostResume;
        private CustomLabel lblTotalCostResume;
        private CustomLabel lblDoloResume;
        private CustomLabel lblLimeResume;
        private CustomLabel lblCarbonResume;
        private CustomLabel lblCost;
        private ArrowButton btnNextHeat;
        private ArrowButton btnPrevHeat;
        private CustomLabel lblHeat;
        private CustomLabel lblOxyGasCtrlOnUnits;
        private CustomLabel lblOxyGasCtrlOn;
        private ToolTip toolTip;
        private CustomLabel lblBurnerProgram;
        private CustomLabel lblMasterProgram;
        private CustomLabel lblDRICtrlOnUnits;
        private CustomLabel lblDRICtrlOn;
        private CustomLabel lblZoloCtrlOnUnits;
        private CustomLabel lblZoloCtrlOn;
        private NumericDisplay dplyDRICtrlOn;
        private NumericDisplay dplyZoloCtrlOn;
        private NumericDisplay dplyCarbonCtrlOn;
        private NumericDisplay dplyOxyGasCtrlOn;
        private NumericDisplay dplyElectricCtrlOn;
        private CustomLabel lblCarbonCtrlOnUnits;
        private CustomLabel lblCarbonCtrlOn;
        private CustomGroupBox pnlCostsResume;
        private DataHolder dhShowCostPerTon;
        private CustomLabel customLabel3;
        private CustomLabel customLabel4;
        private Widgets.Data.DataLed ledCarbEstimBadQlty;
        private Widgets.Data.DataLed ledPPMEstimBadQlty;
        private Widgets.Data.DataLed ledCarbEstimMedQlty;
        private Widgets.Data.DataLed ledPPMEstimMedQlty;
        private Widgets.Data.DataLed ledTempEstimMedQlty;
        private Widgets.Data.DataLed ledTempEstimBadQlty;
        private CustomLabel lblCarbEstimUnits;
        private NumericDisplay dplyCarbEstim;
        private Panel pnlLimeCost;
        private NumericDisplay dplyLimeTon;
        private CustomLabel lblLimeTon;
        private CustomLabel lblLimeChargeTon;
        private CustomLabel lblLimeInjTon;
        private CustomLabel lblTopFeedLimeTon;
        private NumericDisplay dplyLimeInjTon;
        private NumericDisplay dplyTopFeedLimeTon;
        private CustomLabel lblLimeChargeTonUnits;
        private CustomLabel lblLimeInjTonUnits;
        private CustomLabel lblTopFeedLimeTonUnits;
        private NumericDisplay dplyLimeChargeCost;
        private NumericDisplay dplyLimeInjCost;
        private NumericDisplay dplyTopFeedLimeCost;
        private NumericDisplay dplyLimeChargeTon;
        private NumericDisplay dplyTopFeedDolo;
        private NumericDisplay dplyDoloInj;
        private NumericDisplay dplyDoloCharge;
        private NumericDisplay dplyTopFeedCarb;
        private NumericDisplay dplyCarbonInj;
        private NumericDisplay dplyChargeCarb;
        private NumericDisplay dplyConsTotGas;
        private NumericDisplay dplyConsTotO2;
        private NumericDisplay dplyMWhRaw;
        private NumericDisplay dplyLimeInj;
        private NumericDisplay dplyLimeCharge;
        private BevelControl bevelControl10;
        private BevelControl bevelControl9;
        private CustomLabel customLabel31;
        private CustomLabel customLabel32;
        private CustomLabel lblTotalO2Units;
        private CustomLabel lblTotalGasUnits;
        private Panel pnlDoloCost;
        private NumericDisplay dplyDoloCost;
        private NumericDisplay dplyDoloTon;
        private BevelControl bevelControl6;
        private CustomLabel lblDoloTon;
        private NumericDisplay dplyDoloChargeTon;
        private CustomLabel lblDoloChargeTon;
        private CustomLabel lblDoloInjTon;
        private CustomLabel lblTopFeedDoloTon;
        private NumericDisplay dplyDoloInjTon;
        private NumericDisplay dplyTopFeedDoloTon;
        private CustomLabel lblDoloChargeTonUnits;
        private CustomLabel lblDoloInjTonUnits;
        private CustomLabel lblTopFeedDoloTonUnits;
        private NumericDisplay dplyDoloChargeCost;
        private NumericDisplay dplyDoloInjCost;
        private NumericDisplay dplyTopFeedDoloCost;
        private NumericDisplay dplyDoloCostResume;
        private NumericDisplay dplyDoloConsResume;
        private NumericDisplay dplyLimeCostResume;
        private NumericDisplay dplyLimeConsResume;
        private NumericDisplay dplyCarbonCostResume;
        private NumericDisplay dplyCarbonConsResume;
        private CustomLabel lblLimeConsUnits;
        private NumericDisplay dplyLimeCost;
        private CustomLabel lblDoloConsUnits;
        private CustomLabel lblDoloConsResumeUnits;
        private CustomLabel lblLimeConsResumeUnits;
        private CustomLabel lblCarbonConsResumeUnits;
        private NumericDisplay dplyTotalCostPerTon;
        private BevelControl bevelControl5;
        private CustomLabel lblDetailedCost;
        private CustomLabel lblTotalCostPerTon;
        private Panel pnlCarbonCost;
        private CustomLabel lblCarbonConsUnits;
        private NumericDisplay dplyCarbonCost;
        private BevelControl bevelControl2;
        private CustomLabel lblCarbonTon;
        private NumericDisplay dplyChargeCarbTon;
        private CustomLabel lblChargeCarbTon;
        private CustomLabel lblCarbonInjTon;
        private CustomLabel lblTopFeedCarbTon;
        private NumericDisplay dplyCarbonInjTon;
        private NumericDisplay dplyTopFeedCarbTon;
        private CustomLabel lblChargeCarbTonUnits;
        private CustomLabel lblCarbonInjTonUnits;
        private CustomLabel lblTopFeedCarbTonUnits;
        private NumericDisplay dplyChargeCarbCost;
        private NumericDisplay dplyCarbonInjCost;
        private NumericDisplay dplyTopFeedCarbCost;
        private NumericDisplay dplyCarbonTon;
        private BevelControl bevelControl8;
        private BevelControl bevelControl7;
        private NumericDisplay dplySi;
        private NumericDisplay dplyC;
        private NumericDisplay dplyMn;
        private CustomLabel lblCUnits;
        private CustomLabel lblC;
        private CustomLabel lblMn;
        private CustomLabel lblSi;
        private CustomLabel lblScrap;
        private CustomLabel lblI2H;
        private NumericDisplay dplyMWhCost;
        private NumericDisplay dplyGasCost;
        private NumericDisplay dplyO2Cost;
        private CustomLabel lblMWhTon;
        private CustomLabel lblO2Ton;
        private CustomLabel lblGasTon;
        private NumericDisplay dplyO2Ton;
        private CustomLabel lblO2TonTotUnits;
        private NumericDisplay dplyGasTon;
        private CustomLabel lblGasTonTotUnits;
        private NumericDisplay dplyMWhTon;
        private CustomLabel lblMWhTonTotUnits;
        private CustomLabel lblTotalConsumption;
        private CustomLabel lblSpecificConsumption;
        private NumericDisplay dplyTopFeedLime;
        private NumericDisplay dplyO2TonSpec;
        private NumericDisplay dplyGasTonSpec;
        private NumericDisplay dplyMWhTonSpec;
        private CustomLabel lblO2TonSpecUnits;
        private CustomLabel lblGasTonSpecUnits;
        private CustomLabel lblMWhTonSpecUnits;
        private CustomLabel lblHeatWt;
        private NumericDisplay dplyHeatWtPct;
        private CustomLabel lblDRIWtUnits;
        private NumericDisplay dplyDRIWt;
        private CustomLabel lblDRIWt;
        private CustomLabel lblHeatWtUnits;
        private NumericDisplay dplyHeatWt;
        private CustomLabel lblHeatWtPctUnits;
        private CustomLabel lblDRIWtPctUnits;
        private NumericDisplay dplyDRIWtPct;
        private NumericDisplay dplyMWh;
        private CustomLabel lblMWh;
        private CustomLabel lblMWhUnits;
        private DateTimeDisplay dplyEndTime;
        private DateTimeDisplay dplyStartTime;
        private NumericDisplay dplyBurnerProgram;
        private NumericDisplay dplyMasterProgram;
        private NumericDisplay dplyFreeO2PerTon;
        private NumericDisplay dplyOperkWhTon;
        private CustomLabel lblOperkWhTon;
        private CustomLabel lblAvgMWUnits;
        private NumericDisplay dplyAvgMW;
        private CustomLabel lblAvgMW;
        private NumericDisplay dplyI2H;
        private CustomLabel lblCarbSampleUnits;
        private NumericDisplay dplyCarbSample;
        private CustomLabel lblCarbSample;
        private CustomLabel lblPPMSampleUnits;
        private NumericDisplay dplyPPMSample;
        private CustomLabel lblPPMSample;
        private CustomLabel lblTempSampleUnits;
        private NumericDisplay dplyTempSample;
        private CustomLabel lblTempSample;
        private CustomLabel lblPPMEstimUnits;
        private NumericDisplay dplyPPMEstim;
        private CustomLabel lblTempEstimUnits;
        private NumericDisplay dplyTempEstim;
        private CustomLabel lblCharge;
        private NumericDisplay dplyAvgSF;
        private CustomLabel lblAvgSF;
        private CustomLabel lblFreeO2PerTonUnits;
        private CustomLabel lblFreeO2PerTon;
        private CustomLabel lblOperkWhTonUnits;
        private NumericDisplay dplyCharge;
    }
}
