namespace Burners.UI.Compounds.Configuration
{
    partial class OperationCost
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperationCost));
            this.pnlRoot = new System.Windows.Forms.Panel();
            this.ckbShowCostPerTon = new Burners.Widgets.Data.CheckBoxDisplay();
            this.btnRecalculateCosts = new Burners.Widgets.CustomButton();
            this.pnlRawConsumption = new System.Windows.Forms.Panel();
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
            this.dplyHeatWt = new Burners.Widgets.Data.NumericDisplay();
            this.dplyDoloChargeTon = new Burners.Widgets.Data.NumericDisplay();
            this.dplyDoloInjTon = new Burners.Widgets.Data.NumericDisplay();
            this.dplyTopFeedDoloTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblDoloChargeTonUnits = new Burners.Widgets.CustomLabel();
            this.lblDoloInjTonUnits = new Burners.Widgets.CustomLabel();
            this.lblTopFeedDoloTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyDoloChargeCost = new Burners.Widgets.Data.NumericDisplay();
            this.dplyDoloInjCost = new Burners.Widgets.Data.NumericDisplay();
            this.dplyTopFeedDoloCost = new Burners.Widgets.Data.NumericDisplay();
            this.dplyLimeChargeTon = new Burners.Widgets.Data.NumericDisplay();
            this.dplyLimeInjTon = new Burners.Widgets.Data.NumericDisplay();
            this.dplyTopFeedLimeTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblLimeChargeTonUnits = new Burners.Widgets.CustomLabel();
            this.lblLimeInjTonUnits = new Burners.Widgets.CustomLabel();
            this.lblTopFeedLimeTonUnits = new Burners.Widgets.CustomLabel();
            this.dplyLimeChargeCost = new Burners.Widgets.Data.NumericDisplay();
            this.dplyLimeInjCost = new Burners.Widgets.Data.NumericDisplay();
            this.dplyTopFeedLimeCost = new Burners.Widgets.Data.NumericDisplay();
            this.dplyChargeCarbTon = new Burners.Widgets.Data.NumericDisplay();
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
            this.dplyO2Cons = new Burners.Widgets.Data.NumericDisplay();
            this.lblO2ConsResumeUnits = new Burners.Widgets.CustomLabel();
            this.dplyGasCons = new Burners.Widgets.Data.NumericDisplay();
            this.lblGasConsResumeUnits = new Burners.Widgets.CustomLabel();
            this.dplyMWhCons = new Burners.Widgets.Data.NumericDisplay();
            this.lblMWhConsResumeUnits = new Burners.Widgets.CustomLabel();
            this.customLabel3 = new Burners.Widgets.CustomLabel();
            this.customLabel2 = new Burners.Widgets.CustomLabel();
            this.btnTopFeedLime = new Burners.Widgets.Data.NumericInput();
            this.customLabel1 = new Burners.Widgets.CustomLabel();
            this.btnO2 = new Burners.Widgets.Data.NumericInput();
            this.btnLimeInj = new Burners.Widgets.Data.NumericInput();
            this.btnGas = new Burners.Widgets.Data.NumericInput();
            this.btnLimeCharge = new Burners.Widgets.Data.NumericInput();
            this.btnChargeCarb = new Burners.Widgets.Data.NumericInput();
            this.btnTopFeedDolo = new Burners.Widgets.Data.NumericInput();
            this.btnCarbInj = new Burners.Widgets.Data.NumericInput();
            this.btnDoloInj = new Burners.Widgets.Data.NumericInput();
            this.btnTopFeedCarb = new Burners.Widgets.Data.NumericInput();
            this.btnDoloCharge = new Burners.Widgets.Data.NumericInput();
            this.btnMWh = new Burners.Widgets.Data.NumericInput();
            this.lblMWh = new Burners.Widgets.CustomLabel();
            this.lblO2 = new Burners.Widgets.CustomLabel();
            this.lblGas = new Burners.Widgets.CustomLabel();
            this.lblTopFeedLime = new Burners.Widgets.CustomLabel();
            this.lblLimeInj = new Burners.Widgets.CustomLabel();
            this.lblChargeCarb = new Burners.Widgets.CustomLabel();
            this.lblLimeCharge = new Burners.Widgets.CustomLabel();
            this.lblCarbInj = new Burners.Widgets.CustomLabel();
            this.lblTopFeedDolo = new Burners.Widgets.CustomLabel();
            this.lblTopFeedCarb = new Burners.Widgets.CustomLabel();
            this.lblDoloInj = new Burners.Widgets.CustomLabel();
            this.lblDoloCharge = new Burners.Widgets.CustomLabel();
            this.lblShowCostPerTon = new Burners.Widgets.CustomLabel();
            this.tmrStatus = new System.Windows.Forms.Timer(this.components);
            this.toolBarOperationCosts = new ModelToolBar();
            this.pnlRoot.SuspendLayout();
            this.pnlRawConsumption.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            resources.ApplyResources(this.pnlRoot, "pnlRoot");
            this.pnlRoot.BackColor = System.Drawing.Color.White;
            this.pnlRoot.Controls.Add(this.ckbShowCostPerTon);
            this.pnlRoot.Controls.Add(this.btnRecalculateCosts);
            this.pnlRoot.Controls.Add(this.pnlRawConsumption);
            this.pnlRoot.Controls.Add(this.dplyHeatWt);
            this.pnlRoot.Controls.Add(this.dplyDoloChargeTon);
            this.pnlRoot.Controls.Add(this.dplyDoloInjTon);
            this.pnlRoot.Controls.Add(this.dplyTopFeedDoloTon);
            this.pnlRoot.Controls.Add(this.lblDoloChargeTonUnits);
            this.pnlRoot.Controls.Add(this.lblDoloInjTonUnits);
            this.pnlRoot.Controls.Add(this.lblTopFeedDoloTonUnits);
            this.pnlRoot.Controls.Add(this.dplyDoloChargeCost);
            this.pnlRoot.Controls.Add(this.dplyDoloInjCost);
            this.pnlRoot.Controls.Add(this.dplyTopFeedDoloCost);
            this.pnlRoot.Controls.Add(this.dplyLimeChargeTon);
            this.pnlRoot.Controls.Add(this.dplyLimeInjTon);
            this.pnlRoot.Controls.Add(this.dplyTopFeedLimeTon);
            this.pnlRoot.Controls.Add(this.lblLimeChargeTonUnits);
            this.pnlRoot.Controls.Add(this.lblLimeInjTonUnits);
            this.pnlRoot.Controls.Add(this.lblTopFeedLimeTonUnits);
            this.pnlRoot.Controls.Add(this.dplyLimeChargeCost);
            this.pnlRoot.Controls.Add(this.dplyLimeInjCost);
            this.pnlRoot.Controls.Add(this.dplyTopFeedLimeCost);
            this.pnlRoot.Controls.Add(this.dplyChargeCarbTon);
            this.pnlRoot.Controls.Add(this.dplyCarbonInjTon);
            this.pnlRoot.Controls.Add(this.dplyTopFeedCarbTon);
            this.pnlRoot.Controls.Add(this.lblChargeCarbTonUnits);
            this.pnlRoot.Controls.Add(this.lblCarbonInjTonUnits);
            this.pnlRoot.Controls.Add(this.lblTopFeedCarbTonUnits);
            this.pnlRoot.Controls.Add(this.dplyChargeCarbCost);
            this.pnlRoot.Controls.Add(this.dplyCarbonInjCost);
            this.pnlRoot.Controls.Add(this.dplyTopFeedCarbCost);
            this.pnlRoot.Controls.Add(this.dplyMWhCost);
            this.pnlRoot.Controls.Add(this.dplyGasCost);
            this.pnlRoot.Controls.Add(this.dplyO2Cost);
            this.pnlRoot.Controls.Add(this.dplyO2Cons);
            this.pnlRoot.Controls.Add(this.lblO2ConsResumeUnits);
            this.pnlRoot.Controls.Add(this.dplyGasCons);
            this.pnlRoot.Controls.Add(this.lblGasConsResumeUnits);
            this.pnlRoot.Controls.Add(this.dplyMWhCons);
            this.pnlRoot.Controls.Add(this.lblMWhConsResumeUnits);
            this.pnlRoot.Controls.Add(this.customLabel3);
            this.pnlRoot.Controls.Add(this.customLabel2);
            this.pnlRoot.Controls.Add(this.btnTopFeedLime);
            this.pnlRoot.Controls.Add(this.customLabel1);
            this.pnlRoot.Controls.Add(this.btnO2);
            this.pnlRoot.Controls.Add(this.btnLimeInj);
            this.pnlRoot.Controls.Add(this.btnGas);
            this.pnlRoot.Controls.Add(this.btnLimeCharge);
            this.pnlRoot.Controls.Add(this.btnChargeCarb);
            this.pnlRoot.Controls.Add(this.btnTopFeedDolo);
            this.pnlRoot.Controls.Add(this.btnCarbInj);
            this.pnlRoot.Controls.Add(this.btnDoloInj);
            this.pnlRoot.Controls.Add(this.btnTopFeedCarb);
            this.pnlRoot.Controls.Add(this.btnDoloCharge);
            this.pnlRoot.Controls.Add(this.btnMWh);
            this.pnlRoot.Controls.Add(this.lblMWh);
            this.pnlRoot.Controls.Add(this.lblO2);
            this.pnlRoot.Controls.Add(this.lblGas);
            this.pnlRoot.Controls.Add(this.lblTopFeedLime);
            this.pnlRoot.Controls.Add(this.lblLimeInj);
            this.pnlRoot.Controls.Add(this.lblChargeCarb);
            this.pnlRoot.Controls.Add(this.lblLimeCharge);
            this.pnlRoot.Controls.Add(this.lblCarbInj);
            this.pnlRoot.Controls.Add(this.lblTopFeedDolo);
            this.pnlRoot.Controls.Add(this.lblTopFeedCarb);
            this.pnlRoot.Controls.Add(this.lblDoloInj);
            this.pnlRoot.Controls.Add(this.lblDoloCharge);
            this.pnlRoot.Controls.Add(this.lblShowCostPerTon);
            this.pnlRoot.Name = "pnlRoot";
            this.pnlRoot.Click += new System.EventHandler(this.pnlRoot_Click);
            // 
            // ckbShowCostPerTon
            // 
            resources.ApplyResources(this.ckbShowCostPerTon, "ckbShowCostPerTon");
            this.ckbShowCostPerTon.DataSourcePath = "Edit.OperationCostsModel.CostPerTon";
            this.ckbShowCostPerTon.Name = "ckbShowCostPerTon";
            this.ckbShowCostPerTon.ValueChangedUI += new System.EventHandler(this.btn_ValueChangedUI);
            // 
            // btnRecalculateCosts
            // 
            resources.ApplyResources(this.btnRecalculateCosts, "btnRecalculateCosts");
            this.btnRecalculateCosts.Name = "btnRecalculateCosts";
            this.btnRecalculateCosts.VisualStyle = Burners.Widgets.ButtonStyle.Accent;
            this.btnRecalculateCosts.Click += new System.EventHandler(this.btnRecalculateCosts_Click);
            // 
            // pnlRawConsumption
            // 
            resources.ApplyResources(this.pnlRawConsumption, "pnlRawConsumption");
            this.pnlRawConsumption.Controls.Add(this.dplyTopFeedLime);
            this.pnlRawConsumption.Controls.Add(this.dplyLimeInj);
            this.pnlRawConsumption.Controls.Add(this.dplyLimeCharge);
            this.pnlRawConsumption.Controls.Add(this.dplyTopFeedDolo);
            this.pnlRawConsumption.Controls.Add(this.dplyDoloInj);
            this.pnlRawConsumption.Controls.Add(this.dplyDoloCharge);
            this.pnlRawConsumption.Controls.Add(this.dplyTopFeedCarb);
            this.pnlRawConsumption.Controls.Add(this.dplyCarbonInj);
            this.pnlRawConsumption.Controls.Add(this.dplyChargeCarb);
            this.pnlRawConsumption.Controls.Add(this.dplyConsTotGas);
            this.pnlRawConsumption.Controls.Add(this.dplyConsTotO2);
            this.pnlRawConsumption.Controls.Add(this.dplyMWhRaw);
            this.pnlRawConsumption.Name = "pnlRawConsumption";
            // 
            // dplyTopFeedLime
            // 
            resources.ApplyResources(this.dplyTopFeedLime, "dplyTopFeedLime");
            this.dplyTopFeedLime.DataSourcePath = "Additions.TopFeedLime";
            this.dplyTopFeedLime.FontSize = 6.75F;
            this.dplyTopFeedLime.Name = "dplyTopFeedLime";
            this.dplyTopFeedLime.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyTopFeedLime.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyLimeInj
            // 
            resources.ApplyResources(this.dplyLimeInj, "dplyLimeInj");
            this.dplyLimeInj.DataSourcePath = "Additions.LimeInj";
            this.dplyLimeInj.FontSize = 6.75F;
            this.dplyLimeInj.Name = "dplyLimeInj";
            this.dplyLimeInj.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyLimeInj.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyLimeCharge
            // 
            resources.ApplyResources(this.dplyLimeCharge, "dplyLimeCharge");
            this.dplyLimeCharge.DataSourcePath = "Additions.LimeCharge";
            this.dplyLimeCharge.FontSize = 6.75F;
            this.dplyLimeCharge.Name = "dplyLimeCharge";
            this.dplyLimeCharge.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyLimeCharge.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyTopFeedDolo
            // 
            resources.ApplyResources(this.dplyTopFeedDolo, "dplyTopFeedDolo");
            this.dplyTopFeedDolo.DataSourcePath = "Additions.TopFeedDolo";
            this.dplyTopFeedDolo.FontSize = 6.75F;
            this.dplyTopFeedDolo.Name = "dplyTopFeedDolo";
            this.dplyTopFeedDolo.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyTopFeedDolo.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyDoloInj
            // 
            resources.ApplyResources(this.dplyDoloInj, "dplyDoloInj");
            this.dplyDoloInj.DataSourcePath = "Additions.DoloInj";
            this.dplyDoloInj.FontSize = 6.75F;
            this.dplyDoloInj.Name = "dplyDoloInj";
            this.dplyDoloInj.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyDoloInj.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyDoloCharge
            // 
            resources.ApplyResources(this.dplyDoloCharge, "dplyDoloCharge");
            this.dplyDoloCharge.DataSourcePath = "Additions.DoloCharge";
            this.dplyDoloCharge.FontSize = 6.75F;
            this.dplyDoloCharge.Name = "dplyDoloCharge";
            this.dplyDoloCharge.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyDoloCharge.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyTopFeedCarb
            // 
            resources.ApplyResources(this.dplyTopFeedCarb, "dplyTopFeedCarb");
            this.dplyTopFeedCarb.DataSourcePath = "Additions.TopFeedCarb";
            this.dplyTopFeedCarb.FontSize = 6.75F;
            this.dplyTopFeedCarb.Name = "dplyTopFeedCarb";
            this.dplyTopFeedCarb.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyTopFeedCarb.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyCarbonInj
            // 
            resources.ApplyResources(this.dplyCarbonInj, "dplyCarbonInj");
            this.dplyCarbonInj.DataSourcePath = "Additions.CarbInj";
            this.dplyCarbonInj.FontSize = 6.75F;
            this.dplyCarbonInj.Name = "dplyCarbonInj";
            this.dplyCarbonInj.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyCarbonInj.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyChargeCarb
            // 
            resources.ApplyResources(this.dplyChargeCarb, "dplyChargeCarb");
            this.dplyChargeCarb.DataSourcePath = "Additions.ChargeCarb";
            this.dplyChargeCarb.FontSize = 6.75F;
            this.dplyChargeCarb.Name = "dplyChargeCarb";
            this.dplyChargeCarb.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyChargeCarb.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyConsTotGas
            // 
            resources.ApplyResources(this.dplyConsTotGas, "dplyConsTotGas");
            this.dplyConsTotGas.DataSourcePath = "Burners.ConsTotGas";
            this.dplyConsTotGas.FontSize = 6.75F;
            this.dplyConsTotGas.Name = "dplyConsTotGas";
            this.dplyConsTotGas.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyConsTotGas.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyConsTotO2
            // 
            resources.ApplyResources(this.dplyConsTotO2, "dplyConsTotO2");
            this.dplyConsTotO2.DataSourcePath = "Burners.ConsTotO2";
            this.dplyConsTotO2.FontSize = 6.75F;
            this.dplyConsTotO2.Name = "dplyConsTotO2";
            this.dplyConsTotO2.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyConsTotO2.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyMWhRaw
            // 
            resources.ApplyResources(this.dplyMWhRaw, "dplyMWhRaw");
            this.dplyMWhRaw.DataSourcePath = "HeatStatus.MWh";
            this.dplyMWhRaw.FontSize = 6.75F;
            this.dplyMWhRaw.Name = "dplyMWhRaw";
            this.dplyMWhRaw.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyMWhRaw.ValueChanged += new System.EventHandler(this.dplyConsumption_ValueChanged);
            // 
            // dplyHeatWt
            // 
            resources.ApplyResources(this.dplyHeatWt, "dplyHeatWt");
            this.dplyHeatWt.DataSourcePath = "HeatStatus.HeatWt";
            this.dplyHeatWt.Name = "dplyHeatWt";
            this.dplyHeatWt.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyHeatWt.Tag = "";
            // 
            // dplyDoloChargeTon
            // 
            resources.ApplyResources(this.dplyDoloChargeTon, "dplyDoloChargeTon");
            this.dplyDoloChargeTon.Name = "dplyDoloChargeTon";
            this.dplyDoloChargeTon.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyDoloChargeTon.ValueChanged += new System.EventHandler(this.DoloCharge_ValueChanged);
            // 
            // dplyDoloInjTon
            // 
            resources.ApplyResources(this.dplyDoloInjTon, "dplyDoloInjTon");
            this.dplyDoloInjTon.Name = "dplyDoloInjTon";
            this.dplyDoloInjTon.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyDoloInjTon.ValueChanged += new System.EventHandler(this.DoloInj_ValueChanged);
            // 
            // dplyTopFeedDoloTon
            // 
            resources.ApplyResources(this.dplyTopFeedDoloTon, "dplyTopFeedDoloTon");
            this.dplyTopFeedDoloTon.Name = "dplyTopFeedDoloTon";
            this.dplyTopFeedDoloTon.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyTopFeedDoloTon.ValueChanged += new System.EventHandler(this.TopFeedDolo_ValueChanged);
            // 
            // lblDoloChargeTonUnits
            // 
            resources.ApplyResources(this.lblDoloChargeTonUnits, "lblDoloChargeTonUnits");
            this.lblDoloChargeTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblDoloChargeTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDoloChargeTonUnits.Name = "lblDoloChargeTonUnits";
            this.lblDoloChargeTonUnits.Tag = "Dolo Charge";
            // 
            // lblDoloInjTonUnits
            // 
            resources.ApplyResources(this.lblDoloInjTonUnits, "lblDoloInjTonUnits");
            this.lblDoloInjTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblDoloInjTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDoloInjTonUnits.Name = "lblDoloInjTonUnits";
            this.lblDoloInjTonUnits.Tag = "Dolo Injected";
            // 
            // lblTopFeedDoloTonUnits
            // 
            resources.ApplyResources(this.lblTopFeedDoloTonUnits, "lblTopFeedDoloTonUnits");
            this.lblTopFeedDoloTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTopFeedDoloTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTopFeedDoloTonUnits.Name = "lblTopFeedDoloTonUnits";
            this.lblTopFeedDoloTonUnits.Tag = "Top Feed Dolo";
            // 
            // dplyDoloChargeCost
            // 
            resources.ApplyResources(this.dplyDoloChargeCost, "dplyDoloChargeCost");
            this.dplyDoloChargeCost.DataSourcePath = "OperationCosts.DoloCharge";
            this.dplyDoloChargeCost.Format = "0.00";
            this.dplyDoloChargeCost.Name = "dplyDoloChargeCost";
            this.dplyDoloChargeCost.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // dplyDoloInjCost
            // 
            resources.ApplyResources(this.dplyDoloInjCost, "dplyDoloInjCost");
            this.dplyDoloInjCost.DataSourcePath = "OperationCosts.DoloInj";
            this.dplyDoloInjCost.Format = "0.00";
            this.dplyDoloInjCost.Name = "dplyDoloInjCost";
            this.dplyDoloInjCost.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // dplyTopFeedDoloCost
            // 
            resources.ApplyResources(this.dplyTopFeedDoloCost, "dplyTopFeedDoloCost");
            this.dplyTopFeedDoloCost.DataSourcePath = "OperationCosts.TopFeedDolo";
            this.dplyTopFeedDoloCost.Format = "0.00";
            this.dplyTopFeedDoloCost.Name = "dplyTopFeedDoloCost";
            this.dplyTopFeedDoloCost.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // dplyLimeChargeTon
            // 
            resources.ApplyResources(this.dplyLimeChargeTon, "dplyLimeChargeTon");
            this.dplyLimeChargeTon.Name = "dplyLimeChargeTon";
            this.dplyLimeChargeTon.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyLimeChargeTon.ValueChanged += new System.EventHandler(this.LimeCharge_ValueCahnged);
            // 
            // dplyLimeInjTon
            // 
            resources.ApplyResources(this.dplyLimeInjTon, "dplyLimeInjTon");
            this.dplyLimeInjTon.Name = "dplyLimeInjTon";
            this.dplyLimeInjTon.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyLimeInjTon.ValueChanged += new System.EventHandler(this.LimeInj_ValueChanged);
            // 
            // dplyTopFeedLimeTon
            // 
            resources.ApplyResources(this.dplyTopFeedLimeTon, "dplyTopFeedLimeTon");
            this.dplyTopFeedLimeTon.Name = "dplyTopFeedLimeTon";
            this.dplyTopFeedLimeTon.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyTopFeedLimeTon.ValueChanged += new System.EventHandler(this.TopFeedLime_ValueChanged);
            // 
            // lblLimeChargeTonUnits
            // 
            resources.ApplyResources(this.lblLimeChargeTonUnits, "lblLimeChargeTonUnits");
            this.lblLimeChargeTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblLimeChargeTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblLimeChargeTonUnits.Name = "lblLimeChargeTonUnits";
            this.lblLimeChargeTonUnits.Tag = "Lime Charge";
            // 
            // lblLimeInjTonUnits
            // 
            resources.ApplyResources(this.lblLimeInjTonUnits, "lblLimeInjTonUnits");
            this.lblLimeInjTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblLimeInjTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblLimeInjTonUnits.Name = "lblLimeInjTonUnits";
            this.lblLimeInjTonUnits.Tag = "Lime Injected";
            // 
            // lblTopFeedLimeTonUnits
            // 
            resources.ApplyResources(this.lblTopFeedLimeTonUnits, "lblTopFeedLimeTonUnits");
            this.lblTopFeedLimeTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTopFeedLimeTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTopFeedLimeTonUnits.Name = "lblTopFeedLimeTonUnits";
            this.lblTopFeedLimeTonUnits.Tag = "Top Feed Lime";
            // 
            // dplyLimeChargeCost
            // 
            resources.ApplyResources(this.dplyLimeChargeCost, "dplyLimeChargeCost");
            this.dplyLimeChargeCost.DataSourcePath = "OperationCosts.LimeCharge";
            this.dplyLimeChargeCost.Format = "0.00";
            this.dplyLimeChargeCost.Name = "dplyLimeChargeCost";
            this.dplyLimeChargeCost.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // dplyLimeInjCost
            // 
            resources.ApplyResources(this.dplyLimeInjCost, "dplyLimeInjCost");
            this.dplyLimeInjCost.DataSourcePath = "OperationCosts.LimeInj";
            this.dplyLimeInjCost.Format = "0.00";
            this.dplyLimeInjCost.Name = "dplyLimeInjCost";
            this.dplyLimeInjCost.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // dplyTopFeedLimeCost
            // 
            resources.ApplyResources(this.dplyTopFeedLimeCost, "dplyTopFeedLimeCost");
            this.dplyTopFeedLimeCost.DataSourcePath = "OperationCosts.TopFeedLime";
            this.dplyTopFeedLimeCost.Format = "0.00";
            this.dplyTopFeedLimeCost.Name = "dplyTopFeedLimeCost";
            this.dplyTopFeedLimeCost.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // dplyChargeCarbTon
            // 
            resources.ApplyResources(this.dplyChargeCarbTon, "dplyChargeCarbTon");
            this.dplyChargeCarbTon.Name = "dplyChargeCarbTon";
            this.dplyChargeCarbTon.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyChargeCarbTon.ValueChanged += new System.EventHandler(this.ChargeCarb_ValueChanged);
            // 
            // dplyCarbonInjTon
            // 
            resources.ApplyResources(this.dplyCarbonInjTon, "dplyCarbonInjTon");
            this.dplyCarbonInjTon.Name = "dplyCarbonInjTon";
            this.dplyCarbonInjTon.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyCarbonInjTon.ValueChanged += new System.EventHandler(this.CarbonInj_ValueChanged);
            // 
            // dplyTopFeedCarbTon
            // 
            resources.ApplyResources(this.dplyTopFeedCarbTon, "dplyTopFeedCarbTon");
            this.dplyTopFeedCarbTon.Name = "dplyTopFeedCarbTon";
            this.dplyTopFeedCarbTon.NumberColor = System.Drawing.Color.LimeGreen;
            this.dplyTopFeedCarbTon.ValueChanged += new System.EventHandler(this.TopFeedCarb_ValueChanged);
            // 
            // lblChargeCarbTonUnits
            // 
            resources.ApplyResources(this.lblChargeCarbTonUnits, "lblChargeCarbTonUnits");
            this.lblChargeCarbTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblChargeCarbTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblChargeCarbTonUnits.Name = "lblChargeCarbTonUnits";
            this.lblChargeCarbTonUnits.Tag = "Charge Carb";
            // 
            // lblCarbonInjTonUnits
            // 
            resources.ApplyResources(this.lblCarbonInjTonUnits, "lblCarbonInjTonUnits");
            this.lblCarbonInjTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblCarbonInjTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCarbonInjTonUnits.Name = "lblCarbonInjTonUnits";
            this.lblCarbonInjTonUnits.Tag = "Carbon Injected";
            // 
            // lblTopFeedCarbTonUnits
            // 
            resources.ApplyResources(this.lblTopFeedCarbTonUnits, "lblTopFeedCarbTonUnits");
            this.lblTopFeedCarbTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTopFeedCarbTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTopFeedCarbTonUnits.Name = "lblTopFeedCarbTonUnits";
            this.lblTopFeedCarbTonUnits.Tag = "Top Feed Carb";
            // 
            // dplyChargeCarbCost
            // 
            resources.ApplyResources(this.dplyChargeCarbCost, "dplyChargeCarbCost");
            this.dplyChargeCarbCost.DataSourcePath = "OperationCosts.ChargeCarb";
            this.dplyChargeCarbCost.Format = "0.00";
            this.dplyChargeCarbCost.Name = "dplyChargeCarbCost";
            this.dplyChargeCarbCost.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // dplyCarbonInjCost
            // 
            resources.ApplyResources(this.dplyCarbonInjCost, "dplyCarbonInjCost");
            this.dplyCarbonInjCost.DataSourcePath = "OperationCosts.CarbInj";
            this.dplyCarbonInjCost.Format = "0.00";
            this.dplyCarbonInjCost.Name = "dplyCarbonInjCost";
            this.dplyCarbonInjCost.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // dplyTopFeedCarbCost
            // 
            resources.ApplyResources(this.dplyTopFeedCarbCost, "dplyTopFeedCarbCost");
            this.dplyTopFeedCarbCost.DataSourcePath = "OperationCosts.TopFeedCarb";
            this.dplyTopFeedCarbCost.Format = "0.00";
            this.dplyTopFeedCarbCost.Name = "dplyTopFeedCarbCost";
            this.dplyTopFeedCarbCost.NumberColor = System.Drawing.Color.LimeGreen;
            // 
            // dplyMWhCost
            // 
            resources.ApplyResources(this.dplyMWhCost, "dplyMWhCost");
            this.dplyMWhCost.Format = "0.00";
            this.dplyMWhCost.Name = "dplyMWhCost";
            this.dplyMWhCost.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyGasCost
            // 
            resources.ApplyResources(this.dplyGasCost, "dplyGasCost");
            this.dplyGasCost.Format = "0.00";
            this.dplyGasCost.Name = "dplyGasCost";
            this.dplyGasCost.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyO2Cost
            // 
            resources.ApplyResources(this.dplyO2Cost, "dplyO2Cost");
            this.dplyO2Cost.Format = "0.00";
            this.dplyO2Cost.Name = "dplyO2Cost";
            this.dplyO2Cost.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyO2Cons
            // 
            resources.ApplyResources(this.dplyO2Cons, "dplyO2Cons");
            this.dplyO2Cons.DataSourcePath = "Burners.ConsTotO2";
            this.dplyO2Cons.Format = "0";
            this.dplyO2Cons.Name = "dplyO2Cons";
            this.dplyO2Cons.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyO2Cons.ValueChanged += new System.EventHandler(this.O2_ValueChanged);
            // 
            // lblO2ConsResumeUnits
            // 
            resources.ApplyResources(this.lblO2ConsResumeUnits, "lblO2ConsResumeUnits");
            this.lblO2ConsResumeUnits.BackColor2 = System.Drawing.Color.White;
            this.lblO2ConsResumeUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblO2ConsResumeUnits.Name = "lblO2ConsResumeUnits";
            this.lblO2ConsResumeUnits.Tag = "Total O2";
            // 
            // dplyGasCons
            // 
            resources.ApplyResources(this.dplyGasCons, "dplyGasCons");
            this.dplyGasCons.DataSourcePath = "Burners.ConsTotGas";
            this.dplyGasCons.Format = "0";
            this.dplyGasCons.Name = "dplyGasCons";
            this.dplyGasCons.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyGasCons.ValueChanged += new System.EventHandler(this.Gas_ValueChanged);
            // 
            // lblGasConsResumeUnits
            // 
            resources.ApplyResources(this.lblGasConsResumeUnits, "lblGasConsResumeUnits");
            this.lblGasConsResumeUnits.BackColor2 = System.Drawing.Color.White;
            this.lblGasConsResumeUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblGasConsResumeUnits.Name = "lblGasConsResumeUnits";
            this.lblGasConsResumeUnits.Tag = "Total Gas";
            // 
            // dplyMWhCons
            // 
            resources.ApplyResources(this.dplyMWhCons, "dplyMWhCons");
            this.dplyMWhCons.DataSourcePath = "HeatStatus.MWh";
            this.dplyMWhCons.Name = "dplyMWhCons";
            this.dplyMWhCons.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyMWhCons.ValueChanged += new System.EventHandler(this.MWh_ValueChanged);
            // 
            // lblMWhConsResumeUnits
            // 
            resources.ApplyResources(this.lblMWhConsResumeUnits, "lblMWhConsResumeUnits");
            this.lblMWhConsResumeUnits.BackColor2 = System.Drawing.Color.White;
            this.lblMWhConsResumeUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMWhConsResumeUnits.Name = "lblMWhConsResumeUnits";
            this.lblMWhConsResumeUnits.Tag = "MWh";
            // 
            // customLabel3
            // 
            resources.ApplyResources(this.customLabel3, "customLabel3");
            this.customLabel3.BackColor2 = System.Drawing.Color.White;
            this.customLabel3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel3.Name = "customLabel3";
            // 
            // customLabel2
            // 
            resources.ApplyResources(this.customLabel2, "customLabel2");
            this.customLabel2.BackColor2 = System.Drawing.Color.White;
            this.customLabel2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel2.Name = "customLabel2";
            // 
            // btnTopFeedLime
            // 
            resources.ApplyResources(this.btnTopFeedLime, "btnTopFeedLime");
            this.btnTopFeedLime.DataSourcePath = "Edit.OperationCostsModel.CostFactors.TopFeedLime";
            this.btnTopFeedLime.Format = "0.00";
            this.btnTopFeedLime.MaxValue = "10000000";
            this.btnTopFeedLime.Name = "btnTopFeedLime";
            this.btnTopFeedLime.ValueChanged += new System.EventHandler(this.TopFeedLime_ValueChanged);
            this.btnTopFeedLime.ValueChangedUI += new System.EventHandler(this.TopFeedLime_ValueChanged);
            this.btnTopFeedLime.ValueChangedUI += new System.EventHandler(this.btn_ValueChangedUI);
            // 
            // customLabel1
            // 
            resources.ApplyResources(this.customLabel1, "customLabel1");
            this.customLabel1.BackColor2 = System.Drawing.Color.White;
            this.customLabel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel1.Name = "customLabel1";
            // 
            // btnO2
            // 
            resources.ApplyResources(this.btnO2, "btnO2");
            this.btnO2.DataSourcePath = "Edit.OperationCostsModel.CostFactors.O2";
            this.btnO2.Format = "0.00";
            this.btnO2.MaxValue = "10000000";
            this.btnO2.Name = "btnO2";
            this.btnO2.ValueChanged += new System.EventHandler(this.O2_ValueChanged);
            this.btnO2.ValueChangedUI += new System.EventHandler(this.O2_ValueChanged);
            this.btnO2.ValueChangedUI += new System.EventHandler(this.btn_ValueChangedUI);
            // 
            // btnLimeInj
            // 
            resources.ApplyResources(this.btnLimeInj, "btnLimeInj");
            this.btnLimeInj.DataSourcePath = "Edit.OperationCostsModel.CostFactors.LimeInj";
            this.btnLimeInj.Format = "0.00";
            this.btnLimeInj.MaxValue = "10000000";
            this.btnLimeInj.Name = "btnLimeInj";
            this.btnLimeInj.ValueChanged += new System.EventHandler(this.LimeInj_ValueChanged);
            this.btnLimeInj.ValueChangedUI += new System.EventHandler(this.LimeInj_ValueChanged);
            this.btnLimeInj.ValueChangedUI += new System.EventHandler(this.btn_ValueChangedUI);
            // 
            // btnGas
            // 
            resources.ApplyResources(this.btnGas, "btnGas");
            this.btnGas.DataSourcePath = "Edit.OperationCostsModel.CostFactors.Gas";
            this.btnGas.Format = "0.00";
            this.btnGas.MaxValue = "10000000";
            this.btnGas.Name = "btnGas";
            this.btnGas.ValueChanged += new System.EventHandler(this.Gas_ValueChanged);
            this.btnGas.ValueChangedUI += new System.EventHandler(this.Gas_ValueChanged);
            this.btnGas.ValueChangedUI += new System.EventHandler(this.btn_ValueChangedUI);
            // 
            // btnLimeCharge
            // 
            resources.ApplyResources(this.btnLimeCharge, "btnLimeCharge");
            this.btnLimeCharge.DataSourcePath = "Edit.OperationCostsModel.CostFactors.LimeCharge";
            this.btnLimeCharge.Format = "0.00";
            this.btnLimeCharge.MaxValue = "10000000";
            this.btnLimeCharge.Name = "btnLimeCharge";
            this.btnLimeCharge.ValueChanged += new System.EventHandler(this.LimeCharge_ValueCahnged);
            this.btnLimeCharge.ValueChangedUI += new System.EventHandler(this.LimeCharge_ValueCahnged);
            this.btnLimeCharge.ValueChangedUI += new System.EventHandler(this.btn_ValueChangedUI);
            // 
            // btnChargeCarb
            // 
            resources.ApplyResources(this.btnChargeCarb, "btnChargeCarb");
            this.btnChargeCarb.DataSourcePath = "Edit.OperationCostsModel.CostFactors.ChargeCarb";
            this.btnChargeCarb.Format = "0.00";
            this.btnChargeCarb.MaxValue = "10000000";
            this.btnChargeCarb.Name = "btnChargeCarb";
            this.btnChargeCarb.ValueChanged += new System.EventHandler(this.ChargeCarb_ValueChanged);
            this.btnChargeCarb.ValueChangedUI += new System.EventHandler(this.ChargeCarb_ValueChanged);
            this.btnChargeCarb.ValueChangedUI += new System.EventHandler(this.btn_ValueChangedUI);
            // 
            // btnTopFeedDolo
            // 
            resources.ApplyResources(this.btnTopFeedDolo, "btnTopFeedDolo");
            this.btnTopFeedDolo.DataSourcePath = "Edit.OperationCostsModel.CostFactors.TopFeedDolo";
            this.btnTopFeedDolo.Format = "0.00";
            this.btnTopFeedDolo.MaxValue = "10000000";
            this.btnTopFeedDolo.Name = "btnTopFeedDolo";
            this.btnTopFeedDolo.ValueChanged += new System.EventHandler(this.TopFeedDolo_ValueChanged);
            this.btnTopFeedDolo.ValueChangedUI += new System.EventHandler(this.TopFeedDolo_ValueChanged);
            this.btnTopFeedDolo.ValueChangedUI += new System.EventHandler(this.btn_ValueChangedUI);
            // 
            // btnCarbInj
            // 
            resources.ApplyResources(this.btnCarbInj, "btnCarbInj");
            this.btnCarbInj.DataSourcePath = "Edit.OperationCostsModel.CostFactors.CarbInj";
            this.btnCarbInj.Format = "0.00";
            this.btnCarbInj.MaxValue = "10000000";
            this.btnCarbInj.Name = "btnCarbInj";
            this.btnCarbInj.ValueChanged += new System.EventHandler(this.CarbonInj_ValueChanged);
            this.btnCarbInj.ValueChangedUI += new System.EventHandler(this.CarbonInj_ValueChanged);
            this.btnCarbInj.ValueChangedUI += new System.EventHandler(this.btn_ValueChangedUI);
            // 
            // btnDoloInj
            // 
            resources.ApplyResources(this.btnDoloInj, "btnDoloInj");
            this.btnDoloInj.DataSourcePath = "Edit.OperationCostsModel.CostFactors.DoloInj";
            this.btnDoloInj.Format = "0.00";
            this.btnDoloInj.MaxValue = "10000000";
            this.btnDoloInj.Name = "btnDoloInj";
            this.btnDoloInj.ValueChanged += new System.EventHandler(this.DoloInj_ValueChanged);
            this.btnDoloInj.ValueChangedUI += new System.EventHandler(this.DoloInj_ValueChanged);
            this.btnDoloInj.ValueChangedUI += new System.EventHandler(this.btn_ValueChangedUI);
            // 
            // btnTopFeedCarb
            // 
            resources.ApplyResources(this.btnTopFeedCarb, "btnTopFeedCarb");
            this.btnTopFeedCarb.DataSourcePath = "Edit.OperationCostsModel.CostFactors.TopFeedCarb";
            this.btnTopFeedCarb.Format = "0.00";
            this.btnTopFeedCarb.MaxValue = "10000000";
            this.btnTopFeedCarb.Name = "btnTopFeedCarb";
            this.btnTopFeedCarb.ValueChanged += new System.EventHandler(this.TopFeedCarb_ValueChanged);
            this.btnTopFeedCarb.ValueChangedUI += new System.EventHandler(this.TopFeedCarb_ValueChanged);
            this.btnTopFeedCarb.ValueChangedUI += new System.EventHandler(this.btn_ValueChangedUI);
            // 
            // btnDoloCharge
            // 
            resources.ApplyResources(this.btnDoloCharge, "btnDoloCharge");
            this.btnDoloCharge.DataSourcePath = "Edit.OperationCostsModel.CostFactors.DoloCharge";
            this.btnDoloCharge.Format = "0.00";
            this.btnDoloCharge.MaxValue = "10000000";
            this.btnDoloCharge.Name = "btnDoloCharge";
            this.btnDoloCharge.ValueChanged += new System.EventHandler(this.DoloCharge_ValueChanged);
            this.btnDoloCharge.ValueChangedUI += new System.EventHandler(this.DoloCharge_ValueChanged);
            this.btnDoloCharge.ValueChangedUI += new System.EventHandler(this.btn_ValueChangedUI);
            // 
            // btnMWh
            // 
            resources.ApplyResources(this.btnMWh, "btnMWh");
            this.btnMWh.DataSourcePath = "Edit.OperationCostsModel.CostFactors.MWh";
            this.btnMWh.Format = "0.00";
            this.btnMWh.MaxValue = "10000000";
            this.btnMWh.Name = "btnMWh";
            this.btnMWh.ValueChanged += new System.EventHandler(this.MWh_ValueChanged);
            this.btnMWh.ValueChangedUI += new System.EventHandler(this.MWh_ValueChanged);
            this.btnMWh.ValueChangedUI += new System.EventHandler(this.btn_ValueChangedUI);
            // 
            // lblMWh
            // 
            resources.ApplyResources(this.lblMWh, "lblMWh");
            this.lblMWh.BackColor2 = System.Drawing.Color.White;
            this.lblMWh.Name = "lblMWh";
            // 
            // lblO2
            // 
            resources.ApplyResources(this.lblO2, "lblO2");
            this.lblO2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblO2.Name = "lblO2";
            // 
            // lblGas
            // 
            resources.ApplyResources(this.lblGas, "lblGas");
            this.lblGas.BackColor2 = System.Drawing.Color.White;
            this.lblGas.Name = "lblGas";
            // 
            // lblTopFeedLime
            // 
            resources.ApplyResources(this.lblTopFeedLime, "lblTopFeedLime");
            this.lblTopFeedLime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblTopFeedLime.Name = "lblTopFeedLime";
            // 
            // lblLimeInj
            // 
            resources.ApplyResources(this.lblLimeInj, "lblLimeInj");
            this.lblLimeInj.BackColor2 = System.Drawing.Color.White;
            this.lblLimeInj.Name = "lblLimeInj";
            // 
            // lblChargeCarb
            // 
            resources.ApplyResources(this.lblChargeCarb, "lblChargeCarb");
            this.lblChargeCarb.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblChargeCarb.Name = "lblChargeCarb";
            // 
            // lblLimeCharge
            // 
            resources.ApplyResources(this.lblLimeCharge, "lblLimeCharge");
            this.lblLimeCharge.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblLimeCharge.Name = "lblLimeCharge";
            // 
            // lblCarbInj
            // 
            resources.ApplyResources(this.lblCarbInj, "lblCarbInj");
            this.lblCarbInj.BackColor2 = System.Drawing.Color.White;
            this.lblCarbInj.Name = "lblCarbInj";
            // 
            // lblTopFeedDolo
            // 
            resources.ApplyResources(this.lblTopFeedDolo, "lblTopFeedDolo");
            this.lblTopFeedDolo.BackColor2 = System.Drawing.Color.White;
            this.lblTopFeedDolo.Name = "lblTopFeedDolo";
            // 
            // lblTopFeedCarb
            // 
            resources.ApplyResources(this.lblTopFeedCarb, "lblTopFeedCarb");
            this.lblTopFeedCarb.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblTopFeedCarb.Name = "lblTopFeedCarb";
            // 
            // lblDoloInj
            // 
            resources.ApplyResources(this.lblDoloInj, "lblDoloInj");
            this.lblDoloInj.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblDoloInj.Name = "lblDoloInj";
            // 
            // lblDoloCharge
            // 
            resources.ApplyResources(this.lblDoloCharge, "lblDoloCharge");
            this.lblDoloCharge.BackColor2 = System.Drawing.Color.White;
            this.lblDoloCharge.Name = "lblDoloCharge";
            // 
            // lblShowCostPerTon
            // 
            resources.ApplyResources(this.lblShowCostPerTon, "lblShowCostPerTon");
            this.lblShowCostPerTon.BackColor2 = System.Drawing.Color.White;
            this.lblShowCostPerTon.Name = "lblShowCostPerTon";
            // 
            // tmrStatus
            // 
            this.tmrStatus.Interval = 1000;
            this.tmrStatus.Tick += new System.EventHandler(this.tmrStatus_Tick);
            // 
            // toolBarOperationCosts
            // 
            resources.ApplyResources(this.toolBarOperationCosts, "toolBarOperationCosts");
            this.toolBarOperationCosts.BasePath = "Edit.OperationCostsModel";
            this.toolBarOperationCosts.Editable = true;
            this.toolBarOperationCosts.InputStateBaseControl = null;
            this.toolBarOperationCosts.Name = "toolBarOperationCosts";
            this.toolBarOperationCosts.Title = "Operation Cost";
            // 
            // OperationCost
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlRoot);
            this.Controls.Add(this.toolBarOperationCosts);
            this.Name = "OperationCost";
            this.Load += new System.EventHandler(this.OperationCost_Load);
            this.pnlRoot.ResumeLayout(false);
            this.pnlRoot.PerformLayout();
            this.pnlRawConsumption.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ModelToolBar toolBarOperationCosts;
        private Burners.Widgets.CustomLabel lblO2;
        private Burners.Widgets.CustomLabel customLabel1;
        private Burners.Widgets.Data.NumericInput btnO2;
        private Burners.Widgets.Data.NumericInput btnGas;
        private Burners.Widgets.CustomLabel lblGas;
        private Burners.Widgets.Data.NumericInput btnMWh;
        private Burners.Widgets.CustomLabel lblMWh;
        private Burners.Widgets.Data.NumericInput btnTopFeedCarb;
        private Burners.Widgets.CustomLabel lblTopFeedCarb;
        private Burners.Widgets.Data.NumericInput btnCarbInj;
        private Burners.Widgets.CustomLabel lblCarbInj;
        private Burners.Widgets.Data.NumericInput btnChargeCarb;
        private Burners.Widgets.CustomLabel lblChargeCarb;
        private Burners.Widgets.Data.NumericInput btnTopFeedDolo;
        private Burners.Widgets.CustomLabel lblTopFeedDolo;
        private Burners.Widgets.Data.NumericInput btnDoloInj;
        private Burners.Widgets.CustomLabel lblDoloInj;
        private Burners.Widgets.Data.NumericInput btnDoloCharge;
        private Burners.Widgets.CustomLabel lblDoloCharge;
        private Burners.Widgets.Data.NumericInput btnTopFeedLime;
        private Burners.Widgets.CustomLabel lblTopFeedLime;
        private Burners.Widgets.Data.NumericInput btnLimeInj;
        private Burners.Widgets.CustomLabel lblLimeInj;
        private Burners.Widgets.Data.NumericInput btnLimeCharge;
        private Burners.Widgets.CustomLabel lblLimeCharge;
        private System.Windows.Forms.Panel pnlRoot;
        private Burners.Widgets.CustomLabel customLabel3;
        private Burners.Widgets.CustomLabel customLabel2;
        private Burners.Widgets.Data.NumericDisplay dplyO2Cons;
        private Burners.Widgets.CustomLabel lblO2ConsResumeUnits;
        private Burners.Widgets.Data.NumericDisplay dplyGasCons;
        private Burners.Widgets.CustomLabel lblGasConsResumeUnits;
        private Burners.Widgets.Data.NumericDisplay dplyMWhCons;
        private Burners.Widgets.CustomLabel lblMWhConsResumeUnits;
        private Burners.Widgets.Data.NumericDisplay dplyMWhCost;
        private Burners.Widgets.Data.NumericDisplay dplyGasCost;
        private Burners.Widgets.Data.NumericDisplay dplyO2Cost;
        private Burners.Widgets.Data.NumericDisplay dplyChargeCarbTon;
        private Burners.Widgets.Data.NumericDisplay dplyCarbonInjTon;
        private Burners.Widgets.Data.NumericDisplay dplyTopFeedCarbTon;
        private Burners.Widgets.CustomLabel lblChargeCarbTonUnits;
        private Burners.Widgets.CustomLabel lblCarbonInjTonUnits;
        private Burners.Widgets.CustomLabel lblTopFeedCarbTonUnits;
        private Burners.Widgets.Data.NumericDisplay dplyChargeCarbCost;
        private Burners.Widgets.Data.NumericDisplay dplyCarbonInjCost;
        private Burners.Widgets.Data.NumericDisplay dplyTopFeedCarbCost;
        private Burners.Widgets.Data.NumericDisplay dplyLimeChargeTon;
        private Burners.Widgets.Data.NumericDisplay dplyLimeInjTon;
        private Burners.Widgets.Data.NumericDisplay dplyTopFeedLimeTon;
        private Burners.Widgets.CustomLabel lblLimeChargeTonUnits;
        private Burners.Widgets.CustomLabel lblLimeInjTonUnits;
        private Burners.Widgets.CustomLabel lblTopFeedLimeTonUnits;
        private Burners.Widgets.Data.NumericDisplay dplyLimeChargeCost;
        private Burners.Widgets.Data.NumericDisplay dplyLimeInjCost;
        private Burners.Widgets.Data.NumericDisplay dplyTopFeedLimeCost;
        private Burners.Widgets.Data.NumericDisplay dplyDoloChargeTon;
        private Burners.Widgets.Data.NumericDisplay dplyDoloInjTon;
        private Burners.Widgets.Data.NumericDisplay dplyTopFeedDoloTon;
        private Burners.Widgets.CustomLabel lblDoloChargeTonUnits;
        private Burners.Widgets.CustomLabel lblDoloInjTonUnits;
        private Burners.Widgets.CustomLabel lblTopFeedDoloTonUnits;
        private Burners.Widgets.Data.NumericDisplay dplyDoloChargeCost;
        private Burners.Widgets.Data.NumericDisplay dplyDoloInjCost;
        private Burners.Widgets.Data.NumericDisplay dplyTopFeedDoloCost;
        private Burners.Widgets.Data.NumericDisplay dplyTopFeedLime;
        private Burners.Widgets.Data.NumericDisplay dplyLimeInj;
        private Burners.Widgets.Data.NumericDisplay dplyLimeCharge;
        private Burners.Widgets.Data.NumericDisplay dplyTopFeedDolo;
        private Burners.Widgets.Data.NumericDisplay dplyDoloInj;
        private Burners.Widgets.Data.NumericDisplay dplyDoloCharge;
        private Burners.Widgets.Data.NumericDisplay dplyTopFeedCarb;
        private Burners.Widgets.Data.NumericDisplay dplyCarbonInj;
        private Burners.Widgets.Data.NumericDisplay dplyChargeCarb;
        private Burners.Widgets.Data.NumericDisplay dplyConsTotGas;
        private Burners.Widgets.Data.NumericDisplay dplyConsTotO2;
        private Burners.Widgets.Data.NumericDisplay dplyMWhRaw;
        private Burners.Widgets.Data.NumericDisplay dplyHeatWt;
        private System.Windows.Forms.Panel pnlRawConsumption;
        private Burners.Widgets.CustomButton btnRecalculateCosts;
        private System.Windows.Forms.Timer tmrStatus;
        private Burners.Widgets.Data.CheckBoxDisplay ckbShowCostPerTon;
        private Burners.Widgets.CustomLabel lblShowCostPerTon;
    }
}
