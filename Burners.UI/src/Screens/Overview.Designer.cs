namespace Burners.UI.Screens
{
    partial class Overview
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Overview));
            this.pnlHeatStatus = new Burners.Widgets.CustomGroupBox();
            this.dplyHeatNumber2 = new Burners.Widgets.Data.StringDisplay();
            this.lblWhTonUnits = new Burners.Widgets.CustomLabel();
            this.dplykWhTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblKWhTon = new Burners.Widgets.CustomLabel();
            this.dplyHeatNumber = new Burners.Widgets.Data.NumericDisplay();
            this.lblHeat = new Burners.Widgets.CustomLabel();
            this.dplyCharge = new Burners.Widgets.Data.NumericDisplay();
            this.lblCharge = new Burners.Widgets.CustomLabel();
            this.dplyAvgSF = new Burners.Widgets.Data.NumericDisplay();
            this.lblAvgSF = new Burners.Widgets.CustomLabel();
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
            this.pnlEnergy = new Burners.Widgets.CustomGroupBox();
            this.lblEfficiencyUnits = new Burners.Widgets.CustomLabel();
            this.dplyEfficiency = new Burners.Widgets.Data.NumericDisplay();
            this.lblEfficiency = new Burners.Widgets.CustomLabel();
            this.lblUnaccoutableOutUnits = new Burners.Widgets.CustomLabel();
            this.dplyUnaccoutableOut = new Burners.Widgets.Data.NumericDisplay();
            this.lblUnaccoutableOut = new Burners.Widgets.CustomLabel();
            this.lblUnaccoutableInUnits = new Burners.Widgets.CustomLabel();
            this.dplyUnaccoutableIn = new Burners.Widgets.Data.NumericDisplay();
            this.lblUnaccoutableIn = new Burners.Widgets.CustomLabel();
            this.lblEnergyOutUnits = new Burners.Widgets.CustomLabel();
            this.dplyEnergyOut = new Burners.Widgets.Data.NumericDisplay();
            this.lblEnergyOut = new Burners.Widgets.CustomLabel();
            this.lblSlagUnits = new Burners.Widgets.CustomLabel();
            this.dplySlag = new Burners.Widgets.Data.NumericDisplay();
            this.lblSlag = new Burners.Widgets.CustomLabel();
            this.lblMetalUnits = new Burners.Widgets.CustomLabel();
            this.dplyMetal = new Burners.Widgets.Data.NumericDisplay();
            this.lblMetal = new Burners.Widgets.CustomLabel();
            this.lblEnergyInUnits = new Burners.Widgets.CustomLabel();
            this.dplyEnergyIn = new Burners.Widgets.Data.NumericDisplay();
            this.lblEnergyIn = new Burners.Widgets.CustomLabel();
            this.lblRoofkWhPerTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyRoofkWhPerTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblRoofkWhPerTon = new Burners.Widgets.CustomLabel();
            this.lblWaterLosseskWhPerTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyWaterLosseskWhPerTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblWaterLosseskWhPerTon = new Burners.Widgets.CustomLabel();
            this.lblDuctkWhPerTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyDuctkWhPerTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblDuctkWhPerTon = new Burners.Widgets.CustomLabel();
            this.lblOffGasLosseskWhPerTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyOffGasLosseskWhPerTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblOffGasLosseskWhPerTon = new Burners.Widgets.CustomLabel();
            this.lblChemicalkWhPerTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyChemicalkWhPerTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblChemicalkWhPerTon = new Burners.Widgets.CustomLabel();
            this.lblElectricalkWhPerTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyElectricalkWhPerTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblElectricalkWhPerTon = new Burners.Widgets.CustomLabel();
            this.lblSideWallsOutUnits = new Burners.Widgets.CustomLabel();
            this.dplySideWalls = new Burners.Widgets.Data.NumericDisplay();
            this.lblSideWallsOut = new Burners.Widgets.CustomLabel();
            this.pnlAdditions = new Burners.Widgets.CustomGroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLimeCharge = new System.Windows.Forms.Panel();
            this.lblLimeCharge = new Burners.Widgets.CustomLabel();
            this.dplyLimeCharge = new Burners.Widgets.Data.NumericDisplay();
            this.lblLimeChargeUnits = new Burners.Widgets.CustomLabel();
            this.pnlDoloCharge = new System.Windows.Forms.Panel();
            this.lblDoloCharge = new Burners.Widgets.CustomLabel();
            this.dplyDoloCharge = new Burners.Widgets.Data.NumericDisplay();
            this.lblDoloChargeUnits = new Burners.Widgets.CustomLabel();
            this.pnlChargeCarb = new System.Windows.Forms.Panel();
            this.lblChargeCarb = new Burners.Widgets.CustomLabel();
            this.dplyChargeCarb = new Burners.Widgets.Data.NumericDisplay();
            this.lblChargeCarbUnits = new Burners.Widgets.CustomLabel();
            this.pnlTopFeedLime = new System.Windows.Forms.Panel();
            this.lblTopFeedLime = new Burners.Widgets.CustomLabel();
            this.dplyTopFeedLime = new Burners.Widgets.Data.NumericDisplay();
            this.lblTopFeedLimeUnits = new Burners.Widgets.CustomLabel();
            this.pnlTopFeedDolo = new System.Windows.Forms.Panel();
            this.lblTopFeedDolo = new Burners.Widgets.CustomLabel();
            this.dplyTopFeedDolo = new Burners.Widgets.Data.NumericDisplay();
            this.lblTopFeedDoloUnits = new Burners.Widgets.CustomLabel();
            this.pnlTopFeedCarb = new System.Windows.Forms.Panel();
            this.lblTopFeedCarb = new Burners.Widgets.CustomLabel();
            this.dplyTopFeedCarb = new Burners.Widgets.Data.NumericDisplay();
            this.lblTopFeedCarbUnits = new Burners.Widgets.CustomLabel();
            this.pnlLimeInj = new System.Windows.Forms.Panel();
            this.lblLimeInj = new Burners.Widgets.CustomLabel();
            this.dplyLimeInj = new Burners.Widgets.Data.NumericDisplay();
            this.lblLimeInjUnits = new Burners.Widgets.CustomLabel();
            this.pnlDoloInj = new System.Windows.Forms.Panel();
            this.lblDoloInj = new Burners.Widgets.CustomLabel();
            this.dplyDoloInj = new Burners.Widgets.Data.NumericDisplay();
            this.lblDoloInjUnits = new Burners.Widgets.CustomLabel();
            this.pnlCarbonInj = new System.Windows.Forms.Panel();
            this.lblCarbonInj = new Burners.Widgets.CustomLabel();
            this.lblCarbonInjUnits = new Burners.Widgets.CustomLabel();
            this.dplyCarbonInj = new Burners.Widgets.Data.NumericDisplay();
            this.lblDRIWtPctUnits = new Burners.Widgets.CustomLabel();
            this.dplyDRIWtPct = new Burners.Widgets.Data.NumericDisplay();
            this.lblDRIWtPct = new Burners.Widgets.CustomLabel();
            this.lblHeatWtPctUnits = new Burners.Widgets.CustomLabel();
            this.dplyHeatWtPct = new Burners.Widgets.Data.NumericDisplay();
            this.lblHeatWtPct = new Burners.Widgets.CustomLabel();
            this.lblDRIWtUnits = new Burners.Widgets.CustomLabel();
            this.dplyDRIWt = new Burners.Widgets.Data.NumericDisplay();
            this.lblDRIWt = new Burners.Widgets.CustomLabel();
            this.lblHeatWtUnits = new Burners.Widgets.CustomLabel();
            this.dplyHeatWt = new Burners.Widgets.Data.NumericDisplay();
            this.lblHeatWt = new Burners.Widgets.CustomLabel();
            this.pnlCarbEstim = new Burners.Widgets.CustomGroupBox();
            this.customLabel7 = new Burners.Widgets.CustomLabel();
            this.customLabel6 = new Burners.Widgets.CustomLabel();
            this.customLabel3 = new Burners.Widgets.CustomLabel();
            this.ledCarbEstimGoodQlty = new Burners.Widgets.Data.DataLed();
            this.ledPPMEstimGoodQlty = new Burners.Widgets.Data.DataLed();
            this.ledTempEstimGoodQlty = new Burners.Widgets.Data.DataLed();
            this.ledCarbEstimMedQlty = new Burners.Widgets.Data.DataLed();
            this.ledPPMEstimMedQlty = new Burners.Widgets.Data.DataLed();
            this.ledTempEstimMedQlty = new Burners.Widgets.Data.DataLed();
            this.ledCarbEstimBadQlty = new Burners.Widgets.Data.DataLed();
            this.ledPPMEstimBadQlty = new Burners.Widgets.Data.DataLed();
            this.ledTempEstimBadQlty = new Burners.Widgets.Data.DataLed();
            this.lblCarbEstimUnits = new Burners.Widgets.CustomLabel();
            this.dplyCarbEstim = new Burners.Widgets.Data.NumericDisplay();
            this.lblCarbEstim = new Burners.Widgets.CustomLabel();
            this.lblPPMEstimUnits = new Burners.Widgets.CustomLabel();
            this.dplyPPMEstim = new Burners.Widgets.Data.NumericDisplay();
            this.lblPPMEstim = new Burners.Widgets.CustomLabel();
            this.lblTempEstimUnits = new Burners.Widgets.CustomLabel();
            this.dplyTempEstim = new Burners.Widgets.Data.NumericDisplay();
            this.lblTempEstim = new Burners.Widgets.CustomLabel();
            this.lblCarbSampleUnits = new Burners.Widgets.CustomLabel();
            this.dplyCarbSample = new Burners.Widgets.Data.NumericDisplay();
            this.lblCarbSample = new Burners.Widgets.CustomLabel();
            this.lblPPMSampleUnits = new Burners.Widgets.CustomLabel();
            this.dplyPPMSample = new Burners.Widgets.Data.NumericDisplay();
            this.lblPPMSample = new Burners.Widgets.CustomLabel();
            this.lblTempSampleUnits = new Burners.Widgets.CustomLabel();
            this.dplyTempSample = new Burners.Widgets.Data.NumericDisplay();
            this.lblTempSample = new Burners.Widgets.CustomLabel();
            this.customLabel1 = new Burners.Widgets.CustomLabel();
            this.customLabel2 = new Burners.Widgets.CustomLabel();
            this.pnlFreeO2 = new Burners.Widgets.CustomGroupBox();
            this.lblFreeO2PerTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyFreeO2PerTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblFreeO2PerTon = new Burners.Widgets.CustomLabel();
            this.lblTotalO2ReqPerTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyTotalO2ReqPerTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblTotalO2ReqPerTon = new Burners.Widgets.CustomLabel();
            this.lblTotalO2PerTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyTotalO2PerTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblTotalO2PerTon = new Burners.Widgets.CustomLabel();
            this.pnlRecommSlagFluxes = new Burners.Widgets.CustomGroupBox();
            this.lblSlagEnergyRecommendedUnits = new Burners.Widgets.CustomLabel();
            this.lblSlagQuantityRecommendedUnits = new Burners.Widgets.CustomLabel();
            this.dplySlagEnergyRecommended = new Burners.Widgets.Data.NumericDisplay();
            this.lblSlagEnergyRecommended = new Burners.Widgets.CustomLabel();
            this.dplySlagQuantityRecommended = new Burners.Widgets.Data.NumericDisplay();
            this.lblSlagQuantityRecommended = new Burners.Widgets.CustomLabel();
            this.lblLimeRecommendedUnits = new Burners.Widgets.CustomLabel();
            this.lblDoloRecommendedUnits = new Burners.Widgets.CustomLabel();
            this.dplyDoloRecommended = new Burners.Widgets.Data.NumericDisplay();
            this.lblDoloRecommended = new Burners.Widgets.CustomLabel();
            this.dplyLimeRecommended = new Burners.Widgets.Data.NumericDisplay();
            this.lblLimeRecommended = new Burners.Widgets.CustomLabel();
            this.pnlTargetsSlagFluxes = new Burners.Widgets.CustomGroupBox();
            this.lblMgOSupSatUnits = new Burners.Widgets.CustomLabel();
            this.dplyMgOSupSat = new Burners.Widgets.Data.NumericDisplay();
            this.lblMgOSupSat = new Burners.Widgets.CustomLabel();
            this.lblFeOMnOUnits = new Burners.Widgets.CustomLabel();
            this.dplyFeOMnO = new Burners.Widgets.Data.NumericDisplay();
            this.lblFeOMnO = new Burners.Widgets.CustomLabel();
            this.dplyB3Target = new Burners.Widgets.Data.NumericDisplay();
            this.lblB3Target = new Burners.Widgets.CustomLabel();
            this.pnlSlagFluxes = new Burners.Widgets.CustomGroupBox();
            this.dhHeatNumber1 = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhHeatNumber2 = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhHeatNumber3 = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhHeatNumber4 = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhModuleSlagAnalysis = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhModuleEnergyBalance = new Burners.Widgets.Data.DataHolder(this.components);
            this.dhModuleCarbonEstimation = new Burners.Widgets.Data.DataHolder(this.components);
            this.pnlHeatStatus.SuspendLayout();
            this.pnlEnergy.SuspendLayout();
            this.pnlAdditions.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlLimeCharge.SuspendLayout();
            this.pnlDoloCharge.SuspendLayout();
            this.pnlChargeCarb.SuspendLayout();
            this.pnlTopFeedLime.SuspendLayout();
            this.pnlTopFeedDolo.SuspendLayout();
            this.pnlTopFeedCarb.SuspendLayout();
            this.pnlLimeInj.SuspendLayout();
            this.pnlDoloInj.SuspendLayout();
            this.pnlCarbonInj.SuspendLayout();
            this.pnlCarbEstim.SuspendLayout();
            this.pnlFreeO2.SuspendLayout();
            this.pnlRecommSlagFluxes.SuspendLayout();
            this.pnlTargetsSlagFluxes.SuspendLayout();
            this.pnlSlagFluxes.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeatStatus
            // 
            resources.ApplyResources(this.pnlHeatStatus, "pnlHeatStatus");
            this.pnlHeatStatus.Controls.Add(this.dplyHeatNumber2);
            this.pnlHeatStatus.Controls.Add(this.lblWhTonUnits);
            this.pnlHeatStatus.Controls.Add(this.dplykWhTon);
            this.pnlHeatStatus.Controls.Add(this.lblKWhTon);
            this.pnlHeatStatus.Controls.Add(this.dplyHeatNumber);
            this.pnlHeatStatus.Controls.Add(this.lblHeat);
            this.pnlHeatStatus.Controls.Add(this.dplyCharge);
            this.pnlHeatStatus.Controls.Add(this.lblCharge);
            this.pnlHeatStatus.Controls.Add(this.dplyAvgSF);
            this.pnlHeatStatus.Controls.Add(this.lblAvgSF);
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
            this.pnlHeatStatus.Name = "pnlHeatStatus";
            // 
            // dplyHeatNumber2
            // 
            resources.ApplyResources(this.dplyHeatNumber2, "dplyHeatNumber2");
            this.dplyHeatNumber2.FontSize = 24F;
            this.dplyHeatNumber2.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyHeatNumber2.Name = "dplyHeatNumber2";
            this.dplyHeatNumber2.Value = "0";
            // 
            // lblWhTonUnits
            // 
            resources.ApplyResources(this.lblWhTonUnits, "lblWhTonUnits");
            this.lblWhTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblWhTonUnits.Name = "lblWhTonUnits";
            this.lblWhTonUnits.Tag = "Oper kWh/Ton";
            // 
            // dplykWhTon
            // 
            resources.ApplyResources(this.dplykWhTon, "dplykWhTon");
            this.dplykWhTon.DataSourcePath = "HeatStatus.OperkWhTon";
            this.dplykWhTon.FontSize = 24F;
            this.dplykWhTon.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplykWhTon.Format = "0.0";
            this.dplykWhTon.Name = "dplykWhTon";
            this.dplykWhTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblKWhTon
            // 
            resources.ApplyResources(this.lblKWhTon, "lblKWhTon");
            this.lblKWhTon.BackColor2 = System.Drawing.Color.White;
            this.lblKWhTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblKWhTon.Name = "lblKWhTon";
            // 
            // dplyHeatNumber
            // 
            resources.ApplyResources(this.dplyHeatNumber, "dplyHeatNumber");
            this.dplyHeatNumber.FontSize = 26F;
            this.dplyHeatNumber.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyHeatNumber.Format = "0";
            this.dplyHeatNumber.Name = "dplyHeatNumber";
            this.dplyHeatNumber.NumberColor = System.Drawing.Color.Yellow;
            this.dplyHeatNumber.ValueChanged += new System.EventHandler(this.dplyHeatNumber_ValueChanged);
            // 
            // lblHeat
            // 
            resources.ApplyResources(this.lblHeat, "lblHeat");
            this.lblHeat.BackColor2 = System.Drawing.Color.White;
            this.lblHeat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblHeat.Name = "lblHeat";
            // 
            // dplyCharge
            // 
            resources.ApplyResources(this.dplyCharge, "dplyCharge");
            this.dplyCharge.DataSourcePath = "HeatStatus.ChargeNumber";
            this.dplyCharge.FontSize = 24F;
            this.dplyCharge.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyCharge.Format = "0";
            this.dplyCharge.Name = "dplyCharge";
            this.dplyCharge.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblCharge
            // 
            resources.ApplyResources(this.lblCharge, "lblCharge");
            this.lblCharge.BackColor2 = System.Drawing.Color.White;
            this.lblCharge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCharge.Name = "lblCharge";
            // 
            // dplyAvgSF
            // 
            resources.ApplyResources(this.dplyAvgSF, "dplyAvgSF");
            this.dplyAvgSF.DataSourcePath = "HeatStatus.AvgSF";
            this.dplyAvgSF.FontSize = 24F;
            this.dplyAvgSF.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyAvgSF.Format = "0";
            this.dplyAvgSF.Name = "dplyAvgSF";
            this.dplyAvgSF.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblAvgSF
            // 
            resources.ApplyResources(this.lblAvgSF, "lblAvgSF");
            this.lblAvgSF.BackColor2 = System.Drawing.Color.White;
            this.lblAvgSF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAvgSF.Name = "lblAvgSF";
            // 
            // dplyI2H
            // 
            resources.ApplyResources(this.dplyI2H, "dplyI2H");
            this.dplyI2H.DataSourcePath = "HeatStatus.I2H";
            this.dplyI2H.FontSize = 24F;
            this.dplyI2H.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyI2H.Format = "0.0";
            this.dplyI2H.Name = "dplyI2H";
            this.dplyI2H.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblI2H
            // 
            resources.ApplyResources(this.lblI2H, "lblI2H");
            this.lblI2H.BackColor2 = System.Drawing.Color.White;
            this.lblI2H.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblI2H.Name = "lblI2H";
            // 
            // lblMWhUnits
            // 
            resources.ApplyResources(this.lblMWhUnits, "lblMWhUnits");
            this.lblMWhUnits.BackColor2 = System.Drawing.Color.White;
            this.lblMWhUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMWhUnits.Name = "lblMWhUnits";
            this.lblMWhUnits.Tag = "MWh";
            // 
            // dplyMWh
            // 
            resources.ApplyResources(this.dplyMWh, "dplyMWh");
            this.dplyMWh.DataSourcePath = "HeatStatus.MWh";
            this.dplyMWh.FontSize = 24F;
            this.dplyMWh.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyMWh.Format = "0.0";
            this.dplyMWh.Name = "dplyMWh";
            this.dplyMWh.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblMWh
            // 
            resources.ApplyResources(this.lblMWh, "lblMWh");
            this.lblMWh.BackColor2 = System.Drawing.Color.White;
            this.lblMWh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMWh.Name = "lblMWh";
            // 
            // lblPowerOffUnits
            // 
            resources.ApplyResources(this.lblPowerOffUnits, "lblPowerOffUnits");
            this.lblPowerOffUnits.BackColor2 = System.Drawing.Color.White;
            this.lblPowerOffUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPowerOffUnits.Name = "lblPowerOffUnits";
            this.lblPowerOffUnits.Tag = "Power Off";
            // 
            // dplyPowerOff
            // 
            resources.ApplyResources(this.dplyPowerOff, "dplyPowerOff");
            this.dplyPowerOff.DataSourcePath = "HeatStatus.POff";
            this.dplyPowerOff.FontSize = 24F;
            this.dplyPowerOff.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyPowerOff.Format = "0.0";
            this.dplyPowerOff.Name = "dplyPowerOff";
            this.dplyPowerOff.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblPowerOff
            // 
            resources.ApplyResources(this.lblPowerOff, "lblPowerOff");
            this.lblPowerOff.BackColor2 = System.Drawing.Color.White;
            this.lblPowerOff.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPowerOff.Name = "lblPowerOff";
            // 
            // lblPowerOnUnits
            // 
            resources.ApplyResources(this.lblPowerOnUnits, "lblPowerOnUnits");
            this.lblPowerOnUnits.BackColor2 = System.Drawing.Color.White;
            this.lblPowerOnUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPowerOnUnits.Name = "lblPowerOnUnits";
            this.lblPowerOnUnits.Tag = "Power On";
            // 
            // dplyPowerOn
            // 
            resources.ApplyResources(this.dplyPowerOn, "dplyPowerOn");
            this.dplyPowerOn.DataSourcePath = "HeatStatus.POn";
            this.dplyPowerOn.FontSize = 24F;
            this.dplyPowerOn.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyPowerOn.Format = "0.0";
            this.dplyPowerOn.Name = "dplyPowerOn";
            this.dplyPowerOn.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblPowerOn
            // 
            resources.ApplyResources(this.lblPowerOn, "lblPowerOn");
            this.lblPowerOn.BackColor2 = System.Drawing.Color.White;
            this.lblPowerOn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPowerOn.Name = "lblPowerOn";
            // 
            // pnlEnergy
            // 
            resources.ApplyResources(this.pnlEnergy, "pnlEnergy");
            this.pnlEnergy.Controls.Add(this.lblEfficiencyUnits);
            this.pnlEnergy.Controls.Add(this.dplyEfficiency);
            this.pnlEnergy.Controls.Add(this.lblEfficiency);
            this.pnlEnergy.Controls.Add(this.lblUnaccoutableOutUnits);
            this.pnlEnergy.Controls.Add(this.dplyUnaccoutableOut);
            this.pnlEnergy.Controls.Add(this.lblUnaccoutableOut);
            this.pnlEnergy.Controls.Add(this.lblUnaccoutableInUnits);
            this.pnlEnergy.Controls.Add(this.dplyUnaccoutableIn);
            this.pnlEnergy.Controls.Add(this.lblUnaccoutableIn);
            this.pnlEnergy.Controls.Add(this.lblEnergyOutUnits);
            this.pnlEnergy.Controls.Add(this.dplyEnergyOut);
            this.pnlEnergy.Controls.Add(this.lblEnergyOut);
            this.pnlEnergy.Controls.Add(this.lblSlagUnits);
            this.pnlEnergy.Controls.Add(this.dplySlag);
            this.pnlEnergy.Controls.Add(this.lblSlag);
            this.pnlEnergy.Controls.Add(this.lblMetalUnits);
            this.pnlEnergy.Controls.Add(this.dplyMetal);
            this.pnlEnergy.Controls.Add(this.lblMetal);
            this.pnlEnergy.Controls.Add(this.lblEnergyInUnits);
            this.pnlEnergy.Controls.Add(this.dplyEnergyIn);
            this.pnlEnergy.Controls.Add(this.lblEnergyIn);
            this.pnlEnergy.Controls.Add(this.lblRoofkWhPerTonUnits);
            this.pnlEnergy.Controls.Add(this.dplyRoofkWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblRoofkWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblWaterLosseskWhPerTonUnits);
            this.pnlEnergy.Controls.Add(this.dplyWaterLosseskWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblWaterLosseskWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblDuctkWhPerTonUnits);
            this.pnlEnergy.Controls.Add(this.dplyDuctkWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblDuctkWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblOffGasLosseskWhPerTonUnits);
            this.pnlEnergy.Controls.Add(this.dplyOffGasLosseskWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblOffGasLosseskWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblChemicalkWhPerTonUnits);
            this.pnlEnergy.Controls.Add(this.dplyChemicalkWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblChemicalkWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblElectricalkWhPerTonUnits);
            this.pnlEnergy.Controls.Add(this.dplyElectricalkWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblElectricalkWhPerTon);
            this.pnlEnergy.Controls.Add(this.lblSideWallsOutUnits);
            this.pnlEnergy.Controls.Add(this.dplySideWalls);
            this.pnlEnergy.Controls.Add(this.lblSideWallsOut);
            this.pnlEnergy.Name = "pnlEnergy";
            // 
            // lblEfficiencyUnits
            // 
            resources.ApplyResources(this.lblEfficiencyUnits, "lblEfficiencyUnits");
            this.lblEfficiencyUnits.BackColor2 = System.Drawing.Color.White;
            this.lblEfficiencyUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblEfficiencyUnits.Name = "lblEfficiencyUnits";
            // 
            // dplyEfficiency
            // 
            resources.ApplyResources(this.dplyEfficiency, "dplyEfficiency");
            this.dplyEfficiency.DataSourcePath = "Energy.EnergyEfficiency";
            this.dplyEfficiency.FontSize = 26F;
            this.dplyEfficiency.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyEfficiency.Format = "0.#";
            this.dplyEfficiency.Name = "dplyEfficiency";
            this.dplyEfficiency.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblEfficiency
            // 
            resources.ApplyResources(this.lblEfficiency, "lblEfficiency");
            this.lblEfficiency.BackColor2 = System.Drawing.Color.White;
            this.lblEfficiency.Name = "lblEfficiency";
            // 
            // lblUnaccoutableOutUnits
            // 
            resources.ApplyResources(this.lblUnaccoutableOutUnits, "lblUnaccoutableOutUnits");
            this.lblUnaccoutableOutUnits.BackColor2 = System.Drawing.Color.White;
            this.lblUnaccoutableOutUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblUnaccoutableOutUnits.Name = "lblUnaccoutableOutUnits";
            this.lblUnaccoutableOutUnits.Tag = "UnaccountableOut kWh/Ton";
            // 
            // dplyUnaccoutableOut
            // 
            resources.ApplyResources(this.dplyUnaccoutableOut, "dplyUnaccoutableOut");
            this.dplyUnaccoutableOut.DataSourcePath = "Energy.UnaccountableOut";
            this.dplyUnaccoutableOut.FontSize = 24F;
            this.dplyUnaccoutableOut.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyUnaccoutableOut.Name = "dplyUnaccoutableOut";
            this.dplyUnaccoutableOut.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblUnaccoutableOut
            // 
            resources.ApplyResources(this.lblUnaccoutableOut, "lblUnaccoutableOut");
            this.lblUnaccoutableOut.BackColor2 = System.Drawing.Color.White;
            this.lblUnaccoutableOut.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblUnaccoutableOut.Name = "lblUnaccoutableOut";
            // 
            // lblUnaccoutableInUnits
            // 
            resources.ApplyResources(this.lblUnaccoutableInUnits, "lblUnaccoutableInUnits");
            this.lblUnaccoutableInUnits.BackColor2 = System.Drawing.Color.White;
            this.lblUnaccoutableInUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblUnaccoutableInUnits.Name = "lblUnaccoutableInUnits";
            this.lblUnaccoutableInUnits.Tag = "UnaccountableIn Efficiency kWh/Ton";
            // 
            // dplyUnaccoutableIn
            // 
            resources.ApplyResources(this.dplyUnaccoutableIn, "dplyUnaccoutableIn");
            this.dplyUnaccoutableIn.DataSourcePath = "Energy.UnaccountableIn";
            this.dplyUnaccoutableIn.FontSize = 24F;
            this.dplyUnaccoutableIn.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyUnaccoutableIn.Name = "dplyUnaccoutableIn";
            this.dplyUnaccoutableIn.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblUnaccoutableIn
            // 
            resources.ApplyResources(this.lblUnaccoutableIn, "lblUnaccoutableIn");
            this.lblUnaccoutableIn.BackColor2 = System.Drawing.Color.White;
            this.lblUnaccoutableIn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblUnaccoutableIn.Name = "lblUnaccoutableIn";
            // 
            // lblEnergyOutUnits
            // 
            resources.ApplyResources(this.lblEnergyOutUnits, "lblEnergyOutUnits");
            this.lblEnergyOutUnits.BackColor2 = System.Drawing.Color.White;
            this.lblEnergyOutUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblEnergyOutUnits.Name = "lblEnergyOutUnits";
            this.lblEnergyOutUnits.Tag = "KWh/Ton";
            // 
            // dplyEnergyOut
            // 
            resources.ApplyResources(this.dplyEnergyOut, "dplyEnergyOut");
            this.dplyEnergyOut.FontSize = 26F;
            this.dplyEnergyOut.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyEnergyOut.Name = "dplyEnergyOut";
            this.dplyEnergyOut.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblEnergyOut
            // 
            resources.ApplyResources(this.lblEnergyOut, "lblEnergyOut");
            this.lblEnergyOut.BackColor2 = System.Drawing.Color.White;
            this.lblEnergyOut.Name = "lblEnergyOut";
            // 
            // lblSlagUnits
            // 
            resources.ApplyResources(this.lblSlagUnits, "lblSlagUnits");
            this.lblSlagUnits.BackColor2 = System.Drawing.Color.White;
            this.lblSlagUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSlagUnits.Name = "lblSlagUnits";
            this.lblSlagUnits.Tag = "EnergyInSlag kWh/Ton";
            // 
            // dplySlag
            // 
            resources.ApplyResources(this.dplySlag, "dplySlag");
            this.dplySlag.DataSourcePath = "Energy.EnergyInSlagkWhPerTon";
            this.dplySlag.FontSize = 24F;
            this.dplySlag.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplySlag.Name = "dplySlag";
            this.dplySlag.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplySlag.ValueChanged += new System.EventHandler(this.dplyEnergyOut_ValueChanged);
            // 
            // lblSlag
            // 
            resources.ApplyResources(this.lblSlag, "lblSlag");
            this.lblSlag.BackColor2 = System.Drawing.Color.White;
            this.lblSlag.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSlag.Name = "lblSlag";
            // 
            // lblMetalUnits
            // 
            resources.ApplyResources(this.lblMetalUnits, "lblMetalUnits");
            this.lblMetalUnits.BackColor2 = System.Drawing.Color.White;
            this.lblMetalUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMetalUnits.Name = "lblMetalUnits";
            this.lblMetalUnits.Tag = "Energy In Steel kWh/Ton";
            // 
            // dplyMetal
            // 
            resources.ApplyResources(this.dplyMetal, "dplyMetal");
            this.dplyMetal.DataSourcePath = "Energy.EnergyInSteelkWhPerTon";
            this.dplyMetal.FontSize = 24F;
            this.dplyMetal.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyMetal.Name = "dplyMetal";
            this.dplyMetal.NumberColor = System.Drawing.Color.Yellow;
            this.dplyMetal.ValueChanged += new System.EventHandler(this.dplyEnergyOut_ValueChanged);
            // 
            // lblMetal
            // 
            resources.ApplyResources(this.lblMetal, "lblMetal");
            this.lblMetal.BackColor2 = System.Drawing.Color.White;
            this.lblMetal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMetal.Name = "lblMetal";
            // 
            // lblEnergyInUnits
            // 
            resources.ApplyResources(this.lblEnergyInUnits, "lblEnergyInUnits");
            this.lblEnergyInUnits.BackColor2 = System.Drawing.Color.White;
            this.lblEnergyInUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblEnergyInUnits.Name = "lblEnergyInUnits";
            this.lblEnergyInUnits.Tag = "KWh/Ton";
            // 
            // dplyEnergyIn
            // 
            resources.ApplyResources(this.dplyEnergyIn, "dplyEnergyIn");
            this.dplyEnergyIn.FontSize = 26F;
            this.dplyEnergyIn.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyEnergyIn.Name = "dplyEnergyIn";
            this.dplyEnergyIn.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblEnergyIn
            // 
            resources.ApplyResources(this.lblEnergyIn, "lblEnergyIn");
            this.lblEnergyIn.BackColor2 = System.Drawing.Color.White;
            this.lblEnergyIn.Name = "lblEnergyIn";
            // 
            // lblRoofkWhPerTonUnits
            // 
            resources.ApplyResources(this.lblRoofkWhPerTonUnits, "lblRoofkWhPerTonUnits");
            this.lblRoofkWhPerTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblRoofkWhPerTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblRoofkWhPerTonUnits.Name = "lblRoofkWhPerTonUnits";
            this.lblRoofkWhPerTonUnits.Tag = "Roof kWh/Ton";
            // 
            // dplyRoofkWhPerTon
            // 
            resources.ApplyResources(this.dplyRoofkWhPerTon, "dplyRoofkWhPerTon");
            this.dplyRoofkWhPerTon.DataSourcePath = "Energy.RoofkWhPerTon";
            this.dplyRoofkWhPerTon.FontSize = 22F;
            this.dplyRoofkWhPerTon.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyRoofkWhPerTon.Name = "dplyRoofkWhPerTon";
            this.dplyRoofkWhPerTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblRoofkWhPerTon
            // 
            resources.ApplyResources(this.lblRoofkWhPerTon, "lblRoofkWhPerTon");
            this.lblRoofkWhPerTon.BackColor2 = System.Drawing.Color.White;
            this.lblRoofkWhPerTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblRoofkWhPerTon.Name = "lblRoofkWhPerTon";
            // 
            // lblWaterLosseskWhPerTonUnits
            // 
            resources.ApplyResources(this.lblWaterLosseskWhPerTonUnits, "lblWaterLosseskWhPerTonUnits");
            this.lblWaterLosseskWhPerTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblWaterLosseskWhPerTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblWaterLosseskWhPerTonUnits.Name = "lblWaterLosseskWhPerTonUnits";
            this.lblWaterLosseskWhPerTonUnits.Tag = "Water Losses kWh/Ton";
            // 
            // dplyWaterLosseskWhPerTon
            // 
            resources.ApplyResources(this.dplyWaterLosseskWhPerTon, "dplyWaterLosseskWhPerTon");
            this.dplyWaterLosseskWhPerTon.DataSourcePath = "Energy.WaterLosseskWhPerTon";
            this.dplyWaterLosseskWhPerTon.FontSize = 24F;
            this.dplyWaterLosseskWhPerTon.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyWaterLosseskWhPerTon.Name = "dplyWaterLosseskWhPerTon";
            this.dplyWaterLosseskWhPerTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblWaterLosseskWhPerTon
            // 
            resources.ApplyResources(this.lblWaterLosseskWhPerTon, "lblWaterLosseskWhPerTon");
            this.lblWaterLosseskWhPerTon.BackColor2 = System.Drawing.Color.White;
            this.lblWaterLosseskWhPerTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblWaterLosseskWhPerTon.Name = "lblWaterLosseskWhPerTon";
            // 
            // lblDuctkWhPerTonUnits
            // 
            resources.ApplyResources(this.lblDuctkWhPerTonUnits, "lblDuctkWhPerTonUnits");
            this.lblDuctkWhPerTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblDuctkWhPerTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDuctkWhPerTonUnits.Name = "lblDuctkWhPerTonUnits";
            this.lblDuctkWhPerTonUnits.Tag = "Duct kWh/Ton";
            // 
            // dplyDuctkWhPerTon
            // 
            resources.ApplyResources(this.dplyDuctkWhPerTon, "dplyDuctkWhPerTon");
            this.dplyDuctkWhPerTon.DataSourcePath = "Energy.DuctkWhPerTon";
            this.dplyDuctkWhPerTon.FontSize = 22F;
            this.dplyDuctkWhPerTon.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyDuctkWhPerTon.Name = "dplyDuctkWhPerTon";
            this.dplyDuctkWhPerTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblDuctkWhPerTon
            // 
            resources.ApplyResources(this.lblDuctkWhPerTon, "lblDuctkWhPerTon");
            this.lblDuctkWhPerTon.BackColor2 = System.Drawing.Color.White;
            this.lblDuctkWhPerTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDuctkWhPerTon.Name = "lblDuctkWhPerTon";
            // 
            // lblOffGasLosseskWhPerTonUnits
            // 
            resources.ApplyResources(this.lblOffGasLosseskWhPerTonUnits, "lblOffGasLosseskWhPerTonUnits");
            this.lblOffGasLosseskWhPerTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblOffGasLosseskWhPerTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblOffGasLosseskWhPerTonUnits.Name = "lblOffGasLosseskWhPerTonUnits";
            this.lblOffGasLosseskWhPerTonUnits.Tag = "Off Gas Losses kWh/Ton";
            // 
            // dplyOffGasLosseskWhPerTon
            // 
            resources.ApplyResources(this.dplyOffGasLosseskWhPerTon, "dplyOffGasLosseskWhPerTon");
            this.dplyOffGasLosseskWhPerTon.DataSourcePath = "Energy.OffGasLosseskWhPerTon";
            this.dplyOffGasLosseskWhPerTon.FontSize = 24F;
            this.dplyOffGasLosseskWhPerTon.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyOffGasLosseskWhPerTon.Name = "dplyOffGasLosseskWhPerTon";
            this.dplyOffGasLosseskWhPerTon.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyOffGasLosseskWhPerTon.ValueChanged += new System.EventHandler(this.dplyEnergyOut_ValueChanged);
            // 
            // lblOffGasLosseskWhPerTon
            // 
            resources.ApplyResources(this.lblOffGasLosseskWhPerTon, "lblOffGasLosseskWhPerTon");
            this.lblOffGasLosseskWhPerTon.BackColor2 = System.Drawing.Color.White;
            this.lblOffGasLosseskWhPerTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblOffGasLosseskWhPerTon.Name = "lblOffGasLosseskWhPerTon";
            // 
            // lblChemicalkWhPerTonUnits
            // 
            resources.ApplyResources(this.lblChemicalkWhPerTonUnits, "lblChemicalkWhPerTonUnits");
            this.lblChemicalkWhPerTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblChemicalkWhPerTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblChemicalkWhPerTonUnits.Name = "lblChemicalkWhPerTonUnits";
            this.lblChemicalkWhPerTonUnits.Tag = "Chemical kWh/Ton";
            // 
            // dplyChemicalkWhPerTon
            // 
            resources.ApplyResources(this.dplyChemicalkWhPerTon, "dplyChemicalkWhPerTon");
            this.dplyChemicalkWhPerTon.DataSourcePath = "Energy.ChemicalkWhPerTon";
            this.dplyChemicalkWhPerTon.FontSize = 24F;
            this.dplyChemicalkWhPerTon.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyChemicalkWhPerTon.Name = "dplyChemicalkWhPerTon";
            this.dplyChemicalkWhPerTon.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyChemicalkWhPerTon.ValueChanged += new System.EventHandler(this.dplyEnergyIn_ValueChanged);
            // 
            // lblChemicalkWhPerTon
            // 
            resources.ApplyResources(this.lblChemicalkWhPerTon, "lblChemicalkWhPerTon");
            this.lblChemicalkWhPerTon.BackColor2 = System.Drawing.Color.White;
            this.lblChemicalkWhPerTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblChemicalkWhPerTon.Name = "lblChemicalkWhPerTon";
            // 
            // lblElectricalkWhPerTonUnits
            // 
            resources.ApplyResources(this.lblElectricalkWhPerTonUnits, "lblElectricalkWhPerTonUnits");
            this.lblElectricalkWhPerTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblElectricalkWhPerTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblElectricalkWhPerTonUnits.Name = "lblElectricalkWhPerTonUnits";
            this.lblElectricalkWhPerTonUnits.Tag = "KWh/Ton";
            // 
            // dplyElectricalkWhPerTon
            // 
            resources.ApplyResources(this.dplyElectricalkWhPerTon, "dplyElectricalkWhPerTon");
            this.dplyElectricalkWhPerTon.DataSourcePath = "Energy.ElectricalkWhPerTon";
            this.dplyElectricalkWhPerTon.FontSize = 24F;
            this.dplyElectricalkWhPerTon.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyElectricalkWhPerTon.Name = "dplyElectricalkWhPerTon";
            this.dplyElectricalkWhPerTon.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyElectricalkWhPerTon.ValueChanged += new System.EventHandler(this.dplyEnergyIn_ValueChanged);
            // 
            // lblElectricalkWhPerTon
            // 
            resources.ApplyResources(this.lblElectricalkWhPerTon, "lblElectricalkWhPerTon");
            this.lblElectricalkWhPerTon.BackColor2 = System.Drawing.Color.White;
            this.lblElectricalkWhPerTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblElectricalkWhPerTon.Name = "lblElectricalkWhPerTon";
            // 
            // lblSideWallsOutUnits
            // 
            resources.ApplyResources(this.lblSideWallsOutUnits, "lblSideWallsOutUnits");
            this.lblSideWallsOutUnits.BackColor2 = System.Drawing.Color.White;
            this.lblSideWallsOutUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSideWallsOutUnits.Name = "lblSideWallsOutUnits";
            this.lblSideWallsOutUnits.Tag = "Side Walls kWh/Ton";
            // 
            // dplySideWalls
            // 
            resources.ApplyResources(this.dplySideWalls, "dplySideWalls");
            this.dplySideWalls.DataSourcePath = "Energy.SideWallskWhPerTon";
            this.dplySideWalls.FontSize = 22F;
            this.dplySideWalls.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplySideWalls.Name = "dplySideWalls";
            this.dplySideWalls.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblSideWallsOut
            // 
            resources.ApplyResources(this.lblSideWallsOut, "lblSideWallsOut");
            this.lblSideWallsOut.BackColor2 = System.Drawing.Color.White;
            this.lblSideWallsOut.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSideWallsOut.Name = "lblSideWallsOut";
            // 
            // pnlAdditions
            // 
            resources.ApplyResources(this.pnlAdditions, "pnlAdditions");
            this.pnlAdditions.Controls.Add(this.flowLayoutPanel1);
            this.pnlAdditions.Controls.Add(this.lblDRIWtPctUnits);
            this.pnlAdditions.Controls.Add(this.dplyDRIWtPct);
            this.pnlAdditions.Controls.Add(this.lblDRIWtPct);
            this.pnlAdditions.Controls.Add(this.lblHeatWtPctUnits);
            this.pnlAdditions.Controls.Add(this.dplyHeatWtPct);
            this.pnlAdditions.Controls.Add(this.lblHeatWtPct);
            this.pnlAdditions.Controls.Add(this.lblDRIWtUnits);
            this.pnlAdditions.Controls.Add(this.dplyDRIWt);
            this.pnlAdditions.Controls.Add(this.lblDRIWt);
            this.pnlAdditions.Controls.Add(this.lblHeatWtUnits);
            this.pnlAdditions.Controls.Add(this.dplyHeatWt);
            this.pnlAdditions.Controls.Add(this.lblHeatWt);
            this.pnlAdditions.Name = "pnlAdditions";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.pnlLimeCharge);
            this.flowLayoutPanel1.Controls.Add(this.pnlDoloCharge);
            this.flowLayoutPanel1.Controls.Add(this.pnlChargeCarb);
            this.flowLayoutPanel1.Controls.Add(this.pnlTopFeedLime);
            this.flowLayoutPanel1.Controls.Add(this.pnlTopFeedDolo);
            this.flowLayoutPanel1.Controls.Add(this.pnlTopFeedCarb);
            this.flowLayoutPanel1.Controls.Add(this.pnlLimeInj);
            this.flowLayoutPanel1.Controls.Add(this.pnlDoloInj);
            this.flowLayoutPanel1.Controls.Add(this.pnlCarbonInj);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // pnlLimeCharge
            // 
            resources.ApplyResources(this.pnlLimeCharge, "pnlLimeCharge");
            this.pnlLimeCharge.Controls.Add(this.lblLimeCharge);
            this.pnlLimeCharge.Controls.Add(this.dplyLimeCharge);
            this.pnlLimeCharge.Controls.Add(this.lblLimeChargeUnits);
            this.pnlLimeCharge.Name = "pnlLimeCharge";
            // 
            // lblLimeCharge
            // 
            resources.ApplyResources(this.lblLimeCharge, "lblLimeCharge");
            this.lblLimeCharge.BackColor2 = System.Drawing.Color.White;
            this.lblLimeCharge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblLimeCharge.Name = "lblLimeCharge";
            // 
            // dplyLimeCharge
            // 
            resources.ApplyResources(this.dplyLimeCharge, "dplyLimeCharge");
            this.dplyLimeCharge.DataSourcePath = "Additions.LimeCharge";
            this.dplyLimeCharge.FontSize = 24F;
            this.dplyLimeCharge.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyLimeCharge.Name = "dplyLimeCharge";
            this.dplyLimeCharge.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyLimeCharge.Tag = "";
            // 
            // lblLimeChargeUnits
            // 
            resources.ApplyResources(this.lblLimeChargeUnits, "lblLimeChargeUnits");
            this.lblLimeChargeUnits.BackColor2 = System.Drawing.Color.White;
            this.lblLimeChargeUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblLimeChargeUnits.Name = "lblLimeChargeUnits";
            this.lblLimeChargeUnits.Tag = "Lime Charge";
            // 
            // pnlDoloCharge
            // 
            resources.ApplyResources(this.pnlDoloCharge, "pnlDoloCharge");
            this.pnlDoloCharge.Controls.Add(this.lblDoloCharge);
            this.pnlDoloCharge.Controls.Add(this.dplyDoloCharge);
            this.pnlDoloCharge.Controls.Add(this.lblDoloChargeUnits);
            this.pnlDoloCharge.Name = "pnlDoloCharge";
            // 
            // lblDoloCharge
            // 
            resources.ApplyResources(this.lblDoloCharge, "lblDoloCharge");
            this.lblDoloCharge.BackColor2 = System.Drawing.Color.White;
            this.lblDoloCharge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDoloCharge.Name = "lblDoloCharge";
            // 
            // dplyDoloCharge
            // 
            resources.ApplyResources(this.dplyDoloCharge, "dplyDoloCharge");
            this.dplyDoloCharge.DataSourcePath = "Additions.DoloCharge";
            this.dplyDoloCharge.FontSize = 24F;
            this.dplyDoloCharge.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyDoloCharge.Name = "dplyDoloCharge";
            this.dplyDoloCharge.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblDoloChargeUnits
            // 
            resources.ApplyResources(this.lblDoloChargeUnits, "lblDoloChargeUnits");
            this.lblDoloChargeUnits.BackColor2 = System.Drawing.Color.White;
            this.lblDoloChargeUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDoloChargeUnits.Name = "lblDoloChargeUnits";
            this.lblDoloChargeUnits.Tag = "Dolo Charge";
            // 
            // pnlChargeCarb
            // 
            resources.ApplyResources(this.pnlChargeCarb, "pnlChargeCarb");
            this.pnlChargeCarb.Controls.Add(this.lblChargeCarb);
            this.pnlChargeCarb.Controls.Add(this.dplyChargeCarb);
            this.pnlChargeCarb.Controls.Add(this.lblChargeCarbUnits);
            this.pnlChargeCarb.Name = "pnlChargeCarb";
            // 
            // lblChargeCarb
            // 
            resources.ApplyResources(this.lblChargeCarb, "lblChargeCarb");
            this.lblChargeCarb.BackColor2 = System.Drawing.Color.White;
            this.lblChargeCarb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblChargeCarb.Name = "lblChargeCarb";
            // 
            // dplyChargeCarb
            // 
            resources.ApplyResources(this.dplyChargeCarb, "dplyChargeCarb");
            this.dplyChargeCarb.DataSourcePath = "Additions.ChargeCarb";
            this.dplyChargeCarb.FontSize = 24F;
            this.dplyChargeCarb.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyChargeCarb.Name = "dplyChargeCarb";
            this.dplyChargeCarb.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblChargeCarbUnits
            // 
            resources.ApplyResources(this.lblChargeCarbUnits, "lblChargeCarbUnits");
            this.lblChargeCarbUnits.BackColor2 = System.Drawing.Color.White;
            this.lblChargeCarbUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblChargeCarbUnits.Name = "lblChargeCarbUnits";
            this.lblChargeCarbUnits.Tag = "Charge Carb";
            // 
            // pnlTopFeedLime
            // 
            resources.ApplyResources(this.pnlTopFeedLime, "pnlTopFeedLime");
            this.pnlTopFeedLime.Controls.Add(this.lblTopFeedLime);
            this.pnlTopFeedLime.Controls.Add(this.dplyTopFeedLime);
            this.pnlTopFeedLime.Controls.Add(this.lblTopFeedLimeUnits);
            this.pnlTopFeedLime.Name = "pnlTopFeedLime";
            // 
            // lblTopFeedLime
            // 
            resources.ApplyResources(this.lblTopFeedLime, "lblTopFeedLime");
            this.lblTopFeedLime.BackColor2 = System.Drawing.Color.White;
            this.lblTopFeedLime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTopFeedLime.Name = "lblTopFeedLime";
            // 
            // dplyTopFeedLime
            // 
            resources.ApplyResources(this.dplyTopFeedLime, "dplyTopFeedLime");
            this.dplyTopFeedLime.DataSourcePath = "Additions.TopFeedLime";
            this.dplyTopFeedLime.FontSize = 24F;
            this.dplyTopFeedLime.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyTopFeedLime.Name = "dplyTopFeedLime";
            this.dplyTopFeedLime.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblTopFeedLimeUnits
            // 
            resources.ApplyResources(this.lblTopFeedLimeUnits, "lblTopFeedLimeUnits");
            this.lblTopFeedLimeUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTopFeedLimeUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTopFeedLimeUnits.Name = "lblTopFeedLimeUnits";
            this.lblTopFeedLimeUnits.Tag = "Top Feed Lime";
            // 
            // pnlTopFeedDolo
            // 
            resources.ApplyResources(this.pnlTopFeedDolo, "pnlTopFeedDolo");
            this.pnlTopFeedDolo.Controls.Add(this.lblTopFeedDolo);
            this.pnlTopFeedDolo.Controls.Add(this.dplyTopFeedDolo);
            this.pnlTopFeedDolo.Controls.Add(this.lblTopFeedDoloUnits);
            this.pnlTopFeedDolo.Name = "pnlTopFeedDolo";
            // 
            // lblTopFeedDolo
            // 
            resources.ApplyResources(this.lblTopFeedDolo, "lblTopFeedDolo");
            this.lblTopFeedDolo.BackColor2 = System.Drawing.Color.White;
            this.lblTopFeedDolo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTopFeedDolo.Name = "lblTopFeedDolo";
            // 
            // dplyTopFeedDolo
            // 
            resources.ApplyResources(this.dplyTopFeedDolo, "dplyTopFeedDolo");
            this.dplyTopFeedDolo.DataSourcePath = "Additions.TopFeedDolo";
            this.dplyTopFeedDolo.FontSize = 24F;
            this.dplyTopFeedDolo.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyTopFeedDolo.Name = "dplyTopFeedDolo";
            this.dplyTopFeedDolo.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblTopFeedDoloUnits
            // 
            resources.ApplyResources(this.lblTopFeedDoloUnits, "lblTopFeedDoloUnits");
            this.lblTopFeedDoloUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTopFeedDoloUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTopFeedDoloUnits.Name = "lblTopFeedDoloUnits";
            this.lblTopFeedDoloUnits.Tag = "Top Feed Dolo";
            // 
            // pnlTopFeedCarb
            // 
            resources.ApplyResources(this.pnlTopFeedCarb, "pnlTopFeedCarb");
            this.pnlTopFeedCarb.Controls.Add(this.lblTopFeedCarb);
            this.pnlTopFeedCarb.Controls.Add(this.dplyTopFeedCarb);
            this.pnlTopFeedCarb.Controls.Add(this.lblTopFeedCarbUnits);
            this.pnlTopFeedCarb.Name = "pnlTopFeedCarb";
            // 
            // lblTopFeedCarb
            // 
            resources.ApplyResources(this.lblTopFeedCarb, "lblTopFeedCarb");
            this.lblTopFeedCarb.BackColor2 = System.Drawing.Color.White;
            this.lblTopFeedCarb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTopFeedCarb.Name = "lblTopFeedCarb";
            // 
            // dplyTopFeedCarb
            // 
            resources.ApplyResources(this.dplyTopFeedCarb, "dplyTopFeedCarb");
            this.dplyTopFeedCarb.DataSourcePath = "Additions.TopFeedCarb";
            this.dplyTopFeedCarb.FontSize = 24F;
            this.dplyTopFeedCarb.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyTopFeedCarb.Name = "dplyTopFeedCarb";
            this.dplyTopFeedCarb.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblTopFeedCarbUnits
            // 
            resources.ApplyResources(this.lblTopFeedCarbUnits, "lblTopFeedCarbUnits");
            this.lblTopFeedCarbUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTopFeedCarbUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTopFeedCarbUnits.Name = "lblTopFeedCarbUnits";
            this.lblTopFeedCarbUnits.Tag = "Top Feed Carb";
            // 
            // pnlLimeInj
            // 
            resources.ApplyResources(this.pnlLimeInj, "pnlLimeInj");
            this.pnlLimeInj.Controls.Add(this.lblLimeInj);
            this.pnlLimeInj.Controls.Add(this.dplyLimeInj);
            this.pnlLimeInj.Controls.Add(this.lblLimeInjUnits);
            this.pnlLimeInj.Name = "pnlLimeInj";
            // 
            // lblLimeInj
            // 
            resources.ApplyResources(this.lblLimeInj, "lblLimeInj");
            this.lblLimeInj.BackColor2 = System.Drawing.Color.White;
            this.lblLimeInj.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblLimeInj.Name = "lblLimeInj";
            // 
            // dplyLimeInj
            // 
            resources.ApplyResources(this.dplyLimeInj, "dplyLimeInj");
            this.dplyLimeInj.DataSourcePath = "Additions.LimeInj";
            this.dplyLimeInj.FontSize = 24F;
            this.dplyLimeInj.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyLimeInj.Name = "dplyLimeInj";
            this.dplyLimeInj.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblLimeInjUnits
            // 
            resources.ApplyResources(this.lblLimeInjUnits, "lblLimeInjUnits");
            this.lblLimeInjUnits.BackColor2 = System.Drawing.Color.White;
            this.lblLimeInjUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblLimeInjUnits.Name = "lblLimeInjUnits";
            this.lblLimeInjUnits.Tag = "Lime Injected";
            // 
            // pnlDoloInj
            // 
            resources.ApplyResources(this.pnlDoloInj, "pnlDoloInj");
            this.pnlDoloInj.Controls.Add(this.lblDoloInj);
            this.pnlDoloInj.Controls.Add(this.dplyDoloInj);
            this.pnlDoloInj.Controls.Add(this.lblDoloInjUnits);
            this.pnlDoloInj.Name = "pnlDoloInj";
            // 
            // lblDoloInj
            // 
            resources.ApplyResources(this.lblDoloInj, "lblDoloInj");
            this.lblDoloInj.BackColor2 = System.Drawing.Color.White;
            this.lblDoloInj.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDoloInj.Name = "lblDoloInj";
            // 
            // dplyDoloInj
            // 
            resources.ApplyResources(this.dplyDoloInj, "dplyDoloInj");
            this.dplyDoloInj.DataSourcePath = "Additions.DoloInj";
            this.dplyDoloInj.FontSize = 24F;
            this.dplyDoloInj.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyDoloInj.Name = "dplyDoloInj";
            this.dplyDoloInj.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblDoloInjUnits
            // 
            resources.ApplyResources(this.lblDoloInjUnits, "lblDoloInjUnits");
            this.lblDoloInjUnits.BackColor2 = System.Drawing.Color.White;
            this.lblDoloInjUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDoloInjUnits.Name = "lblDoloInjUnits";
            this.lblDoloInjUnits.Tag = "Dolo Injected";
            // 
            // pnlCarbonInj
            // 
            resources.ApplyResources(this.pnlCarbonInj, "pnlCarbonInj");
            this.pnlCarbonInj.Controls.Add(this.lblCarbonInj);
            this.pnlCarbonInj.Controls.Add(this.lblCarbonInjUnits);
            this.pnlCarbonInj.Controls.Add(this.dplyCarbonInj);
            this.pnlCarbonInj.Name = "pnlCarbonInj";
            // 
            // lblCarbonInj
            // 
            resources.ApplyResources(this.lblCarbonInj, "lblCarbonInj");
            this.lblCarbonInj.BackColor2 = System.Drawing.Color.White;
            this.lblCarbonInj.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCarbonInj.Name = "lblCarbonInj";
            // 
            // lblCarbonInjUnits
            // 
            resources.ApplyResources(this.lblCarbonInjUnits, "lblCarbonInjUnits");
            this.lblCarbonInjUnits.BackColor2 = System.Drawing.Color.White;
            this.lblCarbonInjUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCarbonInjUnits.Name = "lblCarbonInjUnits";
            this.lblCarbonInjUnits.Tag = "Carbon Injected";
            // 
            // dplyCarbonInj
            // 
            resources.ApplyResources(this.dplyCarbonInj, "dplyCarbonInj");
            this.dplyCarbonInj.DataSourcePath = "Additions.CarbInj";
            this.dplyCarbonInj.FontSize = 24F;
            this.dplyCarbonInj.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyCarbonInj.Name = "dplyCarbonInj";
            this.dplyCarbonInj.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblDRIWtPctUnits
            // 
            resources.ApplyResources(this.lblDRIWtPctUnits, "lblDRIWtPctUnits");
            this.lblDRIWtPctUnits.BackColor2 = System.Drawing.Color.White;
            this.lblDRIWtPctUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDRIWtPctUnits.Name = "lblDRIWtPctUnits";
            // 
            // dplyDRIWtPct
            // 
            resources.ApplyResources(this.dplyDRIWtPct, "dplyDRIWtPct");
            this.dplyDRIWtPct.DataSourcePath = "Scraps.PercInFceDRI";
            this.dplyDRIWtPct.FontSize = 18F;
            this.dplyDRIWtPct.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyDRIWtPct.Format = "0";
            this.dplyDRIWtPct.Name = "dplyDRIWtPct";
            this.dplyDRIWtPct.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblDRIWtPct
            // 
            resources.ApplyResources(this.lblDRIWtPct, "lblDRIWtPct");
            this.lblDRIWtPct.BackColor2 = System.Drawing.Color.White;
            this.lblDRIWtPct.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDRIWtPct.Name = "lblDRIWtPct";
            // 
            // lblHeatWtPctUnits
            // 
            resources.ApplyResources(this.lblHeatWtPctUnits, "lblHeatWtPctUnits");
            this.lblHeatWtPctUnits.BackColor2 = System.Drawing.Color.White;
            this.lblHeatWtPctUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblHeatWtPctUnits.Name = "lblHeatWtPctUnits";
            // 
            // dplyHeatWtPct
            // 
            resources.ApplyResources(this.dplyHeatWtPct, "dplyHeatWtPct");
            this.dplyHeatWtPct.DataSourcePath = "Scraps.PercInFceHeatWt";
            this.dplyHeatWtPct.FontSize = 18F;
            this.dplyHeatWtPct.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyHeatWtPct.Format = "0";
            this.dplyHeatWtPct.Name = "dplyHeatWtPct";
            this.dplyHeatWtPct.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblHeatWtPct
            // 
            resources.ApplyResources(this.lblHeatWtPct, "lblHeatWtPct");
            this.lblHeatWtPct.BackColor2 = System.Drawing.Color.White;
            this.lblHeatWtPct.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblHeatWtPct.Name = "lblHeatWtPct";
            // 
            // lblDRIWtUnits
            // 
            resources.ApplyResources(this.lblDRIWtUnits, "lblDRIWtUnits");
            this.lblDRIWtUnits.BackColor2 = System.Drawing.Color.White;
            this.lblDRIWtUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDRIWtUnits.Name = "lblDRIWtUnits";
            this.lblDRIWtUnits.Tag = "DRI Weight";
            // 
            // dplyDRIWt
            // 
            resources.ApplyResources(this.dplyDRIWt, "dplyDRIWt");
            this.dplyDRIWt.DataSourcePath = "Scraps.DRIWt";
            this.dplyDRIWt.FontSize = 24F;
            this.dplyDRIWt.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyDRIWt.Name = "dplyDRIWt";
            this.dplyDRIWt.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblDRIWt
            // 
            resources.ApplyResources(this.lblDRIWt, "lblDRIWt");
            this.lblDRIWt.BackColor2 = System.Drawing.Color.White;
            this.lblDRIWt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDRIWt.Name = "lblDRIWt";
            // 
            // lblHeatWtUnits
            // 
            resources.ApplyResources(this.lblHeatWtUnits, "lblHeatWtUnits");
            this.lblHeatWtUnits.BackColor2 = System.Drawing.Color.White;
            this.lblHeatWtUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblHeatWtUnits.Name = "lblHeatWtUnits";
            this.lblHeatWtUnits.Tag = "HeatWt";
            // 
            // dplyHeatWt
            // 
            resources.ApplyResources(this.dplyHeatWt, "dplyHeatWt");
            this.dplyHeatWt.DataSourcePath = "HeatStatus.HeatWt";
            this.dplyHeatWt.FontSize = 24F;
            this.dplyHeatWt.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyHeatWt.Name = "dplyHeatWt";
            this.dplyHeatWt.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblHeatWt
            // 
            resources.ApplyResources(this.lblHeatWt, "lblHeatWt");
            this.lblHeatWt.BackColor2 = System.Drawing.Color.White;
            this.lblHeatWt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblHeatWt.Name = "lblHeatWt";
            // 
            // pnlCarbEstim
            // 
            resources.ApplyResources(this.pnlCarbEstim, "pnlCarbEstim");
            this.pnlCarbEstim.Controls.Add(this.customLabel7);
            this.pnlCarbEstim.Controls.Add(this.customLabel6);
            this.pnlCarbEstim.Controls.Add(this.customLabel3);
            this.pnlCarbEstim.Controls.Add(this.ledCarbEstimGoodQlty);
            this.pnlCarbEstim.Controls.Add(this.ledPPMEstimGoodQlty);
            this.pnlCarbEstim.Controls.Add(this.ledTempEstimGoodQlty);
            this.pnlCarbEstim.Controls.Add(this.ledCarbEstimMedQlty);
            this.pnlCarbEstim.Controls.Add(this.ledPPMEstimMedQlty);
            this.pnlCarbEstim.Controls.Add(this.ledTempEstimMedQlty);
            this.pnlCarbEstim.Controls.Add(this.ledCarbEstimBadQlty);
            this.pnlCarbEstim.Controls.Add(this.ledPPMEstimBadQlty);
            this.pnlCarbEstim.Controls.Add(this.ledTempEstimBadQlty);
            this.pnlCarbEstim.Controls.Add(this.lblCarbEstimUnits);
            this.pnlCarbEstim.Controls.Add(this.dplyCarbEstim);
            this.pnlCarbEstim.Controls.Add(this.lblCarbEstim);
            this.pnlCarbEstim.Controls.Add(this.lblPPMEstimUnits);
            this.pnlCarbEstim.Controls.Add(this.dplyPPMEstim);
            this.pnlCarbEstim.Controls.Add(this.lblPPMEstim);
            this.pnlCarbEstim.Controls.Add(this.lblTempEstimUnits);
            this.pnlCarbEstim.Controls.Add(this.dplyTempEstim);
            this.pnlCarbEstim.Controls.Add(this.lblTempEstim);
            this.pnlCarbEstim.Controls.Add(this.lblCarbSampleUnits);
            this.pnlCarbEstim.Controls.Add(this.dplyCarbSample);
            this.pnlCarbEstim.Controls.Add(this.lblCarbSample);
            this.pnlCarbEstim.Controls.Add(this.lblPPMSampleUnits);
            this.pnlCarbEstim.Controls.Add(this.dplyPPMSample);
            this.pnlCarbEstim.Controls.Add(this.lblPPMSample);
            this.pnlCarbEstim.Controls.Add(this.lblTempSampleUnits);
            this.pnlCarbEstim.Controls.Add(this.dplyTempSample);
            this.pnlCarbEstim.Controls.Add(this.lblTempSample);
            this.pnlCarbEstim.Controls.Add(this.customLabel1);
            this.pnlCarbEstim.Controls.Add(this.customLabel2);
            this.pnlCarbEstim.Name = "pnlCarbEstim";
            // 
            // customLabel7
            // 
            resources.ApplyResources(this.customLabel7, "customLabel7");
            this.customLabel7.BackColor2 = System.Drawing.Color.White;
            this.customLabel7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel7.Name = "customLabel7";
            // 
            // customLabel6
            // 
            resources.ApplyResources(this.customLabel6, "customLabel6");
            this.customLabel6.BackColor2 = System.Drawing.Color.White;
            this.customLabel6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel6.Name = "customLabel6";
            // 
            // customLabel3
            // 
            resources.ApplyResources(this.customLabel3, "customLabel3");
            this.customLabel3.BackColor2 = System.Drawing.Color.White;
            this.customLabel3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel3.Name = "customLabel3";
            // 
            // ledCarbEstimGoodQlty
            // 
            resources.ApplyResources(this.ledCarbEstimGoodQlty, "ledCarbEstimGoodQlty");
            this.ledCarbEstimGoodQlty.Name = "ledCarbEstimGoodQlty";
            this.ledCarbEstimGoodQlty.Value = true;
            // 
            // ledPPMEstimGoodQlty
            // 
            resources.ApplyResources(this.ledPPMEstimGoodQlty, "ledPPMEstimGoodQlty");
            this.ledPPMEstimGoodQlty.Name = "ledPPMEstimGoodQlty";
            this.ledPPMEstimGoodQlty.Value = true;
            // 
            // ledTempEstimGoodQlty
            // 
            resources.ApplyResources(this.ledTempEstimGoodQlty, "ledTempEstimGoodQlty");
            this.ledTempEstimGoodQlty.Name = "ledTempEstimGoodQlty";
            this.ledTempEstimGoodQlty.Value = true;
            // 
            // ledCarbEstimMedQlty
            // 
            resources.ApplyResources(this.ledCarbEstimMedQlty, "ledCarbEstimMedQlty");
            this.ledCarbEstimMedQlty.DataSourcePath = "CarbEstim.CarbEstimMedQlty";
            this.ledCarbEstimMedQlty.LedColor = Burners.Widgets.LedColor.Yellow;
            this.ledCarbEstimMedQlty.Name = "ledCarbEstimMedQlty";
            this.ledCarbEstimMedQlty.ValueChanged += new System.EventHandler(this.ledCarbEstimQlty_ValueChanged);
            // 
            // ledPPMEstimMedQlty
            // 
            resources.ApplyResources(this.ledPPMEstimMedQlty, "ledPPMEstimMedQlty");
            this.ledPPMEstimMedQlty.DataSourcePath = "CarbEstim.PPMEstimMedQlty";
            this.ledPPMEstimMedQlty.LedColor = Burners.Widgets.LedColor.Yellow;
            this.ledPPMEstimMedQlty.Name = "ledPPMEstimMedQlty";
            this.ledPPMEstimMedQlty.ValueChanged += new System.EventHandler(this.ledPPMEstimQlty_ValueChanged);
            // 
            // ledTempEstimMedQlty
            // 
            resources.ApplyResources(this.ledTempEstimMedQlty, "ledTempEstimMedQlty");
            this.ledTempEstimMedQlty.DataSourcePath = "CarbEstim.TempEstimMedQlty";
            this.ledTempEstimMedQlty.LedColor = Burners.Widgets.LedColor.Yellow;
            this.ledTempEstimMedQlty.Name = "ledTempEstimMedQlty";
            this.ledTempEstimMedQlty.ValueChanged += new System.EventHandler(this.ledTempEstimQlty_ValueChanged);
            // 
            // ledCarbEstimBadQlty
            // 
            resources.ApplyResources(this.ledCarbEstimBadQlty, "ledCarbEstimBadQlty");
            this.ledCarbEstimBadQlty.DataSourcePath = "CarbEstim.CarbEstimBadQlty";
            this.ledCarbEstimBadQlty.LedColor = Burners.Widgets.LedColor.Red;
            this.ledCarbEstimBadQlty.Name = "ledCarbEstimBadQlty";
            this.ledCarbEstimBadQlty.ValueChanged += new System.EventHandler(this.ledCarbEstimQlty_ValueChanged);
            // 
            // ledPPMEstimBadQlty
            // 
            resources.ApplyResources(this.ledPPMEstimBadQlty, "ledPPMEstimBadQlty");
            this.ledPPMEstimBadQlty.DataSourcePath = "CarbEstim.PPMEstimBadQlty";
            this.ledPPMEstimBadQlty.LedColor = Burners.Widgets.LedColor.Red;
            this.ledPPMEstimBadQlty.Name = "ledPPMEstimBadQlty";
            this.ledPPMEstimBadQlty.ValueChanged += new System.EventHandler(this.ledPPMEstimQlty_ValueChanged);
            // 
            // ledTempEstimBadQlty
            // 
            resources.ApplyResources(this.ledTempEstimBadQlty, "ledTempEstimBadQlty");
            this.ledTempEstimBadQlty.DataSourcePath = "CarbEstim.TempEstimBadQlty";
            this.ledTempEstimBadQlty.LedColor = Burners.Widgets.LedColor.Red;
            this.ledTempEstimBadQlty.Name = "ledTempEstimBadQlty";
            this.ledTempEstimBadQlty.ValueChanged += new System.EventHandler(this.ledTempEstimQlty_ValueChanged);
            // 
            // lblCarbEstimUnits
            // 
            resources.ApplyResources(this.lblCarbEstimUnits, "lblCarbEstimUnits");
            this.lblCarbEstimUnits.BackColor2 = System.Drawing.Color.White;
            this.lblCarbEstimUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCarbEstimUnits.Name = "lblCarbEstimUnits";
            // 
            // dplyCarbEstim
            // 
            resources.ApplyResources(this.dplyCarbEstim, "dplyCarbEstim");
            this.dplyCarbEstim.DataSourcePath = "CarbEstim.CarbEstim";
            this.dplyCarbEstim.FontSize = 24F;
            this.dplyCarbEstim.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyCarbEstim.Format = "0.00";
            this.dplyCarbEstim.Name = "dplyCarbEstim";
            this.dplyCarbEstim.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblCarbEstim
            // 
            resources.ApplyResources(this.lblCarbEstim, "lblCarbEstim");
            this.lblCarbEstim.BackColor2 = System.Drawing.Color.White;
            this.lblCarbEstim.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCarbEstim.Name = "lblCarbEstim";
            // 
            // lblPPMEstimUnits
            // 
            resources.ApplyResources(this.lblPPMEstimUnits, "lblPPMEstimUnits");
            this.lblPPMEstimUnits.BackColor2 = System.Drawing.Color.White;
            this.lblPPMEstimUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPPMEstimUnits.Name = "lblPPMEstimUnits";
            this.lblPPMEstimUnits.Tag = "PPM Estim";
            // 
            // dplyPPMEstim
            // 
            resources.ApplyResources(this.dplyPPMEstim, "dplyPPMEstim");
            this.dplyPPMEstim.DataSourcePath = "CarbEstim.PPMEstim";
            this.dplyPPMEstim.FontSize = 24F;
            this.dplyPPMEstim.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyPPMEstim.Format = "0.#";
            this.dplyPPMEstim.Name = "dplyPPMEstim";
            this.dplyPPMEstim.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblPPMEstim
            // 
            resources.ApplyResources(this.lblPPMEstim, "lblPPMEstim");
            this.lblPPMEstim.BackColor2 = System.Drawing.Color.White;
            this.lblPPMEstim.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPPMEstim.Name = "lblPPMEstim";
            // 
            // lblTempEstimUnits
            // 
            resources.ApplyResources(this.lblTempEstimUnits, "lblTempEstimUnits");
            this.lblTempEstimUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTempEstimUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTempEstimUnits.Name = "lblTempEstimUnits";
            this.lblTempEstimUnits.Tag = "Temp Estim";
            // 
            // dplyTempEstim
            // 
            resources.ApplyResources(this.dplyTempEstim, "dplyTempEstim");
            this.dplyTempEstim.DataSourcePath = "CarbEstim.TempEstim";
            this.dplyTempEstim.FontSize = 24F;
            this.dplyTempEstim.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyTempEstim.Format = "0.#";
            this.dplyTempEstim.Name = "dplyTempEstim";
            this.dplyTempEstim.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblTempEstim
            // 
            resources.ApplyResources(this.lblTempEstim, "lblTempEstim");
            this.lblTempEstim.BackColor2 = System.Drawing.Color.White;
            this.lblTempEstim.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTempEstim.Name = "lblTempEstim";
            // 
            // lblCarbSampleUnits
            // 
            resources.ApplyResources(this.lblCarbSampleUnits, "lblCarbSampleUnits");
            this.lblCarbSampleUnits.BackColor2 = System.Drawing.Color.White;
            this.lblCarbSampleUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCarbSampleUnits.Name = "lblCarbSampleUnits";
            // 
            // dplyCarbSample
            // 
            resources.ApplyResources(this.dplyCarbSample, "dplyCarbSample");
            this.dplyCarbSample.DataSourcePath = "CarbEstim.CarbSample";
            this.dplyCarbSample.FontSize = 24F;
            this.dplyCarbSample.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyCarbSample.Format = "0.00";
            this.dplyCarbSample.Name = "dplyCarbSample";
            this.dplyCarbSample.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblCarbSample
            // 
            resources.ApplyResources(this.lblCarbSample, "lblCarbSample");
            this.lblCarbSample.BackColor2 = System.Drawing.Color.White;
            this.lblCarbSample.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCarbSample.Name = "lblCarbSample";
            // 
            // lblPPMSampleUnits
            // 
            resources.ApplyResources(this.lblPPMSampleUnits, "lblPPMSampleUnits");
            this.lblPPMSampleUnits.BackColor2 = System.Drawing.Color.White;
            this.lblPPMSampleUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPPMSampleUnits.Name = "lblPPMSampleUnits";
            this.lblPPMSampleUnits.Tag = "PPM Sample";
            // 
            // dplyPPMSample
            // 
            resources.ApplyResources(this.dplyPPMSample, "dplyPPMSample");
            this.dplyPPMSample.DataSourcePath = "CarbEstim.PPMSample";
            this.dplyPPMSample.FontSize = 24F;
            this.dplyPPMSample.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyPPMSample.Format = "0.#";
            this.dplyPPMSample.Name = "dplyPPMSample";
            this.dplyPPMSample.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblPPMSample
            // 
            resources.ApplyResources(this.lblPPMSample, "lblPPMSample");
            this.lblPPMSample.BackColor2 = System.Drawing.Color.White;
            this.lblPPMSample.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPPMSample.Name = "lblPPMSample";
            // 
            // lblTempSampleUnits
            // 
            resources.ApplyResources(this.lblTempSampleUnits, "lblTempSampleUnits");
            this.lblTempSampleUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTempSampleUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTempSampleUnits.Name = "lblTempSampleUnits";
            this.lblTempSampleUnits.Tag = "Temp Sample";
            // 
            // dplyTempSample
            // 
            resources.ApplyResources(this.dplyTempSample, "dplyTempSample");
            this.dplyTempSample.DataSourcePath = "CarbEstim.TempSample";
            this.dplyTempSample.FontSize = 24F;
            this.dplyTempSample.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyTempSample.Format = "0.#";
            this.dplyTempSample.Name = "dplyTempSample";
            this.dplyTempSample.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblTempSample
            // 
            resources.ApplyResources(this.lblTempSample, "lblTempSample");
            this.lblTempSample.BackColor2 = System.Drawing.Color.White;
            this.lblTempSample.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTempSample.Name = "lblTempSample";
            // 
            // customLabel1
            // 
            resources.ApplyResources(this.customLabel1, "customLabel1");
            this.customLabel1.BackColor2 = System.Drawing.Color.White;
            this.customLabel1.Name = "customLabel1";
            // 
            // customLabel2
            // 
            resources.ApplyResources(this.customLabel2, "customLabel2");
            this.customLabel2.BackColor2 = System.Drawing.Color.White;
            this.customLabel2.Name = "customLabel2";
            // 
            // pnlFreeO2
            // 
            resources.ApplyResources(this.pnlFreeO2, "pnlFreeO2");
            this.pnlFreeO2.Controls.Add(this.lblFreeO2PerTonUnits);
            this.pnlFreeO2.Controls.Add(this.dplyFreeO2PerTon);
            this.pnlFreeO2.Controls.Add(this.lblFreeO2PerTon);
            this.pnlFreeO2.Controls.Add(this.lblTotalO2ReqPerTonUnits);
            this.pnlFreeO2.Controls.Add(this.dplyTotalO2ReqPerTon);
            this.pnlFreeO2.Controls.Add(this.lblTotalO2ReqPerTon);
            this.pnlFreeO2.Controls.Add(this.lblTotalO2PerTonUnits);
            this.pnlFreeO2.Controls.Add(this.dplyTotalO2PerTon);
            this.pnlFreeO2.Controls.Add(this.lblTotalO2PerTon);
            this.pnlFreeO2.Name = "pnlFreeO2";
            // 
            // lblFreeO2PerTonUnits
            // 
            resources.ApplyResources(this.lblFreeO2PerTonUnits, "lblFreeO2PerTonUnits");
            this.lblFreeO2PerTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblFreeO2PerTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblFreeO2PerTonUnits.Name = "lblFreeO2PerTonUnits";
            this.lblFreeO2PerTonUnits.Tag = "Free O2/Ton";
            // 
            // dplyFreeO2PerTon
            // 
            resources.ApplyResources(this.dplyFreeO2PerTon, "dplyFreeO2PerTon");
            this.dplyFreeO2PerTon.DataSourcePath = "CarbEstim.FreeO2PerTon";
            this.dplyFreeO2PerTon.FontSize = 24F;
            this.dplyFreeO2PerTon.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyFreeO2PerTon.Name = "dplyFreeO2PerTon";
            this.dplyFreeO2PerTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblFreeO2PerTon
            // 
            resources.ApplyResources(this.lblFreeO2PerTon, "lblFreeO2PerTon");
            this.lblFreeO2PerTon.BackColor2 = System.Drawing.Color.White;
            this.lblFreeO2PerTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblFreeO2PerTon.Name = "lblFreeO2PerTon";
            // 
            // lblTotalO2ReqPerTonUnits
            // 
            resources.ApplyResources(this.lblTotalO2ReqPerTonUnits, "lblTotalO2ReqPerTonUnits");
            this.lblTotalO2ReqPerTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTotalO2ReqPerTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTotalO2ReqPerTonUnits.Name = "lblTotalO2ReqPerTonUnits";
            this.lblTotalO2ReqPerTonUnits.Tag = "Total O2Req/Ton";
            // 
            // dplyTotalO2ReqPerTon
            // 
            resources.ApplyResources(this.dplyTotalO2ReqPerTon, "dplyTotalO2ReqPerTon");
            this.dplyTotalO2ReqPerTon.DataSourcePath = "CarbEstim.TotalO2ReqPerTon";
            this.dplyTotalO2ReqPerTon.FontSize = 24F;
            this.dplyTotalO2ReqPerTon.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyTotalO2ReqPerTon.Name = "dplyTotalO2ReqPerTon";
            this.dplyTotalO2ReqPerTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblTotalO2ReqPerTon
            // 
            resources.ApplyResources(this.lblTotalO2ReqPerTon, "lblTotalO2ReqPerTon");
            this.lblTotalO2ReqPerTon.BackColor2 = System.Drawing.Color.White;
            this.lblTotalO2ReqPerTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTotalO2ReqPerTon.Name = "lblTotalO2ReqPerTon";
            // 
            // lblTotalO2PerTonUnits
            // 
            resources.ApplyResources(this.lblTotalO2PerTonUnits, "lblTotalO2PerTonUnits");
            this.lblTotalO2PerTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTotalO2PerTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTotalO2PerTonUnits.Name = "lblTotalO2PerTonUnits";
            this.lblTotalO2PerTonUnits.Tag = "Total O2/Ton";
            // 
            // dplyTotalO2PerTon
            // 
            resources.ApplyResources(this.dplyTotalO2PerTon, "dplyTotalO2PerTon");
            this.dplyTotalO2PerTon.DataSourcePath = "CarbEstim.TotalO2PerTon";
            this.dplyTotalO2PerTon.FontSize = 24F;
            this.dplyTotalO2PerTon.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyTotalO2PerTon.Name = "dplyTotalO2PerTon";
            this.dplyTotalO2PerTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblTotalO2PerTon
            // 
            resources.ApplyResources(this.lblTotalO2PerTon, "lblTotalO2PerTon");
            this.lblTotalO2PerTon.BackColor2 = System.Drawing.Color.White;
            this.lblTotalO2PerTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTotalO2PerTon.Name = "lblTotalO2PerTon";
            // 
            // pnlRecommSlagFluxes
            // 
            resources.ApplyResources(this.pnlRecommSlagFluxes, "pnlRecommSlagFluxes");
            this.pnlRecommSlagFluxes.Controls.Add(this.lblSlagEnergyRecommendedUnits);
            this.pnlRecommSlagFluxes.Controls.Add(this.lblSlagQuantityRecommendedUnits);
            this.pnlRecommSlagFluxes.Controls.Add(this.dplySlagEnergyRecommended);
            this.pnlRecommSlagFluxes.Controls.Add(this.lblSlagEnergyRecommended);
            this.pnlRecommSlagFluxes.Controls.Add(this.dplySlagQuantityRecommended);
            this.pnlRecommSlagFluxes.Controls.Add(this.lblSlagQuantityRecommended);
            this.pnlRecommSlagFluxes.Controls.Add(this.lblLimeRecommendedUnits);
            this.pnlRecommSlagFluxes.Controls.Add(this.lblDoloRecommendedUnits);
            this.pnlRecommSlagFluxes.Controls.Add(this.dplyDoloRecommended);
            this.pnlRecommSlagFluxes.Controls.Add(this.lblDoloRecommended);
            this.pnlRecommSlagFluxes.Controls.Add(this.dplyLimeRecommended);
            this.pnlRecommSlagFluxes.Controls.Add(this.lblLimeRecommended);
            this.pnlRecommSlagFluxes.ForeColor = System.Drawing.Color.GhostWhite;
            this.pnlRecommSlagFluxes.Name = "pnlRecommSlagFluxes";
            this.pnlRecommSlagFluxes.TitleHeight = 24;
            // 
            // lblSlagEnergyRecommendedUnits
            // 
            resources.ApplyResources(this.lblSlagEnergyRecommendedUnits, "lblSlagEnergyRecommendedUnits");
            this.lblSlagEnergyRecommendedUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSlagEnergyRecommendedUnits.Name = "lblSlagEnergyRecommendedUnits";
            this.lblSlagEnergyRecommendedUnits.Tag = "Slag Energy Recomm";
            // 
            // lblSlagQuantityRecommendedUnits
            // 
            resources.ApplyResources(this.lblSlagQuantityRecommendedUnits, "lblSlagQuantityRecommendedUnits");
            this.lblSlagQuantityRecommendedUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSlagQuantityRecommendedUnits.Name = "lblSlagQuantityRecommendedUnits";
            this.lblSlagQuantityRecommendedUnits.Tag = "Slag Quantity Recomm";
            // 
            // dplySlagEnergyRecommended
            // 
            resources.ApplyResources(this.dplySlagEnergyRecommended, "dplySlagEnergyRecommended");
            this.dplySlagEnergyRecommended.DataSourcePath = "SlagAnalysis.SlagEnergyRecomm";
            this.dplySlagEnergyRecommended.FontSize = 24F;
            this.dplySlagEnergyRecommended.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplySlagEnergyRecommended.Format = "0.0";
            this.dplySlagEnergyRecommended.Name = "dplySlagEnergyRecommended";
            this.dplySlagEnergyRecommended.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblSlagEnergyRecommended
            // 
            resources.ApplyResources(this.lblSlagEnergyRecommended, "lblSlagEnergyRecommended");
            this.lblSlagEnergyRecommended.BackColor2 = System.Drawing.Color.White;
            this.lblSlagEnergyRecommended.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSlagEnergyRecommended.Name = "lblSlagEnergyRecommended";
            // 
            // dplySlagQuantityRecommended
            // 
            resources.ApplyResources(this.dplySlagQuantityRecommended, "dplySlagQuantityRecommended");
            this.dplySlagQuantityRecommended.DataSourcePath = "SlagAnalysis.SlagRecomm";
            this.dplySlagQuantityRecommended.FontSize = 24F;
            this.dplySlagQuantityRecommended.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplySlagQuantityRecommended.Format = "0";
            this.dplySlagQuantityRecommended.Name = "dplySlagQuantityRecommended";
            this.dplySlagQuantityRecommended.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblSlagQuantityRecommended
            // 
            resources.ApplyResources(this.lblSlagQuantityRecommended, "lblSlagQuantityRecommended");
            this.lblSlagQuantityRecommended.BackColor2 = System.Drawing.Color.White;
            this.lblSlagQuantityRecommended.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSlagQuantityRecommended.Name = "lblSlagQuantityRecommended";
            // 
            // lblLimeRecommendedUnits
            // 
            resources.ApplyResources(this.lblLimeRecommendedUnits, "lblLimeRecommendedUnits");
            this.lblLimeRecommendedUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblLimeRecommendedUnits.Name = "lblLimeRecommendedUnits";
            this.lblLimeRecommendedUnits.Tag = "Lime Recommended";
            // 
            // lblDoloRecommendedUnits
            // 
            resources.ApplyResources(this.lblDoloRecommendedUnits, "lblDoloRecommendedUnits");
            this.lblDoloRecommendedUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDoloRecommendedUnits.Name = "lblDoloRecommendedUnits";
            this.lblDoloRecommendedUnits.Tag = "Dolo Recommended";
            // 
            // dplyDoloRecommended
            // 
            resources.ApplyResources(this.dplyDoloRecommended, "dplyDoloRecommended");
            this.dplyDoloRecommended.DataSourcePath = "SlagAnalysis.DoloRecomm";
            this.dplyDoloRecommended.FontSize = 24F;
            this.dplyDoloRecommended.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyDoloRecommended.Format = "0";
            this.dplyDoloRecommended.Name = "dplyDoloRecommended";
            this.dplyDoloRecommended.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblDoloRecommended
            // 
            resources.ApplyResources(this.lblDoloRecommended, "lblDoloRecommended");
            this.lblDoloRecommended.BackColor2 = System.Drawing.Color.White;
            this.lblDoloRecommended.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDoloRecommended.Name = "lblDoloRecommended";
            // 
            // dplyLimeRecommended
            // 
            resources.ApplyResources(this.dplyLimeRecommended, "dplyLimeRecommended");
            this.dplyLimeRecommended.DataSourcePath = "SlagAnalysis.LimeRecomm";
            this.dplyLimeRecommended.FontSize = 24F;
            this.dplyLimeRecommended.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyLimeRecommended.Format = "0";
            this.dplyLimeRecommended.Name = "dplyLimeRecommended";
            this.dplyLimeRecommended.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblLimeRecommended
            // 
            resources.ApplyResources(this.lblLimeRecommended, "lblLimeRecommended");
            this.lblLimeRecommended.BackColor2 = System.Drawing.Color.White;
            this.lblLimeRecommended.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblLimeRecommended.Name = "lblLimeRecommended";
            // 
            // pnlTargetsSlagFluxes
            // 
            resources.ApplyResources(this.pnlTargetsSlagFluxes, "pnlTargetsSlagFluxes");
            this.pnlTargetsSlagFluxes.Controls.Add(this.lblMgOSupSatUnits);
            this.pnlTargetsSlagFluxes.Controls.Add(this.dplyMgOSupSat);
            this.pnlTargetsSlagFluxes.Controls.Add(this.lblMgOSupSat);
            this.pnlTargetsSlagFluxes.Controls.Add(this.lblFeOMnOUnits);
            this.pnlTargetsSlagFluxes.Controls.Add(this.dplyFeOMnO);
            this.pnlTargetsSlagFluxes.Controls.Add(this.lblFeOMnO);
            this.pnlTargetsSlagFluxes.Controls.Add(this.dplyB3Target);
            this.pnlTargetsSlagFluxes.Controls.Add(this.lblB3Target);
            this.pnlTargetsSlagFluxes.ForeColor = System.Drawing.Color.GhostWhite;
            this.pnlTargetsSlagFluxes.Name = "pnlTargetsSlagFluxes";
            this.pnlTargetsSlagFluxes.TitleHeight = 24;
            // 
            // lblMgOSupSatUnits
            // 
            resources.ApplyResources(this.lblMgOSupSatUnits, "lblMgOSupSatUnits");
            this.lblMgOSupSatUnits.BackColor2 = System.Drawing.Color.White;
            this.lblMgOSupSatUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMgOSupSatUnits.Name = "lblMgOSupSatUnits";
            // 
            // dplyMgOSupSat
            // 
            resources.ApplyResources(this.dplyMgOSupSat, "dplyMgOSupSat");
            this.dplyMgOSupSat.DataSourcePath = "SlagAnalysis.MgOSupSatTarget";
            this.dplyMgOSupSat.FontSize = 24F;
            this.dplyMgOSupSat.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyMgOSupSat.Name = "dplyMgOSupSat";
            this.dplyMgOSupSat.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblMgOSupSat
            // 
            resources.ApplyResources(this.lblMgOSupSat, "lblMgOSupSat");
            this.lblMgOSupSat.BackColor2 = System.Drawing.Color.White;
            this.lblMgOSupSat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMgOSupSat.Name = "lblMgOSupSat";
            // 
            // lblFeOMnOUnits
            // 
            resources.ApplyResources(this.lblFeOMnOUnits, "lblFeOMnOUnits");
            this.lblFeOMnOUnits.BackColor2 = System.Drawing.Color.White;
            this.lblFeOMnOUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblFeOMnOUnits.Name = "lblFeOMnOUnits";
            // 
            // dplyFeOMnO
            // 
            resources.ApplyResources(this.dplyFeOMnO, "dplyFeOMnO");
            this.dplyFeOMnO.DataSourcePath = "SlagAnalysis.FeOMnOTarget";
            this.dplyFeOMnO.FontSize = 24F;
            this.dplyFeOMnO.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyFeOMnO.Format = "0.0";
            this.dplyFeOMnO.Name = "dplyFeOMnO";
            this.dplyFeOMnO.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblFeOMnO
            // 
            resources.ApplyResources(this.lblFeOMnO, "lblFeOMnO");
            this.lblFeOMnO.BackColor2 = System.Drawing.Color.White;
            this.lblFeOMnO.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblFeOMnO.Name = "lblFeOMnO";
            // 
            // dplyB3Target
            // 
            resources.ApplyResources(this.dplyB3Target, "dplyB3Target");
            this.dplyB3Target.DataSourcePath = "SlagAnalysis.B3Target";
            this.dplyB3Target.FontSize = 24F;
            this.dplyB3Target.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyB3Target.Name = "dplyB3Target";
            this.dplyB3Target.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblB3Target
            // 
            resources.ApplyResources(this.lblB3Target, "lblB3Target");
            this.lblB3Target.BackColor2 = System.Drawing.Color.White;
            this.lblB3Target.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblB3Target.Name = "lblB3Target";
            // 
            // pnlSlagFluxes
            // 
            resources.ApplyResources(this.pnlSlagFluxes, "pnlSlagFluxes");
            this.pnlSlagFluxes.Controls.Add(this.pnlTargetsSlagFluxes);
            this.pnlSlagFluxes.Controls.Add(this.pnlRecommSlagFluxes);
            this.pnlSlagFluxes.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.pnlSlagFluxes.Name = "pnlSlagFluxes";
            this.pnlSlagFluxes.UseVisualStyle = false;
            // 
            // dhHeatNumber1
            // 
            this.dhHeatNumber1.DataSourcePath = "HeatStatus.HeatNumber1";
            this.dhHeatNumber1.ValueChanged += new System.EventHandler(this.dhHeatNumber_ValueChanged);
            // 
            // dhHeatNumber2
            // 
            this.dhHeatNumber2.DataSourcePath = "HeatStatus.HeatNumber2";
            this.dhHeatNumber2.ValueChanged += new System.EventHandler(this.dhHeatNumber_ValueChanged);
            // 
            // dhHeatNumber3
            // 
            this.dhHeatNumber3.DataSourcePath = "HeatStatus.HeatNumber3";
            this.dhHeatNumber3.ValueChanged += new System.EventHandler(this.dhHeatNumber_ValueChanged);
            // 
            // dhHeatNumber4
            // 
            this.dhHeatNumber4.DataSourcePath = "HeatStatus.HeatNumber4";
            this.dhHeatNumber4.ValueChanged += new System.EventHandler(this.dhHeatNumber_ValueChanged);
            // 
            // dhModuleSlagAnalysis
            // 
            this.dhModuleSlagAnalysis.DataSourcePath = "GeneralSettings.ModuleRules.[Name=SlagAnalysis].Enabled";
            this.dhModuleSlagAnalysis.ValueChanged += new System.EventHandler(this.dhModuleSlagAnalysis_ValueChanged);
            // 
            // dhModuleEnergyBalance
            // 
            this.dhModuleEnergyBalance.DataSourcePath = "GeneralSettings.ModuleRules.[Name=EnergyBalance].Enabled";
            this.dhModuleEnergyBalance.ValueChanged += new System.EventHandler(this.dhModuleEnergyBalance_ValueChanged);
            // 
            // dhModuleCarbonEstimation
            // 
            this.dhModuleCarbonEstimation.DataSourcePath = "GeneralSettings.ModuleRules.[Name=CarbonEstimation].Enabled";
            this.dhModuleCarbonEstimation.ValueChanged += new System.EventHandler(this.dhModuleCarbonEstimation_ValueChanged);
            // 
            // Overview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlSlagFluxes);
            this.Controls.Add(this.pnlCarbEstim);
            this.Controls.Add(this.pnlFreeO2);
            this.Controls.Add(this.pnlAdditions);
            this.Controls.Add(this.pnlEnergy);
            this.Controls.Add(this.pnlHeatStatus);
            this.Name = "Overview";
            this.Controls.SetChildIndex(this.pnlHeatStatus, 0);
            this.Controls.SetChildIndex(this.pnlEnergy, 0);
            this.Controls.SetChildIndex(this.pnlAdditions, 0);
            this.Controls.SetChildIndex(this.pnlFreeO2, 0);
            this.Controls.SetChildIndex(this.pnlCarbEstim, 0);
            this.Controls.SetChildIndex(this.pnlSlagFluxes, 0);
            this.pnlHeatStatus.ResumeLayout(false);
            this.pnlHeatStatus.PerformLayout();
            this.pnlEnergy.ResumeLayout(false);
            this.pnlEnergy.PerformLayout();
            this.pnlAdditions.ResumeLayout(false);
            this.pnlAdditions.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlLimeCharge.ResumeLayout(false);
            this.pnlLimeCharge.PerformLayout();
            this.pnlDoloCharge.ResumeLayout(false);
            this.pnlDoloCharge.PerformLayout();
            this.pnlChargeCarb.ResumeLayout(false);
            this.pnlChargeCarb.PerformLayout();
            this.pnlTopFeedLime.ResumeLayout(false);
            this.pnlTopFeedLime.PerformLayout();
            this.pnlTopFeedDolo.ResumeLayout(false);
            this.pnlTopFeedDolo.PerformLayout();
            this.pnlTopFeedCarb.ResumeLayout(false);
            this.pnlTopFeedCarb.PerformLayout();
            this.pnlLimeInj.ResumeLayout(false);
            this.pnlLimeInj.PerformLayout();
            this.pnlDoloInj.ResumeLayout(false);
            this.pnlDoloInj.PerformLayout();
            this.pnlCarbonInj.ResumeLayout(false);
            this.pnlCarbonInj.PerformLayout();
            this.pnlCarbEstim.ResumeLayout(false);
            this.pnlCarbEstim.PerformLayout();
            this.pnlFreeO2.ResumeLayout(false);
            this.pnlFreeO2.PerformLayout();
            this.pnlRecommSlagFluxes.ResumeLayout(false);
            this.pnlRecommSlagFluxes.PerformLayout();
            this.pnlTargetsSlagFluxes.ResumeLayout(false);
            this.pnlTargetsSlagFluxes.PerformLayout();
            this.pnlSlagFluxes.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Burners.Widgets.CustomGroupBox pnlHeatStatus;
        private Burners.Widgets.Data.NumericDisplay dplyCharge;
        private Burners.Widgets.CustomLabel lblCharge;
        private Burners.Widgets.Data.NumericDisplay dplyAvgSF;
        private Burners.Widgets.CustomLabel lblAvgSF;
        private Burners.Widgets.Data.NumericDisplay dplyI2H;
        private Burners.Widgets.CustomLabel lblI2H;
        private Burners.Widgets.CustomLabel lblMWhUnits;
        private Burners.Widgets.Data.NumericDisplay dplyMWh;
        private Burners.Widgets.CustomLabel lblMWh;
        private Burners.Widgets.CustomLabel lblPowerOffUnits;
        private Burners.Widgets.Data.NumericDisplay dplyPowerOff;
        private Burners.Widgets.CustomLabel lblPowerOff;
        private Burners.Widgets.CustomLabel lblPowerOnUnits;
        private Burners.Widgets.Data.NumericDisplay dplyPowerOn;
        private Burners.Widgets.CustomLabel lblPowerOn;
        private Burners.Widgets.CustomGroupBox pnlEnergy;
        private Burners.Widgets.CustomLabel lblSlagUnits;
        private Burners.Widgets.Data.NumericDisplay dplySlag;
        private Burners.Widgets.CustomLabel lblSlag;
        private Burners.Widgets.CustomLabel lblMetalUnits;
        private Burners.Widgets.Data.NumericDisplay dplyMetal;
        private Burners.Widgets.CustomLabel lblMetal;
        private Burners.Widgets.CustomLabel lblEnergyInUnits;
        private Burners.Widgets.Data.NumericDisplay dplyEnergyIn;
        private Burners.Widgets.CustomLabel lblEnergyIn;
        private Burners.Widgets.CustomLabel lblRoofkWhPerTonUnits;
        private Burners.Widgets.Data.NumericDisplay dplyRoofkWhPerTon;
        private Burners.Widgets.CustomLabel lblRoofkWhPerTon;
        private Burners.Widgets.CustomLabel lblWaterLosseskWhPerTonUnits;
        private Burners.Widgets.Data.NumericDisplay dplyWaterLosseskWhPerTon;
        private Burners.Widgets.CustomLabel lblWaterLosseskWhPerTon;
        private Burners.Widgets.CustomLabel lblDuctkWhPerTonUnits;
        private Burners.Widgets.Data.NumericDisplay dplyDuctkWhPerTon;
        private Burners.Widgets.CustomLabel lblDuctkWhPerTon;
        private Burners.Widgets.CustomLabel lblOffGasLosseskWhPerTonUnits;
        private Burners.Widgets.Data.NumericDisplay dplyOffGasLosseskWhPerTon;
        private Burners.Widgets.CustomLabel lblOffGasLosseskWhPerTon;
        private Burners.Widgets.CustomLabel lblChemicalkWhPerTonUnits;
        private Burners.Widgets.Data.NumericDisplay dplyChemicalkWhPerTon;
        private Burners.Widgets.CustomLabel lblChemicalkWhPerTon;
        private Burners.Widgets.CustomLabel lblElectricalkWhPerTonUnits;
        private Burners.Widgets.Data.NumericDisplay dplyElectricalkWhPerTon;
        private Burners.Widgets.CustomLabel lblElectricalkWhPerTon;
        private Burners.Widgets.CustomGroupBox pnlAdditions;
        private Burners.Widgets.CustomLabel lblHeatWtUnits;
        private Burners.Widgets.Data.NumericDisplay dplyHeatWt;
        private Burners.Widgets.CustomLabel lblHeatWt;
        private Burners.Widgets.CustomLabel lblChargeCarbUnits;
        private Burners.Widgets.Data.NumericDisplay dplyChargeCarb;
        private Burners.Widgets.CustomLabel lblChargeCarb;
        private Burners.Widgets.CustomLabel lblTopFeedCarbUnits;
        private Burners.Widgets.Data.NumericDisplay dplyTopFeedCarb;
        private Burners.Widgets.CustomLabel lblTopFeedCarb;
        private Burners.Widgets.CustomLabel lblLimeInjUnits;
        private Burners.Widgets.Data.NumericDisplay dplyLimeInj;
        private Burners.Widgets.CustomLabel lblLimeInj;
        private Burners.Widgets.CustomLabel lblTopFeedLimeUnits;
        private Burners.Widgets.Data.NumericDisplay dplyTopFeedLime;
        private Burners.Widgets.CustomLabel lblTopFeedLime;
        private Burners.Widgets.CustomLabel lblTopFeedDoloUnits;
        private Burners.Widgets.Data.NumericDisplay dplyTopFeedDolo;
        private Burners.Widgets.CustomLabel lblTopFeedDolo;
        private Burners.Widgets.CustomLabel lblDoloChargeUnits;
        private Burners.Widgets.CustomLabel lblLimeChargeUnits;
        private Burners.Widgets.Data.NumericDisplay dplyLimeCharge;
        private Burners.Widgets.CustomLabel lblLimeCharge;
        private Burners.Widgets.CustomGroupBox pnlCarbEstim;
        private Burners.Widgets.Data.DataLed ledCarbEstimBadQlty;
        private Burners.Widgets.Data.DataLed ledPPMEstimBadQlty;
        private Burners.Widgets.Data.DataLed ledCarbEstimMedQlty;
        private Burners.Widgets.Data.DataLed ledPPMEstimMedQlty;
        private Burners.Widgets.Data.DataLed ledTempEstimMedQlty;
        private Burners.Widgets.Data.DataLed ledTempEstimBadQlty;
        private Burners.Widgets.CustomLabel lblCarbEstimUnits;
        private Burners.Widgets.Data.NumericDisplay dplyCarbEstim;
        private Burners.Widgets.CustomLabel lblCarbEstim;
        private Burners.Widgets.CustomLabel lblPPMEstimUnits;
        private Burners.Widgets.Data.NumericDisplay dplyPPMEstim;
        private Burners.Widgets.CustomLabel lblPPMEstim;
        private Burners.Widgets.CustomLabel lblTempEstimUnits;
        private Burners.Widgets.Data.NumericDisplay dplyTempEstim;
        private Burners.Widgets.CustomLabel lblTempEstim;
        private Burners.Widgets.CustomLabel lblCarbSampleUnits;
        private Burners.Widgets.Data.NumericDisplay dplyCarbSample;
        private Burners.Widgets.CustomLabel lblCarbSample;
        private Burners.Widgets.CustomLabel lblPPMSampleUnits;
        private Burners.Widgets.Data.NumericDisplay dplyPPMSample;
        private Burners.Widgets.CustomLabel lblPPMSample;
        private Burners.Widgets.CustomLabel lblTempSampleUnits;
        private Burners.Widgets.Data.NumericDisplay dplyTempSample;
        private Burners.Widgets.CustomLabel lblTempSample;
        private Burners.Widgets.CustomGroupBox pnlFreeO2;
        private Burners.Widgets.CustomLabel lblFreeO2PerTonUnits;
        private Burners.Widgets.Data.NumericDisplay dplyFreeO2PerTon;
        private Burners.Widgets.CustomLabel lblFreeO2PerTon;
        private Burners.Widgets.CustomLabel lblTotalO2ReqPerTonUnits;
        private Burners.Widgets.Data.NumericDisplay dplyTotalO2ReqPerTon;
        private Burners.Widgets.CustomLabel lblTotalO2ReqPerTon;
        private Burners.Widgets.CustomLabel lblTotalO2PerTonUnits;
        private Burners.Widgets.Data.NumericDisplay dplyTotalO2PerTon;
        private Burners.Widgets.CustomLabel lblTotalO2PerTon;
        private Burners.Widgets.CustomGroupBox pnlRecommSlagFluxes;
        private Burners.Widgets.CustomLabel lblSlagEnergyRecommendedUnits;
        private Burners.Widgets.CustomLabel lblSlagQuantityRecommendedUnits;
        private Burners.Widgets.Data.NumericDisplay dplySlagEnergyRecommended;
        private Burners.Widgets.CustomLabel lblSlagEnergyRecommended;
        private Burners.Widgets.Data.NumericDisplay dplySlagQuantityRecommended;
        private Burners.Widgets.CustomLabel lblSlagQuantityRecommended;
        private Burners.Widgets.CustomLabel lblLimeRecommendedUnits;
        private Burners.Widgets.CustomLabel lblDoloRecommendedUnits;
        private Burners.Widgets.Data.NumericDisplay dplyDoloRecommended;
        private Burners.Widgets.CustomLabel lblDoloRecommended;
        private Burners.Widgets.Data.NumericDisplay dplyLimeRecommended;
        private Burners.Widgets.CustomLabel lblLimeRecommended;
        private Burners.Widgets.CustomGroupBox pnlTargetsSlagFluxes;
        private Burners.Widgets.CustomLabel lblMgOSupSatUnits;
        private Burners.Widgets.Data.NumericDisplay dplyMgOSupSat;
        private Burners.Widgets.CustomLabel lblMgOSupSat;
        private Burners.Widgets.CustomLabel lblFeOMnOUnits;
        private Burners.Widgets.Data.NumericDisplay dplyFeOMnO;
        private Burners.Widgets.CustomLabel lblFeOMnO;
        private Burners.Widgets.Data.NumericDisplay dplyB3Target;
        private Burners.Widgets.CustomLabel lblB3Target;
        private Burners.Widgets.Data.NumericDisplay dplyHeatNumber;
        private Burners.Widgets.CustomLabel lblHeat;
        private Burners.Widgets.CustomGroupBox pnlSlagFluxes;
        private Burners.Widgets.CustomLabel customLabel1;
        private Burners.Widgets.CustomLabel customLabel2;
        private Burners.Widgets.Data.DataLed ledCarbEstimGoodQlty;
        private Burners.Widgets.Data.DataLed ledPPMEstimGoodQlty;
        private Burners.Widgets.Data.DataLed ledTempEstimGoodQlty;
        private Burners.Widgets.Data.NumericDisplay dplykWhTon;
        private Burners.Widgets.CustomLabel lblKWhTon;
        private Burners.Widgets.CustomLabel lblWhTonUnits;
        private Burners.Widgets.CustomLabel lblEnergyOutUnits;
        private Burners.Widgets.Data.NumericDisplay dplyEnergyOut;
        private Burners.Widgets.CustomLabel lblEnergyOut;
        private Burners.Widgets.Data.DataHolder dhHeatNumber1;
        private Burners.Widgets.Data.DataHolder dhHeatNumber2;
        private Burners.Widgets.Data.DataHolder dhHeatNumber3;
        private Burners.Widgets.Data.DataHolder dhHeatNumber4;
        private Burners.Widgets.CustomLabel customLabel3;
        private Burners.Widgets.CustomLabel customLabel6;
        private Burners.Widgets.CustomLabel customLabel7;
        private Burners.Widgets.CustomLabel lblUnaccoutableInUnits;
        private Burners.Widgets.Data.NumericDisplay dplyUnaccoutableIn;
        private Burners.Widgets.CustomLabel lblUnaccoutableIn;
        private Burners.Widgets.CustomLabel lblSideWallsOutUnits;
        private Burners.Widgets.Data.NumericDisplay dplySideWalls;
        private Burners.Widgets.CustomLabel lblSideWallsOut;
        private Burners.Widgets.CustomLabel lblUnaccoutableOutUnits;
        private Burners.Widgets.Data.NumericDisplay dplyUnaccoutableOut;
        private Burners.Widgets.CustomLabel lblUnaccoutableOut;
        private Burners.Widgets.CustomLabel lblEfficiencyUnits;
        private Burners.Widgets.Data.NumericDisplay dplyEfficiency;
        private Burners.Widgets.CustomLabel lblEfficiency;
        private Burners.Widgets.CustomLabel lblDRIWtPctUnits;
        private Burners.Widgets.Data.NumericDisplay dplyDRIWtPct;
        private Burners.Widgets.CustomLabel lblDRIWtPct;
        private Burners.Widgets.CustomLabel lblHeatWtPctUnits;
        private Burners.Widgets.Data.NumericDisplay dplyHeatWtPct;
        private Burners.Widgets.CustomLabel lblHeatWtPct;
        private Burners.Widgets.Data.NumericDisplay dplyDRIWt;
        private Burners.Widgets.CustomLabel lblDRIWt;
        private Burners.Widgets.CustomLabel lblDRIWtUnits;
        private Burners.Widgets.Data.NumericDisplay dplyDoloCharge;
        private Burners.Widgets.CustomLabel lblDoloCharge;
        private Burners.Widgets.Data.DataHolder dhModuleSlagAnalysis;
        private Burners.Widgets.Data.DataHolder dhModuleEnergyBalance;
        private Burners.Widgets.Data.DataHolder dhModuleCarbonEstimation;
        private Burners.Widgets.CustomLabel lblCarbonInjUnits;
        private Burners.Widgets.Data.NumericDisplay dplyCarbonInj;
        private Burners.Widgets.CustomLabel lblCarbonInj;
        private Burners.Widgets.CustomLabel lblDoloInjUnits;
        private Burners.Widgets.Data.NumericDisplay dplyDoloInj;
        private Burners.Widgets.CustomLabel lblDoloInj;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pnlLimeCharge;
        private System.Windows.Forms.Panel pnlDoloCharge;
        private System.Windows.Forms.Panel pnlChargeCarb;
        private System.Windows.Forms.Panel pnlTopFeedDolo;
        private System.Windows.Forms.Panel pnlTopFeedLime;
        private System.Windows.Forms.Panel pnlTopFeedCarb;
        private System.Windows.Forms.Panel pnlLimeInj;
        private System.Windows.Forms.Panel pnlDoloInj;
        private System.Windows.Forms.Panel pnlCarbonInj;
        private Burners.Widgets.Data.StringDisplay dplyHeatNumber2;
    }
}
