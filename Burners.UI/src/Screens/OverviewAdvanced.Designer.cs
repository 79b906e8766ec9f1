namespace Burners.UI.Screens {
    public partial class OverviewAdvanced : BaseScreen {

        // This method is required for Windows Forms designer support.
        // Do not change the method contents inside the source code editor. The Forms designer might
        // not be able to load this method if it was changed manually.
        private void InitializeComponent() {
            this.pnlHeatStatus = new Burners.Widgets.CustomGroupBox();
            this.lblWhTonUnits = new Burners.Widgets.CustomLabel();
            this.dplykWhTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblKWhTon = new Burners.Widgets.CustomLabel();
            this.dplyCharge = new Burners.Widgets.Data.NumericDisplay();
            this.lblCharge = new Burners.Widgets.CustomLabel();
            this.dplyAvgSF = new Burners.Widgets.Data.NumericDisplay();
            this.lblAvgSF = new Burners.Widgets.CustomLabel();
            this.numericDisplay1 = new Burners.Widgets.Data.NumericDisplay();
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
            this.pnlCarbEstim = new Burners.Widgets.CustomGroupBox();
            this.customLabel7 = new Burners.Widgets.CustomLabel();
            this.customLabel6 = new Burners.Widgets.CustomLabel();
            this.dplyCarbEstim = new Burners.Widgets.Data.NumericDisplay();
            this.dplyPPMEstim = new Burners.Widgets.Data.NumericDisplay();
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
            this.trendsBurners = new ZedGraph.ZedGraphControl();
            this.customGroupBox1 = new Burners.Widgets.CustomGroupBox();
            this.pnlMgOSat = new Burners.Widgets.CustomGroupBox();
            this.pnlMgoSatMain = new System.Windows.Forms.Panel();
            this.pnlGraphSlagAnalysis = new System.Windows.Forms.Panel();
            this.graphSlagAnalysis = new Burners.UI.Compounds.SlagAnalysisChart();
            this.pnlMgoSatTop = new System.Windows.Forms.Panel();
            this.pnlMgoSatSample = new System.Windows.Forms.Panel();
            this.rdbMgoSatSample = new Burners.Widgets.CustomRadioButton();
            this.lblPct2 = new Burners.Widgets.CustomLabel();
            this.lblMgoSatSample = new Burners.Widgets.CustomLabel();
            this.dplySampleAl2O3 = new Burners.Widgets.Data.NumericDisplay();
            this.dplySampleCaO = new Burners.Widgets.Data.NumericDisplay();
            this.dplySampleFeO = new Burners.Widgets.Data.NumericDisplay();
            this.dplySampleCr2O3 = new Burners.Widgets.Data.NumericDisplay();
            this.dplySampleV2O5 = new Burners.Widgets.Data.NumericDisplay();
            this.dplySampleMgO = new Burners.Widgets.Data.NumericDisplay();
            this.dplySampleTiO2 = new Burners.Widgets.Data.NumericDisplay();
            this.dplySampleMnO = new Burners.Widgets.Data.NumericDisplay();
            this.dplySampleSiO2 = new Burners.Widgets.Data.NumericDisplay();
            this.dplySampleP2O5 = new Burners.Widgets.Data.NumericDisplay();
            this.dplySampleS = new Burners.Widgets.Data.NumericDisplay();
            this.pnlMgoSatEstimated = new System.Windows.Forms.Panel();
            this.rdbMgoSatEstimated = new Burners.Widgets.CustomRadioButton();
            this.lblPct = new Burners.Widgets.CustomLabel();
            this.lblMgoSatEstimated = new Burners.Widgets.CustomLabel();
            this.dplyAl2O3 = new Burners.Widgets.Data.NumericDisplay();
            this.dplyCaO = new Burners.Widgets.Data.NumericDisplay();
            this.dplyCr2O3 = new Burners.Widgets.Data.NumericDisplay();
            this.dplyMgO = new Burners.Widgets.Data.NumericDisplay();
            this.dplyMnO = new Burners.Widgets.Data.NumericDisplay();
            this.dplyP2O5 = new Burners.Widgets.Data.NumericDisplay();
            this.dplyS = new Burners.Widgets.Data.NumericDisplay();
            this.dplySiO2 = new Burners.Widgets.Data.NumericDisplay();
            this.dplyTiO2 = new Burners.Widgets.Data.NumericDisplay();
            this.dplyFeO = new Burners.Widgets.Data.NumericDisplay();
            this.dplyV2O5 = new Burners.Widgets.Data.NumericDisplay();
            this.pnlMgoSatTitles = new System.Windows.Forms.Panel();
            this.lblAl2O3 = new Burners.Widgets.CustomLabel();
            this.lblV2O5 = new Burners.Widgets.CustomLabel();
            this.lblTiO2 = new Burners.Widgets.CustomLabel();
            this.lblFeO = new Burners.Widgets.CustomLabel();
            this.lblCaO = new Burners.Widgets.CustomLabel();
            this.lblSiO2 = new Burners.Widgets.CustomLabel();
            this.lblCr2O3 = new Burners.Widgets.CustomLabel();
            this.lblS = new Burners.Widgets.CustomLabel();
            this.lblMgO = new Burners.Widgets.CustomLabel();
            this.lblP2O5 = new Burners.Widgets.CustomLabel();
            this.lblMnO = new Burners.Widgets.CustomLabel();
            this.customGroupBox2 = new Burners.Widgets.CustomGroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.customLabel2 = new Burners.Widgets.CustomLabel();
            this.customCheckBox1 = new Burners.Widgets.CustomCheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.bevelControl1 = new Burners.Widgets.BevelControl();
            this.panel6 = new System.Windows.Forms.Panel();
            this.bevelControl2 = new Burners.Widgets.BevelControl();
            this.customCheckBox2 = new Burners.Widgets.CustomCheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.bevelControl3 = new Burners.Widgets.BevelControl();
            this.customCheckBox3 = new Burners.Widgets.CustomCheckBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.bevelControl4 = new Burners.Widgets.BevelControl();
            this.customCheckBox4 = new Burners.Widgets.CustomCheckBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.bevelControl5 = new Burners.Widgets.BevelControl();
            this.customCheckBox5 = new Burners.Widgets.CustomCheckBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.bevelControl6 = new Burners.Widgets.BevelControl();
            this.customCheckBox6 = new Burners.Widgets.CustomCheckBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.bevelControl7 = new Burners.Widgets.BevelControl();
            this.customCheckBox7 = new Burners.Widgets.CustomCheckBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.bevelControl8 = new Burners.Widgets.BevelControl();
            this.customCheckBox8 = new Burners.Widgets.CustomCheckBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.bevelControl9 = new Burners.Widgets.BevelControl();
            this.customCheckBox9 = new Burners.Widgets.CustomCheckBox();
            this.panel14 = new System.Windows.Forms.Panel();
            this.bevelControl10 = new Burners.Widgets.BevelControl();
            this.customCheckBox10 = new Burners.Widgets.CustomCheckBox();
            this.customLabel3 = new Burners.Widgets.CustomLabel();
            this.bevelControl11 = new Burners.Widgets.BevelControl();
            this.panel15 = new System.Windows.Forms.Panel();
            this.customCheckBox11 = new Burners.Widgets.CustomCheckBox();
            this.panel16 = new System.Windows.Forms.Panel();
            this.bevelControl12 = new Burners.Widgets.BevelControl();
            this.customCheckBox12 = new Burners.Widgets.CustomCheckBox();
            this.panel17 = new System.Windows.Forms.Panel();
            this.customButton1 = new Burners.Widgets.CustomButton();
            this.customButton2 = new Burners.Widgets.CustomButton();
            this.panel18 = new System.Windows.Forms.Panel();
            this.bevelControl13 = new Burners.Widgets.BevelControl();
            this.customCheckBox13 = new Burners.Widgets.CustomCheckBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.bevelControl14 = new Burners.Widgets.BevelControl();
            this.customCheckBox14 = new Burners.Widgets.CustomCheckBox();
            this.panel20 = new System.Windows.Forms.Panel();
            this.bevelControl15 = new Burners.Widgets.BevelControl();
            this.customCheckBox15 = new Burners.Widgets.CustomCheckBox();
            this.panel21 = new System.Windows.Forms.Panel();
            this.bevelControl16 = new Burners.Widgets.BevelControl();
            this.customCheckBox16 = new Burners.Widgets.CustomCheckBox();
            this.panel22 = new System.Windows.Forms.Panel();
            this.bevelControl17 = new Burners.Widgets.BevelControl();
            this.customCheckBox17 = new Burners.Widgets.CustomCheckBox();
            this.panel23 = new System.Windows.Forms.Panel();
            this.bevelControl18 = new Burners.Widgets.BevelControl();
            this.customCheckBox18 = new Burners.Widgets.CustomCheckBox();
            this.customButton3 = new Burners.Widgets.CustomButton();
            this.arrowButton1 = new Burners.Widgets.ArrowButton();
            this.arrowButton2 = new Burners.Widgets.ArrowButton();
            this.customLabel4 = new Burners.Widgets.CustomLabel();
            this.panel24 = new System.Windows.Forms.Panel();
            this.customLabel5 = new Burners.Widgets.CustomLabel();
            this.arrowButton3 = new Burners.Widgets.ArrowButton();
            this.arrowButton4 = new Burners.Widgets.ArrowButton();
            this.customLabel8 = new Burners.Widgets.CustomLabel();
            this.customLabel1 = new Burners.Widgets.CustomLabel();
            this.customLabel9 = new Burners.Widgets.CustomLabel();
            this.customLabel10 = new Burners.Widgets.CustomLabel();
            this.customLabel11 = new Burners.Widgets.CustomLabel();
            this.customLabel12 = new Burners.Widgets.CustomLabel();
            this.customLabel13 = new Burners.Widgets.CustomLabel();
            this.customLabel14 = new Burners.Widgets.CustomLabel();
            this.customLabel15 = new Burners.Widgets.CustomLabel();
            this.customLabel16 = new Burners.Widgets.CustomLabel();
            this.customLabel17 = new Burners.Widgets.CustomLabel();
            this.numericDisplay2 = new Burners.Widgets.Data.NumericDisplay();
            this.numericDisplay3 = new Burners.Widgets.Data.NumericDisplay();
            this.numericDisplay4 = new Burners.Widgets.Data.NumericDisplay();
            this.numericDisplay5 = new Burners.Widgets.Data.NumericDisplay();
            this.numericDisplay6 = new Burners.Widgets.Data.NumericDisplay();
            this.numericDisplay7 = new Burners.Widgets.Data.NumericDisplay();
            this.numericDisplay8 = new Burners.Widgets.Data.NumericDisplay();
            this.numericDisplay9 = new Burners.Widgets.Data.NumericDisplay();
            this.numericDisplay10 = new Burners.Widgets.Data.NumericDisplay();
            this.numericDisplay11 = new Burners.Widgets.Data.NumericDisplay();
            this.numericDisplay12 = new Burners.Widgets.Data.NumericDisplay();
            this.numericDisplay13 = new Burners.Widgets.Data.NumericDisplay();
            this.numericDisplay14 = new Burners.Widgets.Data.NumericDisplay();
            this.numericDisplay15 = new Burners.Widgets.Data.NumericDisplay();
            this.numericDisplay16 = new Burners.Widgets.Data.NumericDisplay();
            this.numericDisplay17 = new Burners.Widgets.Data.NumericDisplay();
            this.pnlTimeLine = new System.Windows.Forms.Panel();
            this.timeLine = new Burners.UI.Compounds.TimeLineHeatsBrowser();
            this.pnlNavRight = new System.Windows.Forms.Panel();
            this.btnNavRight = new Burners.Widgets.ArrowButton();
            this.pnlCalendar = new System.Windows.Forms.Panel();
            this.lblDate = new Burners.Widgets.CustomLabel();
            this.btnDateRange = new Burners.Widgets.CustomButton();
            this.btnCurrentHeat = new Burners.Widgets.CustomButton();
            this.pnlNavLeft = new System.Windows.Forms.Panel();
            this.btnNavLeft = new Burners.Widgets.ArrowButton();
            this.pnlHeatStatus.SuspendLayout();
            this.pnlCarbEstim.SuspendLayout();
            this.customGroupBox1.SuspendLayout();
            this.pnlMgOSat.SuspendLayout();
            this.pnlMgoSatMain.SuspendLayout();
            this.pnlGraphSlagAnalysis.SuspendLayout();
            this.pnlMgoSatTop.SuspendLayout();
            this.pnlMgoSatSample.SuspendLayout();
            this.pnlMgoSatEstimated.SuspendLayout();
            this.pnlMgoSatTitles.SuspendLayout();
            this.customGroupBox2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel18.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel24.SuspendLayout();
            this.pnlTimeLine.SuspendLayout();
            this.pnlNavRight.SuspendLayout();
            this.pnlCalendar.SuspendLayout();
            this.pnlNavLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeatStatus
            // 
            this.pnlHeatStatus.Controls.Add(this.lblWhTonUnits);
            this.pnlHeatStatus.Controls.Add(this.dplykWhTon);
            this.pnlHeatStatus.Controls.Add(this.lblKWhTon);
            this.pnlHeatStatus.Controls.Add(this.dplyCharge);
            this.pnlHeatStatus.Controls.Add(this.lblCharge);
            this.pnlHeatStatus.Controls.Add(this.dplyAvgSF);
            this.pnlHeatStatus.Controls.Add(this.lblAvgSF);
            this.pnlHeatStatus.Controls.Add(this.numericDisplay1);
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
            this.pnlHeatStatus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHeatStatus.Location = new System.Drawing.Point(4, 141);
            this.pnlHeatStatus.Name = "pnlHeatStatus";
            this.pnlHeatStatus.Size = new System.Drawing.Size(375, 307);
            this.pnlHeatStatus.TabIndex = 5;
            this.pnlHeatStatus.Title = "Heat Status";
            this.pnlHeatStatus.TitleHeight = 26;
            // 
            // lblWhTonUnits
            // 
            this.lblWhTonUnits.AutoSize = true;
            this.lblWhTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblWhTonUnits.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblWhTonUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWhTonUnits.Location = new System.Drawing.Point(319, 204);
            this.lblWhTonUnits.Name = "lblWhTonUnits";
            this.lblWhTonUnits.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblWhTonUnits.Size = new System.Drawing.Size(50, 13);
            this.lblWhTonUnits.TabIndex = 26;
            this.lblWhTonUnits.Tag = "Oper kWh/Ton";
            this.lblWhTonUnits.Text = "kWh/Ton";
            // 
            // dplykWhTon
            // 
            this.dplykWhTon.DataSourcePath = "HeatStatus.OperkWhTon";
            this.dplykWhTon.FontSize = 22F;
            this.dplykWhTon.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplykWhTon.Format = "0.0";
            this.dplykWhTon.Location = new System.Drawing.Point(200, 189);
            this.dplykWhTon.Name = "dplykWhTon";
            this.dplykWhTon.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplykWhTon.Size = new System.Drawing.Size(120, 36);
            this.dplykWhTon.TabIndex = 25;
            this.dplykWhTon.Text = "numericDisplay2";
            // 
            // lblKWhTon
            // 
            this.lblKWhTon.BackColor2 = System.Drawing.Color.White;
            this.lblKWhTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblKWhTon.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKWhTon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblKWhTon.Location = new System.Drawing.Point(7, 190);
            this.lblKWhTon.Name = "lblKWhTon";
            this.lblKWhTon.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblKWhTon.Size = new System.Drawing.Size(194, 28);
            this.lblKWhTon.TabIndex = 24;
            this.lblKWhTon.Text = "kWh / Ton";
            this.lblKWhTon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dplyCharge
            // 
            this.dplyCharge.DataSourcePath = "HeatStatus.ChargeNumber";
            this.dplyCharge.FontSize = 22F;
            this.dplyCharge.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyCharge.Format = "0";
            this.dplyCharge.Location = new System.Drawing.Point(200, 32);
            this.dplyCharge.Name = "dplyCharge";
            this.dplyCharge.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyCharge.Size = new System.Drawing.Size(120, 36);
            this.dplyCharge.TabIndex = 21;
            this.dplyCharge.Text = "numericDisplay1";
            // 
            // lblCharge
            // 
            this.lblCharge.BackColor2 = System.Drawing.Color.White;
            this.lblCharge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCharge.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCharge.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCharge.Location = new System.Drawing.Point(7, 33);
            this.lblCharge.Name = "lblCharge";
            this.lblCharge.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblCharge.Size = new System.Drawing.Size(194, 28);
            this.lblCharge.TabIndex = 20;
            this.lblCharge.Text = "Charge";
            this.lblCharge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dplyAvgSF
            // 
            this.dplyAvgSF.DataSourcePath = "HeatStatus.AvgSF";
            this.dplyAvgSF.FontSize = 22F;
            this.dplyAvgSF.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyAvgSF.Format = "0";
            this.dplyAvgSF.Location = new System.Drawing.Point(200, 267);
            this.dplyAvgSF.Name = "dplyAvgSF";
            this.dplyAvgSF.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyAvgSF.Size = new System.Drawing.Size(120, 36);
            this.dplyAvgSF.TabIndex = 19;
            this.dplyAvgSF.Text = "numericDisplay1";
            // 
            // lblAvgSF
            // 
            this.lblAvgSF.BackColor2 = System.Drawing.Color.White;
            this.lblAvgSF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAvgSF.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvgSF.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAvgSF.Location = new System.Drawing.Point(7, 268);
            this.lblAvgSF.Name = "lblAvgSF";
            this.lblAvgSF.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblAvgSF.Size = new System.Drawing.Size(194, 28);
            this.lblAvgSF.TabIndex = 18;
            this.lblAvgSF.Text = "Avg SF";
            this.lblAvgSF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericDisplay1
            // 
            this.numericDisplay1.DataSourcePath = "HeatStatus.I2H";
            this.numericDisplay1.FontSize = 22F;
            this.numericDisplay1.FontStyle = System.Drawing.FontStyle.Regular;
            this.numericDisplay1.Format = "0.0";
            this.numericDisplay1.Location = new System.Drawing.Point(200, 228);
            this.numericDisplay1.Name = "numericDisplay1";
            this.numericDisplay1.NumberColor = System.Drawing.Color.DarkGreen;
            this.numericDisplay1.Size = new System.Drawing.Size(120, 36);
            this.numericDisplay1.TabIndex = 10;
            this.numericDisplay1.Text = "numericDisplay1";
            // 
            // lblI2H
            // 
            this.lblI2H.BackColor2 = System.Drawing.Color.White;
            this.lblI2H.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblI2H.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblI2H.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblI2H.Location = new System.Drawing.Point(7, 229);
            this.lblI2H.Name = "lblI2H";
            this.lblI2H.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblI2H.Size = new System.Drawing.Size(194, 28);
            this.lblI2H.TabIndex = 9;
            this.lblI2H.Text = "I²H";
            this.lblI2H.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMWhUnits
            // 
            this.lblMWhUnits.AutoSize = true;
            this.lblMWhUnits.BackColor2 = System.Drawing.Color.White;
            this.lblMWhUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMWhUnits.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblMWhUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMWhUnits.Location = new System.Drawing.Point(319, 163);
            this.lblMWhUnits.Name = "lblMWhUnits";
            this.lblMWhUnits.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblMWhUnits.Size = new System.Drawing.Size(37, 16);
            this.lblMWhUnits.TabIndex = 8;
            this.lblMWhUnits.Tag = "MWh";
            this.lblMWhUnits.Text = "MWh";
            // 
            // dplyMWh
            // 
            this.dplyMWh.DataSourcePath = "HeatStatus.MWh";
            this.dplyMWh.FontSize = 22F;
            this.dplyMWh.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyMWh.Format = "0.0";
            this.dplyMWh.Location = new System.Drawing.Point(200, 150);
            this.dplyMWh.Name = "dplyMWh";
            this.dplyMWh.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyMWh.Size = new System.Drawing.Size(120, 36);
            this.dplyMWh.TabIndex = 7;
            this.dplyMWh.Text = "numericDisplay1";
            // 
            // lblMWh
            // 
            this.lblMWh.BackColor2 = System.Drawing.Color.White;
            this.lblMWh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMWh.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMWh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMWh.Location = new System.Drawing.Point(7, 151);
            this.lblMWh.Name = "lblMWh";
            this.lblMWh.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblMWh.Size = new System.Drawing.Size(194, 28);
            this.lblMWh.TabIndex = 6;
            this.lblMWh.Text = "Heat MWh";
            this.lblMWh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPowerOffUnits
            // 
            this.lblPowerOffUnits.AutoSize = true;
            this.lblPowerOffUnits.BackColor2 = System.Drawing.Color.White;
            this.lblPowerOffUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPowerOffUnits.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblPowerOffUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPowerOffUnits.Location = new System.Drawing.Point(319, 123);
            this.lblPowerOffUnits.Name = "lblPowerOffUnits";
            this.lblPowerOffUnits.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblPowerOffUnits.Size = new System.Drawing.Size(29, 16);
            this.lblPowerOffUnits.TabIndex = 5;
            this.lblPowerOffUnits.Tag = "Power Off";
            this.lblPowerOffUnits.Text = "min";
            // 
            // dplyPowerOff
            // 
            this.dplyPowerOff.DataSourcePath = "HeatStatus.POff";
            this.dplyPowerOff.FontSize = 22F;
            this.dplyPowerOff.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyPowerOff.Format = "0.0";
            this.dplyPowerOff.Location = new System.Drawing.Point(200, 110);
            this.dplyPowerOff.Name = "dplyPowerOff";
            this.dplyPowerOff.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyPowerOff.Size = new System.Drawing.Size(120, 36);
            this.dplyPowerOff.TabIndex = 4;
            this.dplyPowerOff.Text = "numericDisplay1";
            // 
            // lblPowerOff
            // 
            this.lblPowerOff.BackColor2 = System.Drawing.Color.White;
            this.lblPowerOff.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPowerOff.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPowerOff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPowerOff.Location = new System.Drawing.Point(7, 111);
            this.lblPowerOff.Name = "lblPowerOff";
            this.lblPowerOff.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblPowerOff.Size = new System.Drawing.Size(194, 28);
            this.lblPowerOff.TabIndex = 3;
            this.lblPowerOff.Text = "Power Off";
            this.lblPowerOff.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPowerOnUnits
            // 
            this.lblPowerOnUnits.AutoSize = true;
            this.lblPowerOnUnits.BackColor2 = System.Drawing.Color.White;
            this.lblPowerOnUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPowerOnUnits.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblPowerOnUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPowerOnUnits.Location = new System.Drawing.Point(319, 84);
            this.lblPowerOnUnits.Name = "lblPowerOnUnits";
            this.lblPowerOnUnits.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblPowerOnUnits.Size = new System.Drawing.Size(29, 16);
            this.lblPowerOnUnits.TabIndex = 2;
            this.lblPowerOnUnits.Tag = "Power On";
            this.lblPowerOnUnits.Text = "min";
            // 
            // dplyPowerOn
            // 
            this.dplyPowerOn.DataSourcePath = "HeatStatus.POn";
            this.dplyPowerOn.FontSize = 22F;
            this.dplyPowerOn.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyPowerOn.Format = "0.0";
            this.dplyPowerOn.Location = new System.Drawing.Point(200, 71);
            this.dplyPowerOn.Name = "dplyPowerOn";
            this.dplyPowerOn.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyPowerOn.Size = new System.Drawing.Size(120, 36);
            this.dplyPowerOn.TabIndex = 1;
            this.dplyPowerOn.Text = "numericDisplay1";
            // 
            // lblPowerOn
            // 
            this.lblPowerOn.BackColor2 = System.Drawing.Color.White;
            this.lblPowerOn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPowerOn.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPowerOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPowerOn.Location = new System.Drawing.Point(7, 72);
            this.lblPowerOn.Name = "lblPowerOn";
            this.lblPowerOn.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblPowerOn.Size = new System.Drawing.Size(194, 28);
            this.lblPowerOn.TabIndex = 0;
            this.lblPowerOn.Text = "Power On";
            this.lblPowerOn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlCarbEstim
            // 
            this.pnlCarbEstim.Controls.Add(this.customLabel7);
            this.pnlCarbEstim.Controls.Add(this.customLabel6);
            this.pnlCarbEstim.Controls.Add(this.dplyCarbEstim);
            this.pnlCarbEstim.Controls.Add(this.dplyPPMEstim);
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
            this.pnlCarbEstim.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCarbEstim.Location = new System.Drawing.Point(4, 454);
            this.pnlCarbEstim.Name = "pnlCarbEstim";
            this.pnlCarbEstim.Size = new System.Drawing.Size(375, 175);
            this.pnlCarbEstim.TabIndex = 13;
            this.pnlCarbEstim.Title = "Carbon Estimation";
            this.pnlCarbEstim.TitleHeight = 26;
            // 
            // customLabel7
            // 
            this.customLabel7.BackColor2 = System.Drawing.Color.White;
            this.customLabel7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel7.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customLabel7.Location = new System.Drawing.Point(179, 31);
            this.customLabel7.Name = "customLabel7";
            this.customLabel7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.customLabel7.Size = new System.Drawing.Size(86, 28);
            this.customLabel7.TabIndex = 61;
            this.customLabel7.Text = "Sample";
            // 
            // customLabel6
            // 
            this.customLabel6.BackColor2 = System.Drawing.Color.White;
            this.customLabel6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel6.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customLabel6.Location = new System.Drawing.Point(271, 31);
            this.customLabel6.Name = "customLabel6";
            this.customLabel6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.customLabel6.Size = new System.Drawing.Size(98, 28);
            this.customLabel6.TabIndex = 60;
            this.customLabel6.Text = "Estimated";
            // 
            // dplyCarbEstim
            // 
            this.dplyCarbEstim.DataSourcePath = "CarbEstim.CarbEstim";
            this.dplyCarbEstim.FontSize = 18F;
            this.dplyCarbEstim.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyCarbEstim.Location = new System.Drawing.Point(275, 132);
            this.dplyCarbEstim.Name = "dplyCarbEstim";
            this.dplyCarbEstim.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyCarbEstim.Size = new System.Drawing.Size(85, 32);
            this.dplyCarbEstim.TabIndex = 46;
            this.dplyCarbEstim.Text = "numericDisplay1";
            // 
            // dplyPPMEstim
            // 
            this.dplyPPMEstim.DataSourcePath = "CarbEstim.PPMEstim";
            this.dplyPPMEstim.FontSize = 18F;
            this.dplyPPMEstim.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyPPMEstim.Format = "0.#";
            this.dplyPPMEstim.Location = new System.Drawing.Point(275, 97);
            this.dplyPPMEstim.Name = "dplyPPMEstim";
            this.dplyPPMEstim.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyPPMEstim.Size = new System.Drawing.Size(85, 32);
            this.dplyPPMEstim.TabIndex = 43;
            this.dplyPPMEstim.Text = "numericDisplay1";
            // 
            // dplyTempEstim
            // 
            this.dplyTempEstim.DataSourcePath = "CarbEstim.TempEstim";
            this.dplyTempEstim.FontSize = 18F;
            this.dplyTempEstim.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyTempEstim.Format = "0.#";
            this.dplyTempEstim.Location = new System.Drawing.Point(275, 62);
            this.dplyTempEstim.Name = "dplyTempEstim";
            this.dplyTempEstim.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyTempEstim.Size = new System.Drawing.Size(85, 32);
            this.dplyTempEstim.TabIndex = 40;
            this.dplyTempEstim.Text = "numericDisplay1";
            // 
            // lblCarbSampleUnits
            // 
            this.lblCarbSampleUnits.AutoSize = true;
            this.lblCarbSampleUnits.BackColor2 = System.Drawing.Color.White;
            this.lblCarbSampleUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCarbSampleUnits.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblCarbSampleUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCarbSampleUnits.Location = new System.Drawing.Point(146, 144);
            this.lblCarbSampleUnits.Name = "lblCarbSampleUnits";
            this.lblCarbSampleUnits.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblCarbSampleUnits.Size = new System.Drawing.Size(20, 16);
            this.lblCarbSampleUnits.TabIndex = 38;
            this.lblCarbSampleUnits.Text = "%";
            // 
            // dplyCarbSample
            // 
            this.dplyCarbSample.DataSourcePath = "CarbEstim.CarbSample";
            this.dplyCarbSample.FontSize = 18F;
            this.dplyCarbSample.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyCarbSample.Location = new System.Drawing.Point(184, 134);
            this.dplyCarbSample.Name = "dplyCarbSample";
            this.dplyCarbSample.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyCarbSample.Size = new System.Drawing.Size(85, 32);
            this.dplyCarbSample.TabIndex = 37;
            this.dplyCarbSample.Text = "numericDisplay1";
            // 
            // lblCarbSample
            // 
            this.lblCarbSample.BackColor2 = System.Drawing.Color.White;
            this.lblCarbSample.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCarbSample.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarbSample.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCarbSample.Location = new System.Drawing.Point(13, 136);
            this.lblCarbSample.Name = "lblCarbSample";
            this.lblCarbSample.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblCarbSample.Size = new System.Drawing.Size(171, 28);
            this.lblCarbSample.TabIndex = 36;
            this.lblCarbSample.Text = "Carbon";
            this.lblCarbSample.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPPMSampleUnits
            // 
            this.lblPPMSampleUnits.AutoSize = true;
            this.lblPPMSampleUnits.BackColor2 = System.Drawing.Color.White;
            this.lblPPMSampleUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPPMSampleUnits.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblPPMSampleUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPPMSampleUnits.Location = new System.Drawing.Point(146, 109);
            this.lblPPMSampleUnits.Name = "lblPPMSampleUnits";
            this.lblPPMSampleUnits.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblPPMSampleUnits.Size = new System.Drawing.Size(32, 16);
            this.lblPPMSampleUnits.TabIndex = 35;
            this.lblPPMSampleUnits.Tag = "PPM Sample";
            this.lblPPMSampleUnits.Text = "PPM";
            // 
            // dplyPPMSample
            // 
            this.dplyPPMSample.DataSourcePath = "CarbEstim.PPMSample";
            this.dplyPPMSample.FontSize = 18F;
            this.dplyPPMSample.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyPPMSample.Format = "0.#";
            this.dplyPPMSample.Location = new System.Drawing.Point(184, 99);
            this.dplyPPMSample.Name = "dplyPPMSample";
            this.dplyPPMSample.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyPPMSample.Size = new System.Drawing.Size(85, 32);
            this.dplyPPMSample.TabIndex = 34;
            this.dplyPPMSample.Text = "numericDisplay1";
            // 
            // lblPPMSample
            // 
            this.lblPPMSample.BackColor2 = System.Drawing.Color.White;
            this.lblPPMSample.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPPMSample.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPPMSample.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPPMSample.Location = new System.Drawing.Point(13, 101);
            this.lblPPMSample.Name = "lblPPMSample";
            this.lblPPMSample.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblPPMSample.Size = new System.Drawing.Size(171, 28);
            this.lblPPMSample.TabIndex = 33;
            this.lblPPMSample.Text = "PPM";
            this.lblPPMSample.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTempSampleUnits
            // 
            this.lblTempSampleUnits.AutoSize = true;
            this.lblTempSampleUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTempSampleUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTempSampleUnits.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblTempSampleUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTempSampleUnits.Location = new System.Drawing.Point(146, 74);
            this.lblTempSampleUnits.Name = "lblTempSampleUnits";
            this.lblTempSampleUnits.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblTempSampleUnits.Size = new System.Drawing.Size(21, 16);
            this.lblTempSampleUnits.TabIndex = 32;
            this.lblTempSampleUnits.Tag = "Temp Sample";
            this.lblTempSampleUnits.Text = "°F";
            // 
            // dplyTempSample
            // 
            this.dplyTempSample.DataSourcePath = "CarbEstim.TempSample";
            this.dplyTempSample.FontSize = 18F;
            this.dplyTempSample.FontStyle = System.Drawing.FontStyle.Regular;
            this.dplyTempSample.Format = "0.#";
            this.dplyTempSample.Location = new System.Drawing.Point(184, 64);
            this.dplyTempSample.Name = "dplyTempSample";
            this.dplyTempSample.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyTempSample.Size = new System.Drawing.Size(85, 32);
            this.dplyTempSample.TabIndex = 31;
            this.dplyTempSample.Text = "numericDisplay1";
            // 
            // lblTempSample
            // 
            this.lblTempSample.BackColor2 = System.Drawing.Color.White;
            this.lblTempSample.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTempSample.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempSample.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTempSample.Location = new System.Drawing.Point(13, 66);
            this.lblTempSample.Name = "lblTempSample";
            this.lblTempSample.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblTempSample.Size = new System.Drawing.Size(171, 28);
            this.lblTempSample.TabIndex = 30;
            this.lblTempSample.Text = "Temperature Sample";
            this.lblTempSample.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trendsBurners
            // 
            this.trendsBurners.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.trendsBurners.Font = new System.Drawing.Font("Royal Society of Chemistry", 11.25F, System.Drawing.FontStyle.Bold);
            this.trendsBurners.ForeColor = System.Drawing.Color.Black;
            this.trendsBurners.IsAntiAlias = true;
            this.trendsBurners.IsAutoScrollRange = true;
            this.trendsBurners.IsScrollY2 = true;
            this.trendsBurners.IsShowHScrollBar = true;
            this.trendsBurners.IsShowPointValues = true;
            this.trendsBurners.IsSynchronizeXAxes = true;
            this.trendsBurners.Location = new System.Drawing.Point(266, 33);
            this.trendsBurners.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.trendsBurners.Name = "trendsBurners";
            this.trendsBurners.ScrollGrace = 0D;
            this.trendsBurners.ScrollMaxX = 0D;
            this.trendsBurners.ScrollMaxY = 0D;
            this.trendsBurners.ScrollMaxY2 = 0D;
            this.trendsBurners.ScrollMinX = 0D;
            this.trendsBurners.ScrollMinY = 0D;
            this.trendsBurners.ScrollMinY2 = 0D;
            this.trendsBurners.Size = new System.Drawing.Size(993, 268);
            this.trendsBurners.TabIndex = 14;
            // 
            // customGroupBox1
            // 
            this.customGroupBox1.Controls.Add(this.panel17);
            this.customGroupBox1.Controls.Add(this.customLabel3);
            this.customGroupBox1.Controls.Add(this.flowLayoutPanel2);
            this.customGroupBox1.Controls.Add(this.customLabel2);
            this.customGroupBox1.Controls.Add(this.flowLayoutPanel1);
            this.customGroupBox1.Controls.Add(this.trendsBurners);
            this.customGroupBox1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customGroupBox1.Location = new System.Drawing.Point(4, 635);
            this.customGroupBox1.Name = "customGroupBox1";
            this.customGroupBox1.Size = new System.Drawing.Size(1264, 305);
            this.customGroupBox1.TabIndex = 15;
            this.customGroupBox1.Title = "Trends";
            this.customGroupBox1.TitleHeight = 26;
            // 
            // pnlMgOSat
            // 
            this.pnlMgOSat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlMgOSat.Controls.Add(this.pnlMgoSatMain);
            this.pnlMgOSat.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMgOSat.Location = new System.Drawing.Point(383, 141);
            this.pnlMgOSat.Name = "pnlMgOSat";
            this.pnlMgOSat.Size = new System.Drawing.Size(880, 488);
            this.pnlMgOSat.TabIndex = 38;
            this.pnlMgOSat.Title = "MgO Saturation";
            this.pnlMgOSat.TitleHeight = 26;
            // 
            // pnlMgoSatMain
            // 
            this.pnlMgoSatMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlMgoSatMain.Controls.Add(this.pnlGraphSlagAnalysis);
            this.pnlMgoSatMain.Controls.Add(this.pnlMgoSatTop);
            this.pnlMgoSatMain.Location = new System.Drawing.Point(0, 23);
            this.pnlMgoSatMain.Name = "pnlMgoSatMain";
            this.pnlMgoSatMain.Size = new System.Drawing.Size(877, 465);
            this.pnlMgoSatMain.TabIndex = 43;
            // 
            // pnlGraphSlagAnalysis
            // 
            this.pnlGraphSlagAnalysis.Controls.Add(this.graphSlagAnalysis);
            this.pnlGraphSlagAnalysis.Controls.Add(this.customGroupBox2);
            this.pnlGraphSlagAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGraphSlagAnalysis.Location = new System.Drawing.Point(0, 89);
            this.pnlGraphSlagAnalysis.Name = "pnlGraphSlagAnalysis";
            this.pnlGraphSlagAnalysis.Padding = new System.Windows.Forms.Padding(2);
            this.pnlGraphSlagAnalysis.Size = new System.Drawing.Size(877, 376);
            this.pnlGraphSlagAnalysis.TabIndex = 24;
            // 
            // graphSlagAnalysis
            // 
            this.graphSlagAnalysis.BackColor = System.Drawing.Color.White;
            this.graphSlagAnalysis.Dock = System.Windows.Forms.DockStyle.Left;
            this.graphSlagAnalysis.DualX = 0D;
            this.graphSlagAnalysis.DualY = 0D;
            this.graphSlagAnalysis.Font = new System.Drawing.Font("Royal Society of Chemistry", 9.749999F, System.Drawing.FontStyle.Bold);
            this.graphSlagAnalysis.Location = new System.Drawing.Point(2, 2);
            this.graphSlagAnalysis.Margin = new System.Windows.Forms.Padding(4);
            this.graphSlagAnalysis.Name = "graphSlagAnalysis";
            this.graphSlagAnalysis.SaturationX = 0D;
            this.graphSlagAnalysis.SaturationY = 0D;
            this.graphSlagAnalysis.Size = new System.Drawing.Size(525, 372);
            this.graphSlagAnalysis.TabIndex = 27;
            this.graphSlagAnalysis.X = 0D;
            this.graphSlagAnalysis.Y = 0D;
            // 
            // pnlMgoSatTop
            // 
            this.pnlMgoSatTop.AutoSize = true;
            this.pnlMgoSatTop.Controls.Add(this.pnlMgoSatSample);
            this.pnlMgoSatTop.Controls.Add(this.pnlMgoSatEstimated);
            this.pnlMgoSatTop.Controls.Add(this.pnlMgoSatTitles);
            this.pnlMgoSatTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMgoSatTop.Location = new System.Drawing.Point(0, 0);
            this.pnlMgoSatTop.Name = "pnlMgoSatTop";
            this.pnlMgoSatTop.Size = new System.Drawing.Size(877, 89);
            this.pnlMgoSatTop.TabIndex = 42;
            // 
            // pnlMgoSatSample
            // 
            this.pnlMgoSatSample.Controls.Add(this.rdbMgoSatSample);
            this.pnlMgoSatSample.Controls.Add(this.lblPct2);
            this.pnlMgoSatSample.Controls.Add(this.lblMgoSatSample);
            this.pnlMgoSatSample.Controls.Add(this.dplySampleAl2O3);
            this.pnlMgoSatSample.Controls.Add(this.dplySampleCaO);
            this.pnlMgoSatSample.Controls.Add(this.dplySampleFeO);
            this.pnlMgoSatSample.Controls.Add(this.dplySampleCr2O3);
            this.pnlMgoSatSample.Controls.Add(this.dplySampleV2O5);
            this.pnlMgoSatSample.Controls.Add(this.dplySampleMgO);
            this.pnlMgoSatSample.Controls.Add(this.dplySampleTiO2);
            this.pnlMgoSatSample.Controls.Add(this.dplySampleMnO);
            this.pnlMgoSatSample.Controls.Add(this.dplySampleSiO2);
            this.pnlMgoSatSample.Controls.Add(this.dplySampleP2O5);
            this.pnlMgoSatSample.Controls.Add(this.dplySampleS);
            this.pnlMgoSatSample.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMgoSatSample.Location = new System.Drawing.Point(0, 55);
            this.pnlMgoSatSample.Name = "pnlMgoSatSample";
            this.pnlMgoSatSample.Size = new System.Drawing.Size(877, 34);
            this.pnlMgoSatSample.TabIndex = 41;
            // 
            // rdbMgoSatSample
            // 
            this.rdbMgoSatSample.AutoSize = true;
            this.rdbMgoSatSample.BackColor = System.Drawing.Color.Transparent;
            this.rdbMgoSatSample.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbMgoSatSample.ForeColor = System.Drawing.Color.Black;
            this.rdbMgoSatSample.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbMgoSatSample.Location = new System.Drawing.Point(2, 8);
            this.rdbMgoSatSample.Name = "rdbMgoSatSample";
            this.rdbMgoSatSample.Size = new System.Drawing.Size(77, 18);
            this.rdbMgoSatSample.TabIndex = 46;
            this.rdbMgoSatSample.TabStop = true;
            this.rdbMgoSatSample.Text = "Sample";
            this.rdbMgoSatSample.UseVisualStyleBackColor = false;
            // 
            // lblPct2
            // 
            this.lblPct2.BackColor2 = System.Drawing.Color.White;
            this.lblPct2.BorderColor = System.Drawing.Color.DimGray;
            this.lblPct2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPct2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblPct2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPct2.Location = new System.Drawing.Point(912, 3);
            this.lblPct2.Name = "lblPct2";
            this.lblPct2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblPct2.Size = new System.Drawing.Size(17, 28);
            this.lblPct2.TabIndex = 45;
            this.lblPct2.Text = "%";
            this.lblPct2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMgoSatSample
            // 
            this.lblMgoSatSample.BackColor2 = System.Drawing.Color.White;
            this.lblMgoSatSample.BorderColor = System.Drawing.Color.DimGray;
            this.lblMgoSatSample.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMgoSatSample.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblMgoSatSample.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMgoSatSample.Location = new System.Drawing.Point(3, 3);
            this.lblMgoSatSample.Name = "lblMgoSatSample";
            this.lblMgoSatSample.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblMgoSatSample.Size = new System.Drawing.Size(78, 28);
            this.lblMgoSatSample.TabIndex = 40;
            this.lblMgoSatSample.Text = "Sample";
            this.lblMgoSatSample.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dplySampleAl2O3
            // 
            this.dplySampleAl2O3.DataSourcePath = "Temp.SlagSample.Al2O3";
            this.dplySampleAl2O3.Format = "0.00";
            this.dplySampleAl2O3.Location = new System.Drawing.Point(97, 3);
            this.dplySampleAl2O3.Name = "dplySampleAl2O3";
            this.dplySampleAl2O3.NumberColor = System.Drawing.Color.GreenYellow;
            this.dplySampleAl2O3.Size = new System.Drawing.Size(73, 28);
            this.dplySampleAl2O3.TabIndex = 28;
            this.dplySampleAl2O3.Text = "numericDisplay1";
            // 
            // dplySampleCaO
            // 
            this.dplySampleCaO.DataSourcePath = "Temp.SlagSample.CaO";
            this.dplySampleCaO.Format = "0.00";
            this.dplySampleCaO.Location = new System.Drawing.Point(171, 3);
            this.dplySampleCaO.Name = "dplySampleCaO";
            this.dplySampleCaO.NumberColor = System.Drawing.Color.GreenYellow;
            this.dplySampleCaO.Size = new System.Drawing.Size(73, 28);
            this.dplySampleCaO.TabIndex = 29;
            this.dplySampleCaO.Text = "numericDisplay1";
            // 
            // dplySampleFeO
            // 
            this.dplySampleFeO.DataSourcePath = "Temp.SlagSample.FeO";
            this.dplySampleFeO.Format = "0.00";
            this.dplySampleFeO.Location = new System.Drawing.Point(837, 3);
            this.dplySampleFeO.Name = "dplySampleFeO";
            this.dplySampleFeO.NumberColor = System.Drawing.Color.GreenYellow;
            this.dplySampleFeO.Size = new System.Drawing.Size(73, 28);
            this.dplySampleFeO.TabIndex = 38;
            this.dplySampleFeO.Text = "numericDisplay1";
            // 
            // dplySampleCr2O3
            // 
            this.dplySampleCr2O3.DataSourcePath = "Temp.SlagSample.Cr2O3";
            this.dplySampleCr2O3.Format = "0.00";
            this.dplySampleCr2O3.Location = new System.Drawing.Point(245, 3);
            this.dplySampleCr2O3.Name = "dplySampleCr2O3";
            this.dplySampleCr2O3.NumberColor = System.Drawing.Color.GreenYellow;
            this.dplySampleCr2O3.Size = new System.Drawing.Size(73, 28);
            this.dplySampleCr2O3.TabIndex = 30;
            this.dplySampleCr2O3.Text = "numericDisplay1";
            // 
            // dplySampleV2O5
            // 
            this.dplySampleV2O5.DataSourcePath = "Temp.SlagSample.V2O5";
            this.dplySampleV2O5.Format = "0.00";
            this.dplySampleV2O5.Location = new System.Drawing.Point(763, 3);
            this.dplySampleV2O5.Name = "dplySampleV2O5";
            this.dplySampleV2O5.NumberColor = System.Drawing.Color.GreenYellow;
            this.dplySampleV2O5.Size = new System.Drawing.Size(73, 28);
            this.dplySampleV2O5.TabIndex = 37;
            this.dplySampleV2O5.Text = "numericDisplay1";
            // 
            // dplySampleMgO
            // 
            this.dplySampleMgO.DataSourcePath = "Temp.SlagSample.MgO";
            this.dplySampleMgO.Format = "0.00";
            this.dplySampleMgO.Location = new System.Drawing.Point(319, 3);
            this.dplySampleMgO.Name = "dplySampleMgO";
            this.dplySampleMgO.NumberColor = System.Drawing.Color.GreenYellow;
            this.dplySampleMgO.Size = new System.Drawing.Size(73, 28);
            this.dplySampleMgO.TabIndex = 31;
            this.dplySampleMgO.Text = "numericDisplay1";
            // 
            // dplySampleTiO2
            // 
            this.dplySampleTiO2.DataSourcePath = "Temp.SlagSample.TiO2";
            this.dplySampleTiO2.Format = "0.00";
            this.dplySampleTiO2.Location = new System.Drawing.Point(689, 3);
            this.dplySampleTiO2.Name = "dplySampleTiO2";
            this.dplySampleTiO2.NumberColor = System.Drawing.Color.GreenYellow;
            this.dplySampleTiO2.Size = new System.Drawing.Size(73, 28);
            this.dplySampleTiO2.TabIndex = 36;
            this.dplySampleTiO2.Text = "numericDisplay1";
            // 
            // dplySampleMnO
            // 
            this.dplySampleMnO.DataSourcePath = "Temp.SlagSample.MnO";
            this.dplySampleMnO.Format = "0.00";
            this.dplySampleMnO.Location = new System.Drawing.Point(393, 3);
            this.dplySampleMnO.Name = "dplySampleMnO";
            this.dplySampleMnO.NumberColor = System.Drawing.Color.GreenYellow;
            this.dplySampleMnO.Size = new System.Drawing.Size(73, 28);
            this.dplySampleMnO.TabIndex = 32;
            this.dplySampleMnO.Text = "numericDisplay1";
            // 
            // dplySampleSiO2
            // 
            this.dplySampleSiO2.DataSourcePath = "Temp.SlagSample.SiO2";
            this.dplySampleSiO2.Format = "0.00";
            this.dplySampleSiO2.Location = new System.Drawing.Point(615, 3);
            this.dplySampleSiO2.Name = "dplySampleSiO2";
            this.dplySampleSiO2.NumberColor = System.Drawing.Color.GreenYellow;
            this.dplySampleSiO2.Size = new System.Drawing.Size(73, 28);
            this.dplySampleSiO2.TabIndex = 35;
            this.dplySampleSiO2.Text = "numericDisplay1";
            // 
            // dplySampleP2O5
            // 
            this.dplySampleP2O5.DataSourcePath = "Temp.SlagSample.P2O5";
            this.dplySampleP2O5.Format = "0.00";
            this.dplySampleP2O5.Location = new System.Drawing.Point(467, 3);
            this.dplySampleP2O5.Name = "dplySampleP2O5";
            this.dplySampleP2O5.NumberColor = System.Drawing.Color.GreenYellow;
            this.dplySampleP2O5.Size = new System.Drawing.Size(73, 28);
            this.dplySampleP2O5.TabIndex = 33;
            this.dplySampleP2O5.Text = "numericDisplay1";
            // 
            // dplySampleS
            // 
            this.dplySampleS.DataSourcePath = "Temp.SlagSample.S";
            this.dplySampleS.Format = "0.00";
            this.dplySampleS.Location = new System.Drawing.Point(541, 3);
            this.dplySampleS.Name = "dplySampleS";
            this.dplySampleS.NumberColor = System.Drawing.Color.GreenYellow;
            this.dplySampleS.Size = new System.Drawing.Size(73, 28);
            this.dplySampleS.TabIndex = 34;
            this.dplySampleS.Text = "numericDisplay1";
            // 
            // pnlMgoSatEstimated
            // 
            this.pnlMgoSatEstimated.Controls.Add(this.rdbMgoSatEstimated);
            this.pnlMgoSatEstimated.Controls.Add(this.lblPct);
            this.pnlMgoSatEstimated.Controls.Add(this.lblMgoSatEstimated);
            this.pnlMgoSatEstimated.Controls.Add(this.dplyAl2O3);
            this.pnlMgoSatEstimated.Controls.Add(this.dplyCaO);
            this.pnlMgoSatEstimated.Controls.Add(this.dplyCr2O3);
            this.pnlMgoSatEstimated.Controls.Add(this.dplyMgO);
            this.pnlMgoSatEstimated.Controls.Add(this.dplyMnO);
            this.pnlMgoSatEstimated.Controls.Add(this.dplyP2O5);
            this.pnlMgoSatEstimated.Controls.Add(this.dplyS);
            this.pnlMgoSatEstimated.Controls.Add(this.dplySiO2);
            this.pnlMgoSatEstimated.Controls.Add(this.dplyTiO2);
            this.pnlMgoSatEstimated.Controls.Add(this.dplyFeO);
            this.pnlMgoSatEstimated.Controls.Add(this.dplyV2O5);
            this.pnlMgoSatEstimated.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMgoSatEstimated.Location = new System.Drawing.Point(0, 21);
            this.pnlMgoSatEstimated.Name = "pnlMgoSatEstimated";
            this.pnlMgoSatEstimated.Size = new System.Drawing.Size(877, 34);
            this.pnlMgoSatEstimated.TabIndex = 42;
            // 
            // rdbMgoSatEstimated
            // 
            this.rdbMgoSatEstimated.AutoSize = true;
            this.rdbMgoSatEstimated.BackColor = System.Drawing.Color.Transparent;
            this.rdbMgoSatEstimated.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbMgoSatEstimated.ForeColor = System.Drawing.Color.Black;
            this.rdbMgoSatEstimated.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdbMgoSatEstimated.Location = new System.Drawing.Point(2, 8);
            this.rdbMgoSatEstimated.Name = "rdbMgoSatEstimated";
            this.rdbMgoSatEstimated.Size = new System.Drawing.Size(95, 18);
            this.rdbMgoSatEstimated.TabIndex = 43;
            this.rdbMgoSatEstimated.TabStop = true;
            this.rdbMgoSatEstimated.Text = "Estimated";
            this.rdbMgoSatEstimated.UseVisualStyleBackColor = false;
            // 
            // lblPct
            // 
            this.lblPct.BackColor2 = System.Drawing.Color.White;
            this.lblPct.BorderColor = System.Drawing.Color.DimGray;
            this.lblPct.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPct.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblPct.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPct.Location = new System.Drawing.Point(909, 3);
            this.lblPct.Name = "lblPct";
            this.lblPct.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblPct.Size = new System.Drawing.Size(20, 28);
            this.lblPct.TabIndex = 44;
            this.lblPct.Text = "%";
            this.lblPct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMgoSatEstimated
            // 
            this.lblMgoSatEstimated.BackColor2 = System.Drawing.Color.White;
            this.lblMgoSatEstimated.BorderColor = System.Drawing.Color.DimGray;
            this.lblMgoSatEstimated.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMgoSatEstimated.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblMgoSatEstimated.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMgoSatEstimated.Location = new System.Drawing.Point(3, 3);
            this.lblMgoSatEstimated.Name = "lblMgoSatEstimated";
            this.lblMgoSatEstimated.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblMgoSatEstimated.Size = new System.Drawing.Size(78, 28);
            this.lblMgoSatEstimated.TabIndex = 39;
            this.lblMgoSatEstimated.Text = "Estimated";
            this.lblMgoSatEstimated.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dplyAl2O3
            // 
            this.dplyAl2O3.DataSourcePath = "SlagAnalysis.Al2O3";
            this.dplyAl2O3.Format = "0.00";
            this.dplyAl2O3.Location = new System.Drawing.Point(97, 3);
            this.dplyAl2O3.Name = "dplyAl2O3";
            this.dplyAl2O3.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyAl2O3.Size = new System.Drawing.Size(73, 28);
            this.dplyAl2O3.TabIndex = 5;
            this.dplyAl2O3.Text = "numericDisplay1";
            // 
            // dplyCaO
            // 
            this.dplyCaO.DataSourcePath = "SlagAnalysis.CaO";
            this.dplyCaO.Format = "0.00";
            this.dplyCaO.Location = new System.Drawing.Point(171, 3);
            this.dplyCaO.Name = "dplyCaO";
            this.dplyCaO.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyCaO.Size = new System.Drawing.Size(73, 28);
            this.dplyCaO.TabIndex = 7;
            this.dplyCaO.Text = "numericDisplay1";
            // 
            // dplyCr2O3
            // 
            this.dplyCr2O3.DataSourcePath = "SlagAnalysis.Cr2O3";
            this.dplyCr2O3.Format = "0.00";
            this.dplyCr2O3.Location = new System.Drawing.Point(245, 3);
            this.dplyCr2O3.Name = "dplyCr2O3";
            this.dplyCr2O3.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyCr2O3.Size = new System.Drawing.Size(73, 28);
            this.dplyCr2O3.TabIndex = 9;
            this.dplyCr2O3.Text = "numericDisplay1";
            // 
            // dplyMgO
            // 
            this.dplyMgO.DataSourcePath = "SlagAnalysis.MgO";
            this.dplyMgO.Format = "0.00";
            this.dplyMgO.Location = new System.Drawing.Point(319, 3);
            this.dplyMgO.Name = "dplyMgO";
            this.dplyMgO.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyMgO.Size = new System.Drawing.Size(73, 28);
            this.dplyMgO.TabIndex = 11;
            this.dplyMgO.Text = "numericDisplay1";
            // 
            // dplyMnO
            // 
            this.dplyMnO.DataSourcePath = "SlagAnalysis.MnO";
            this.dplyMnO.Format = "0.00";
            this.dplyMnO.Location = new System.Drawing.Point(393, 3);
            this.dplyMnO.Name = "dplyMnO";
            this.dplyMnO.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyMnO.Size = new System.Drawing.Size(73, 28);
            this.dplyMnO.TabIndex = 13;
            this.dplyMnO.Text = "numericDisplay1";
            // 
            // dplyP2O5
            // 
            this.dplyP2O5.DataSourcePath = "SlagAnalysis.P2O5";
            this.dplyP2O5.Format = "0.00";
            this.dplyP2O5.Location = new System.Drawing.Point(467, 3);
            this.dplyP2O5.Name = "dplyP2O5";
            this.dplyP2O5.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyP2O5.Size = new System.Drawing.Size(73, 28);
            this.dplyP2O5.TabIndex = 15;
            this.dplyP2O5.Text = "numericDisplay1";
            // 
            // dplyS
            // 
            this.dplyS.DataSourcePath = "SlagAnalysis.S";
            this.dplyS.Format = "0.00";
            this.dplyS.Location = new System.Drawing.Point(541, 3);
            this.dplyS.Name = "dplyS";
            this.dplyS.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyS.Size = new System.Drawing.Size(73, 28);
            this.dplyS.TabIndex = 17;
            this.dplyS.Text = "numericDisplay1";
            // 
            // dplySiO2
            // 
            this.dplySiO2.DataSourcePath = "SlagAnalysis.SiO2";
            this.dplySiO2.Format = "0.00";
            this.dplySiO2.Location = new System.Drawing.Point(615, 3);
            this.dplySiO2.Name = "dplySiO2";
            this.dplySiO2.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplySiO2.Size = new System.Drawing.Size(73, 28);
            this.dplySiO2.TabIndex = 19;
            this.dplySiO2.Text = "numericDisplay1";
            // 
            // dplyTiO2
            // 
            this.dplyTiO2.DataSourcePath = "SlagAnalysis.TiO2";
            this.dplyTiO2.Format = "0.00";
            this.dplyTiO2.Location = new System.Drawing.Point(689, 3);
            this.dplyTiO2.Name = "dplyTiO2";
            this.dplyTiO2.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyTiO2.Size = new System.Drawing.Size(73, 28);
            this.dplyTiO2.TabIndex = 21;
            this.dplyTiO2.Text = "numericDisplay1";
            // 
            // dplyFeO
            // 
            this.dplyFeO.DataSourcePath = "SlagAnalysis.FeO";
            this.dplyFeO.Format = "0.00";
            this.dplyFeO.Location = new System.Drawing.Point(837, 3);
            this.dplyFeO.Name = "dplyFeO";
            this.dplyFeO.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyFeO.Size = new System.Drawing.Size(73, 28);
            this.dplyFeO.TabIndex = 25;
            this.dplyFeO.Text = "numericDisplay1";
            // 
            // dplyV2O5
            // 
            this.dplyV2O5.DataSourcePath = "SlagAnalysis.V2O5";
            this.dplyV2O5.Format = "0.00";
            this.dplyV2O5.Location = new System.Drawing.Point(763, 3);
            this.dplyV2O5.Name = "dplyV2O5";
            this.dplyV2O5.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyV2O5.Size = new System.Drawing.Size(73, 28);
            this.dplyV2O5.TabIndex = 23;
            this.dplyV2O5.Text = "numericDisplay1";
            // 
            // pnlMgoSatTitles
            // 
            this.pnlMgoSatTitles.Controls.Add(this.lblAl2O3);
            this.pnlMgoSatTitles.Controls.Add(this.lblV2O5);
            this.pnlMgoSatTitles.Controls.Add(this.lblTiO2);
            this.pnlMgoSatTitles.Controls.Add(this.lblFeO);
            this.pnlMgoSatTitles.Controls.Add(this.lblCaO);
            this.pnlMgoSatTitles.Controls.Add(this.lblSiO2);
            this.pnlMgoSatTitles.Controls.Add(this.lblCr2O3);
            this.pnlMgoSatTitles.Controls.Add(this.lblS);
            this.pnlMgoSatTitles.Controls.Add(this.lblMgO);
            this.pnlMgoSatTitles.Controls.Add(this.lblP2O5);
            this.pnlMgoSatTitles.Controls.Add(this.lblMnO);
            this.pnlMgoSatTitles.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMgoSatTitles.Location = new System.Drawing.Point(0, 0);
            this.pnlMgoSatTitles.Name = "pnlMgoSatTitles";
            this.pnlMgoSatTitles.Size = new System.Drawing.Size(877, 21);
            this.pnlMgoSatTitles.TabIndex = 43;
            // 
            // lblAl2O3
            // 
            this.lblAl2O3.BackColor2 = System.Drawing.Color.White;
            this.lblAl2O3.BorderColor = System.Drawing.Color.DimGray;
            this.lblAl2O3.Font = new System.Drawing.Font("Royal Society of Chemistry", 9.749999F, System.Drawing.FontStyle.Bold);
            this.lblAl2O3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAl2O3.Location = new System.Drawing.Point(96, 1);
            this.lblAl2O3.Name = "lblAl2O3";
            this.lblAl2O3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblAl2O3.Size = new System.Drawing.Size(70, 20);
            this.lblAl2O3.TabIndex = 4;
            this.lblAl2O3.Text = "Al¿OÀ";
            this.lblAl2O3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblV2O5
            // 
            this.lblV2O5.BackColor2 = System.Drawing.Color.White;
            this.lblV2O5.BorderColor = System.Drawing.Color.DimGray;
            this.lblV2O5.Font = new System.Drawing.Font("Royal Society of Chemistry", 9.749999F, System.Drawing.FontStyle.Bold);
            this.lblV2O5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblV2O5.Location = new System.Drawing.Point(717, 1);
            this.lblV2O5.Name = "lblV2O5";
            this.lblV2O5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblV2O5.Size = new System.Drawing.Size(70, 20);
            this.lblV2O5.TabIndex = 22;
            this.lblV2O5.Text = "V¿OÂ";
            this.lblV2O5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTiO2
            // 
            this.lblTiO2.BackColor2 = System.Drawing.Color.White;
            this.lblTiO2.BorderColor = System.Drawing.Color.DimGray;
            this.lblTiO2.Font = new System.Drawing.Font("Royal Society of Chemistry", 9.749999F, System.Drawing.FontStyle.Bold);
            this.lblTiO2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTiO2.Location = new System.Drawing.Point(648, 1);
            this.lblTiO2.Name = "lblTiO2";
            this.lblTiO2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblTiO2.Size = new System.Drawing.Size(70, 20);
            this.lblTiO2.TabIndex = 20;
            this.lblTiO2.Text = "TiO₂";
            this.lblTiO2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblFeO
            // 
            this.lblFeO.BackColor2 = System.Drawing.Color.White;
            this.lblFeO.BorderColor = System.Drawing.Color.DimGray;
            this.lblFeO.Font = new System.Drawing.Font("Royal Society of Chemistry", 9.749999F, System.Drawing.FontStyle.Bold);
            this.lblFeO.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFeO.Location = new System.Drawing.Point(786, 1);
            this.lblFeO.Name = "lblFeO";
            this.lblFeO.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblFeO.Size = new System.Drawing.Size(70, 20);
            this.lblFeO.TabIndex = 24;
            this.lblFeO.Text = "FeO";
            this.lblFeO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCaO
            // 
            this.lblCaO.BackColor2 = System.Drawing.Color.White;
            this.lblCaO.BorderColor = System.Drawing.Color.DimGray;
            this.lblCaO.Font = new System.Drawing.Font("Royal Society of Chemistry", 9.749999F, System.Drawing.FontStyle.Bold);
            this.lblCaO.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCaO.Location = new System.Drawing.Point(165, 1);
            this.lblCaO.Name = "lblCaO";
            this.lblCaO.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblCaO.Size = new System.Drawing.Size(70, 20);
            this.lblCaO.TabIndex = 6;
            this.lblCaO.Text = "CaO";
            this.lblCaO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSiO2
            // 
            this.lblSiO2.BackColor2 = System.Drawing.Color.White;
            this.lblSiO2.BorderColor = System.Drawing.Color.DimGray;
            this.lblSiO2.Font = new System.Drawing.Font("Royal Society of Chemistry", 9.749999F, System.Drawing.FontStyle.Bold);
            this.lblSiO2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSiO2.Location = new System.Drawing.Point(579, 1);
            this.lblSiO2.Name = "lblSiO2";
            this.lblSiO2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblSiO2.Size = new System.Drawing.Size(70, 20);
            this.lblSiO2.TabIndex = 18;
            this.lblSiO2.Text = "SiO₂";
            this.lblSiO2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCr2O3
            // 
            this.lblCr2O3.BackColor2 = System.Drawing.Color.White;
            this.lblCr2O3.BorderColor = System.Drawing.Color.DimGray;
            this.lblCr2O3.Font = new System.Drawing.Font("Royal Society of Chemistry", 9.749999F, System.Drawing.FontStyle.Bold);
            this.lblCr2O3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCr2O3.Location = new System.Drawing.Point(234, 1);
            this.lblCr2O3.Name = "lblCr2O3";
            this.lblCr2O3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblCr2O3.Size = new System.Drawing.Size(70, 20);
            this.lblCr2O3.TabIndex = 8;
            this.lblCr2O3.Text = "Cr¿OÀ";
            this.lblCr2O3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblS
            // 
            this.lblS.BackColor2 = System.Drawing.Color.White;
            this.lblS.BorderColor = System.Drawing.Color.DimGray;
            this.lblS.Font = new System.Drawing.Font("Royal Society of Chemistry", 9.749999F, System.Drawing.FontStyle.Bold);
            this.lblS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblS.Location = new System.Drawing.Point(510, 1);
            this.lblS.Name = "lblS";
            this.lblS.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblS.Size = new System.Drawing.Size(70, 20);
            this.lblS.TabIndex = 16;
            this.lblS.Text = "S";
            this.lblS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMgO
            // 
            this.lblMgO.BackColor2 = System.Drawing.Color.White;
            this.lblMgO.BorderColor = System.Drawing.Color.DimGray;
            this.lblMgO.Font = new System.Drawing.Font("Royal Society of Chemistry", 9.749999F, System.Drawing.FontStyle.Bold);
            this.lblMgO.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMgO.Location = new System.Drawing.Point(303, 1);
            this.lblMgO.Name = "lblMgO";
            this.lblMgO.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblMgO.Size = new System.Drawing.Size(70, 20);
            this.lblMgO.TabIndex = 10;
            this.lblMgO.Text = "MgO";
            this.lblMgO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblP2O5
            // 
            this.lblP2O5.BackColor2 = System.Drawing.Color.White;
            this.lblP2O5.BorderColor = System.Drawing.Color.DimGray;
            this.lblP2O5.Font = new System.Drawing.Font("Royal Society of Chemistry", 9.749999F, System.Drawing.FontStyle.Bold);
            this.lblP2O5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblP2O5.Location = new System.Drawing.Point(441, 1);
            this.lblP2O5.Name = "lblP2O5";
            this.lblP2O5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblP2O5.Size = new System.Drawing.Size(70, 20);
            this.lblP2O5.TabIndex = 14;
            this.lblP2O5.Text = "P¿OÂ";
            this.lblP2O5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMnO
            // 
            this.lblMnO.BackColor2 = System.Drawing.Color.White;
            this.lblMnO.BorderColor = System.Drawing.Color.DimGray;
            this.lblMnO.Font = new System.Drawing.Font("Royal Society of Chemistry", 9.749999F, System.Drawing.FontStyle.Bold);
            this.lblMnO.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMnO.Location = new System.Drawing.Point(372, 1);
            this.lblMnO.Name = "lblMnO";
            this.lblMnO.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblMnO.Size = new System.Drawing.Size(70, 20);
            this.lblMnO.TabIndex = 12;
            this.lblMnO.Text = "MnO";
            this.lblMnO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // customGroupBox2
            // 
            this.customGroupBox2.Controls.Add(this.numericDisplay16);
            this.customGroupBox2.Controls.Add(this.numericDisplay17);
            this.customGroupBox2.Controls.Add(this.numericDisplay14);
            this.customGroupBox2.Controls.Add(this.numericDisplay15);
            this.customGroupBox2.Controls.Add(this.numericDisplay12);
            this.customGroupBox2.Controls.Add(this.numericDisplay13);
            this.customGroupBox2.Controls.Add(this.numericDisplay10);
            this.customGroupBox2.Controls.Add(this.numericDisplay11);
            this.customGroupBox2.Controls.Add(this.numericDisplay8);
            this.customGroupBox2.Controls.Add(this.numericDisplay9);
            this.customGroupBox2.Controls.Add(this.numericDisplay6);
            this.customGroupBox2.Controls.Add(this.numericDisplay7);
            this.customGroupBox2.Controls.Add(this.numericDisplay4);
            this.customGroupBox2.Controls.Add(this.numericDisplay5);
            this.customGroupBox2.Controls.Add(this.numericDisplay2);
            this.customGroupBox2.Controls.Add(this.numericDisplay3);
            this.customGroupBox2.Controls.Add(this.customLabel17);
            this.customGroupBox2.Controls.Add(this.customLabel16);
            this.customGroupBox2.Controls.Add(this.customLabel15);
            this.customGroupBox2.Controls.Add(this.customLabel14);
            this.customGroupBox2.Controls.Add(this.customLabel13);
            this.customGroupBox2.Controls.Add(this.customLabel12);
            this.customGroupBox2.Controls.Add(this.customLabel11);
            this.customGroupBox2.Controls.Add(this.customLabel10);
            this.customGroupBox2.Controls.Add(this.customLabel1);
            this.customGroupBox2.Controls.Add(this.customLabel9);
            this.customGroupBox2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customGroupBox2.Location = new System.Drawing.Point(534, 3);
            this.customGroupBox2.Name = "customGroupBox2";
            this.customGroupBox2.Size = new System.Drawing.Size(338, 368);
            this.customGroupBox2.TabIndex = 39;
            this.customGroupBox2.Title = "Slag Analysis";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.panel15);
            this.flowLayoutPanel1.Controls.Add(this.bevelControl11);
            this.flowLayoutPanel1.Controls.Add(this.panel5);
            this.flowLayoutPanel1.Controls.Add(this.panel6);
            this.flowLayoutPanel1.Controls.Add(this.panel7);
            this.flowLayoutPanel1.Controls.Add(this.panel8);
            this.flowLayoutPanel1.Controls.Add(this.panel9);
            this.flowLayoutPanel1.Controls.Add(this.panel10);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 55);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(125, 236);
            this.flowLayoutPanel1.TabIndex = 15;
            // 
            // customLabel2
            // 
            this.customLabel2.BackColor2 = System.Drawing.Color.White;
            this.customLabel2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel2.Font = new System.Drawing.Font("Royal Society of Chemistry", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customLabel2.Location = new System.Drawing.Point(3, 33);
            this.customLabel2.Name = "customLabel2";
            this.customLabel2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.customLabel2.Size = new System.Drawing.Size(114, 19);
            this.customLabel2.TabIndex = 61;
            this.customLabel2.Text = "Burners";
            this.customLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customCheckBox1
            // 
            this.customCheckBox1.AutoSize = true;
            this.customCheckBox1.BackColor2 = System.Drawing.Color.Transparent;
            this.customCheckBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customCheckBox1.Font2 = new System.Drawing.Font("Arial", 12F);
            this.customCheckBox1.ForeColor = System.Drawing.Color.Black;
            this.customCheckBox1.Location = new System.Drawing.Point(6, 3);
            this.customCheckBox1.Name = "customCheckBox1";
            this.customCheckBox1.Size = new System.Drawing.Size(47, 18);
            this.customCheckBox1.TabIndex = 62;
            this.customCheckBox1.Text = "B1";
            this.customCheckBox1.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.bevelControl1);
            this.panel5.Controls.Add(this.customCheckBox1);
            this.panel5.Location = new System.Drawing.Point(5, 49);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(92, 30);
            this.panel5.TabIndex = 63;
            // 
            // bevelControl1
            // 
            this.bevelControl1.BackColor = System.Drawing.Color.OrangeRed;
            this.bevelControl1.BevelType = Burners.Widgets.BevelType.M;
            this.bevelControl1.Location = new System.Drawing.Point(59, 3);
            this.bevelControl1.Name = "bevelControl1";
            this.bevelControl1.Size = new System.Drawing.Size(19, 21);
            this.bevelControl1.TabIndex = 63;
            this.bevelControl1.Text = "bevelControl1";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.bevelControl2);
            this.panel6.Controls.Add(this.customCheckBox2);
            this.panel6.Location = new System.Drawing.Point(5, 85);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(92, 30);
            this.panel6.TabIndex = 64;
            // 
            // bevelControl2
            // 
            this.bevelControl2.BackColor = System.Drawing.Color.SaddleBrown;
            this.bevelControl2.BevelType = Burners.Widgets.BevelType.M;
            this.bevelControl2.Location = new System.Drawing.Point(59, 3);
            this.bevelControl2.Name = "bevelControl2";
            this.bevelControl2.Size = new System.Drawing.Size(19, 21);
            this.bevelControl2.TabIndex = 63;
            this.bevelControl2.Text = "bevelControl2";
            // 
            // customCheckBox2
            // 
            this.customCheckBox2.AutoSize = true;
            this.customCheckBox2.BackColor2 = System.Drawing.Color.Transparent;
            this.customCheckBox2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customCheckBox2.Font2 = new System.Drawing.Font("Arial", 12F);
            this.customCheckBox2.ForeColor = System.Drawing.Color.Black;
            this.customCheckBox2.Location = new System.Drawing.Point(6, 3);
            this.customCheckBox2.Name = "customCheckBox2";
            this.customCheckBox2.Size = new System.Drawing.Size(47, 18);
            this.customCheckBox2.TabIndex = 62;
            this.customCheckBox2.Text = "B2";
            this.customCheckBox2.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.bevelControl3);
            this.panel7.Controls.Add(this.customCheckBox3);
            this.panel7.Location = new System.Drawing.Point(5, 121);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(92, 30);
            this.panel7.TabIndex = 65;
            // 
            // bevelControl3
            // 
            this.bevelControl3.BackColor = System.Drawing.Color.DarkCyan;
            this.bevelControl3.BevelType = Burners.Widgets.BevelType.M;
            this.bevelControl3.Location = new System.Drawing.Point(59, 3);
            this.bevelControl3.Name = "bevelControl3";
            this.bevelControl3.Size = new System.Drawing.Size(19, 21);
            this.bevelControl3.TabIndex = 63;
            this.bevelControl3.Text = "bevelControl3";
            // 
            // customCheckBox3
            // 
            this.customCheckBox3.AutoSize = true;
            this.customCheckBox3.BackColor2 = System.Drawing.Color.Transparent;
            this.customCheckBox3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customCheckBox3.Font2 = new System.Drawing.Font("Arial", 12F);
            this.customCheckBox3.ForeColor = System.Drawing.Color.Black;
            this.customCheckBox3.Location = new System.Drawing.Point(6, 3);
            this.customCheckBox3.Name = "customCheckBox3";
            this.customCheckBox3.Size = new System.Drawing.Size(47, 18);
            this.customCheckBox3.TabIndex = 62;
            this.customCheckBox3.Text = "B3";
            this.customCheckBox3.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.bevelControl4);
            this.panel8.Controls.Add(this.customCheckBox4);
            this.panel8.Location = new System.Drawing.Point(5, 157);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(92, 30);
            this.panel8.TabIndex = 66;
            // 
            // bevelControl4
            // 
            this.bevelControl4.BackColor = System.Drawing.Color.MediumSpringGreen;
            this.bevelControl4.BevelType = Burners.Widgets.BevelType.M;
            this.bevelControl4.Location = new System.Drawing.Point(59, 3);
            this.bevelControl4.Name = "bevelControl4";
            this.bevelControl4.Size = new System.Drawing.Size(19, 21);
            this.bevelControl4.TabIndex = 63;
            this.bevelControl4.Text = "bevelControl4";
            // 
            // customCheckBox4
            // 
            this.customCheckBox4.AutoSize = true;
            this.customCheckBox4.BackColor2 = System.Drawing.Color.Transparent;
            this.customCheckBox4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customCheckBox4.Font2 = new System.Drawing.Font("Arial", 12F);
            this.customCheckBox4.ForeColor = System.Drawing.Color.Black;
            this.customCheckBox4.Location = new System.Drawing.Point(6, 3);
            this.customCheckBox4.Name = "customCheckBox4";
            this.customCheckBox4.Size = new System.Drawing.Size(47, 18);
            this.customCheckBox4.TabIndex = 62;
            this.customCheckBox4.Text = "B4";
            this.customCheckBox4.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.bevelControl5);
            this.panel9.Controls.Add(this.customCheckBox5);
            this.panel9.Location = new System.Drawing.Point(5, 193);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(92, 30);
            this.panel9.TabIndex = 67;
            // 
            // bevelControl5
            // 
            this.bevelControl5.BackColor = System.Drawing.Color.MidnightBlue;
            this.bevelControl5.BevelType = Burners.Widgets.BevelType.M;
            this.bevelControl5.Location = new System.Drawing.Point(59, 3);
            this.bevelControl5.Name = "bevelControl5";
            this.bevelControl5.Size = new System.Drawing.Size(19, 21);
            this.bevelControl5.TabIndex = 63;
            this.bevelControl5.Text = "bevelControl5";
            // 
            // customCheckBox5
            // 
            this.customCheckBox5.AutoSize = true;
            this.customCheckBox5.BackColor2 = System.Drawing.Color.Transparent;
            this.customCheckBox5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customCheckBox5.Font2 = new System.Drawing.Font("Arial", 12F);
            this.customCheckBox5.ForeColor = System.Drawing.Color.Black;
            this.customCheckBox5.Location = new System.Drawing.Point(6, 3);
            this.customCheckBox5.Name = "customCheckBox5";
            this.customCheckBox5.Size = new System.Drawing.Size(47, 18);
            this.customCheckBox5.TabIndex = 62;
            this.customCheckBox5.Text = "B5";
            this.customCheckBox5.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.bevelControl6);
            this.panel10.Controls.Add(this.customCheckBox6);
            this.panel10.Location = new System.Drawing.Point(5, 229);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(92, 30);
            this.panel10.TabIndex = 68;
            // 
            // bevelControl6
            // 
            this.bevelControl6.BackColor = System.Drawing.Color.DarkMagenta;
            this.bevelControl6.BevelType = Burners.Widgets.BevelType.M;
            this.bevelControl6.Location = new System.Drawing.Point(59, 3);
            this.bevelControl6.Name = "bevelControl6";
            this.bevelControl6.Size = new System.Drawing.Size(19, 21);
            this.bevelControl6.TabIndex = 63;
            this.bevelControl6.Text = "bevelControl6";
            // 
            // customCheckBox6
            // 
            this.customCheckBox6.AutoSize = true;
            this.customCheckBox6.BackColor2 = System.Drawing.Color.Transparent;
            this.customCheckBox6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customCheckBox6.Font2 = new System.Drawing.Font("Arial", 12F);
            this.customCheckBox6.ForeColor = System.Drawing.Color.Black;
            this.customCheckBox6.Location = new System.Drawing.Point(6, 3);
            this.customCheckBox6.Name = "customCheckBox6";
            this.customCheckBox6.Size = new System.Drawing.Size(47, 18);
            this.customCheckBox6.TabIndex = 62;
            this.customCheckBox6.Text = "B6";
            this.customCheckBox6.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.panel11);
            this.flowLayoutPanel2.Controls.Add(this.panel12);
            this.flowLayoutPanel2.Controls.Add(this.panel13);
            this.flowLayoutPanel2.Controls.Add(this.panel14);
            this.flowLayoutPanel2.Controls.Add(this.panel16);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(134, 55);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(2);
            this.flowLayoutPanel2.Size = new System.Drawing.Size(124, 236);
            this.flowLayoutPanel2.TabIndex = 62;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.bevelControl7);
            this.panel11.Controls.Add(this.customCheckBox7);
            this.panel11.Location = new System.Drawing.Point(5, 5);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(109, 30);
            this.panel11.TabIndex = 63;
            // 
            // bevelControl7
            // 
            this.bevelControl7.BackColor = System.Drawing.Color.DarkMagenta;
            this.bevelControl7.BevelType = Burners.Widgets.BevelType.M;
            this.bevelControl7.Location = new System.Drawing.Point(87, 3);
            this.bevelControl7.Name = "bevelControl7";
            this.bevelControl7.Size = new System.Drawing.Size(19, 21);
            this.bevelControl7.TabIndex = 63;
            this.bevelControl7.Text = "bevelControl7";
            // 
            // customCheckBox7
            // 
            this.customCheckBox7.AutoSize = true;
            this.customCheckBox7.BackColor2 = System.Drawing.Color.Transparent;
            this.customCheckBox7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.customCheckBox7.Font2 = new System.Drawing.Font("Arial", 12F);
            this.customCheckBox7.ForeColor = System.Drawing.Color.Black;
            this.customCheckBox7.Location = new System.Drawing.Point(6, 3);
            this.customCheckBox7.Name = "customCheckBox7";
            this.customCheckBox7.Size = new System.Drawing.Size(54, 18);
            this.customCheckBox7.TabIndex = 62;
            this.customCheckBox7.Text = "Gas";
            this.customCheckBox7.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.bevelControl8);
            this.panel12.Controls.Add(this.customCheckBox8);
            this.panel12.Location = new System.Drawing.Point(5, 41);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(109, 30);
            this.panel12.TabIndex = 64;
            // 
            // bevelControl8
            // 
            this.bevelControl8.BackColor = System.Drawing.Color.Violet;
            this.bevelControl8.BevelType = Burners.Widgets.BevelType.M;
            this.bevelControl8.Location = new System.Drawing.Point(87, 3);
            this.bevelControl8.Name = "bevelControl8";
            this.bevelControl8.Size = new System.Drawing.Size(19, 21);
            this.bevelControl8.TabIndex = 63;
            this.bevelControl8.Text = "bevelControl8";
            // 
            // customCheckBox8
            // 
            this.customCheckBox8.AutoSize = true;
            this.customCheckBox8.BackColor2 = System.Drawing.Color.Transparent;
            this.customCheckBox8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.customCheckBox8.Font2 = new System.Drawing.Font("Arial", 12F);
            this.customCheckBox8.ForeColor = System.Drawing.Color.Black;
            this.customCheckBox8.Location = new System.Drawing.Point(6, 3);
            this.customCheckBox8.Name = "customCheckBox8";
            this.customCheckBox8.Size = new System.Drawing.Size(80, 18);
            this.customCheckBox8.TabIndex = 62;
            this.customCheckBox8.Text = "Oxygen";
            this.customCheckBox8.UseVisualStyleBackColor = true;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.bevelControl9);
            this.panel13.Controls.Add(this.customCheckBox9);
            this.panel13.Location = new System.Drawing.Point(5, 77);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(109, 30);
            this.panel13.TabIndex = 65;
            // 
            // bevelControl9
            // 
            this.bevelControl9.BackColor = System.Drawing.Color.Thistle;
            this.bevelControl9.BevelType = Burners.Widgets.BevelType.M;
            this.bevelControl9.Location = new System.Drawing.Point(87, 3);
            this.bevelControl9.Name = "bevelControl9";
            this.bevelControl9.Size = new System.Drawing.Size(19, 21);
            this.bevelControl9.TabIndex = 63;
            this.bevelControl9.Text = "bevelControl9";
            // 
            // customCheckBox9
            // 
            this.customCheckBox9.AutoSize = true;
            this.customCheckBox9.BackColor2 = System.Drawing.Color.Transparent;
            this.customCheckBox9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.customCheckBox9.Font2 = new System.Drawing.Font("Arial", 12F);
            this.customCheckBox9.ForeColor = System.Drawing.Color.Black;
            this.customCheckBox9.Location = new System.Drawing.Point(6, 3);
            this.customCheckBox9.Name = "customCheckBox9";
            this.customCheckBox9.Size = new System.Drawing.Size(77, 18);
            this.customCheckBox9.TabIndex = 62;
            this.customCheckBox9.Text = "Carbon";
            this.customCheckBox9.UseVisualStyleBackColor = true;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.bevelControl10);
            this.panel14.Controls.Add(this.customCheckBox10);
            this.panel14.Location = new System.Drawing.Point(5, 113);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(109, 30);
            this.panel14.TabIndex = 66;
            // 
            // bevelControl10
            // 
            this.bevelControl10.BackColor = System.Drawing.Color.Orchid;
            this.bevelControl10.BevelType = Burners.Widgets.BevelType.M;
            this.bevelControl10.Location = new System.Drawing.Point(87, 3);
            this.bevelControl10.Name = "bevelControl10";
            this.bevelControl10.Size = new System.Drawing.Size(19, 21);
            this.bevelControl10.TabIndex = 63;
            this.bevelControl10.Text = "bevelControl10";
            // 
            // customCheckBox10
            // 
            this.customCheckBox10.AutoSize = true;
            this.customCheckBox10.BackColor2 = System.Drawing.Color.Transparent;
            this.customCheckBox10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.customCheckBox10.Font2 = new System.Drawing.Font("Arial", 12F);
            this.customCheckBox10.ForeColor = System.Drawing.Color.Black;
            this.customCheckBox10.Location = new System.Drawing.Point(6, 3);
            this.customCheckBox10.Name = "customCheckBox10";
            this.customCheckBox10.Size = new System.Drawing.Size(64, 18);
            this.customCheckBox10.TabIndex = 62;
            this.customCheckBox10.Text = "MWh";
            this.customCheckBox10.UseVisualStyleBackColor = true;
            // 
            // customLabel3
            // 
            this.customLabel3.BackColor2 = System.Drawing.Color.White;
            this.customLabel3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel3.Font = new System.Drawing.Font("Royal Society of Chemistry", 9.749999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customLabel3.Location = new System.Drawing.Point(124, 33);
            this.customLabel3.Name = "customLabel3";
            this.customLabel3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.customLabel3.Size = new System.Drawing.Size(114, 19);
            this.customLabel3.TabIndex = 63;
            this.customLabel3.Text = "Variables";
            this.customLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bevelControl11
            // 
            this.bevelControl11.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl11.Location = new System.Drawing.Point(5, 41);
            this.bevelControl11.Name = "bevelControl11";
            this.bevelControl11.Size = new System.Drawing.Size(92, 2);
            this.bevelControl11.TabIndex = 69;
            this.bevelControl11.Text = "bevelControl11";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.customCheckBox11);
            this.panel15.Location = new System.Drawing.Point(5, 5);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(92, 30);
            this.panel15.TabIndex = 70;
            // 
            // customCheckBox11
            // 
            this.customCheckBox11.AutoSize = true;
            this.customCheckBox11.BackColor2 = System.Drawing.Color.Transparent;
            this.customCheckBox11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.customCheckBox11.Font2 = new System.Drawing.Font("Arial", 12F);
            this.customCheckBox11.ForeColor = System.Drawing.Color.Black;
            this.customCheckBox11.Location = new System.Drawing.Point(6, 3);
            this.customCheckBox11.Name = "customCheckBox11";
            this.customCheckBox11.Size = new System.Drawing.Size(47, 18);
            this.customCheckBox11.TabIndex = 62;
            this.customCheckBox11.Text = "All";
            this.customCheckBox11.UseVisualStyleBackColor = true;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.bevelControl12);
            this.panel16.Controls.Add(this.customCheckBox12);
            this.panel16.Location = new System.Drawing.Point(5, 149);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(109, 30);
            this.panel16.TabIndex = 67;
            // 
            // bevelControl12
            // 
            this.bevelControl12.BackColor = System.Drawing.Color.MediumSlateBlue;
            this.bevelControl12.BevelType = Burners.Widgets.BevelType.M;
            this.bevelControl12.Location = new System.Drawing.Point(87, 3);
            this.bevelControl12.Name = "bevelControl12";
            this.bevelControl12.Size = new System.Drawing.Size(19, 21);
            this.bevelControl12.TabIndex = 63;
            this.bevelControl12.Text = "bevelControl12";
            // 
            // customCheckBox12
            // 
            this.customCheckBox12.AutoSize = true;
            this.customCheckBox12.BackColor2 = System.Drawing.Color.Transparent;
            this.customCheckBox12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.customCheckBox12.Font2 = new System.Drawing.Font("Arial", 12F);
            this.customCheckBox12.ForeColor = System.Drawing.Color.Black;
            this.customCheckBox12.Location = new System.Drawing.Point(6, 3);
            this.customCheckBox12.Name = "customCheckBox12";
            this.customCheckBox12.Size = new System.Drawing.Size(46, 18);
            this.customCheckBox12.TabIndex = 62;
            this.customCheckBox12.Text = "SF";
            this.customCheckBox12.UseVisualStyleBackColor = true;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.flowLayoutPanel3);
            this.panel17.Controls.Add(this.customButton2);
            this.panel17.Controls.Add(this.customButton1);
            this.panel17.Location = new System.Drawing.Point(3, 31);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(255, 270);
            this.panel17.TabIndex = 64;
            // 
            // customButton1
            // 
            this.customButton1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customButton1.Location = new System.Drawing.Point(4, 3);
            this.customButton1.Name = "customButton1";
            this.customButton1.Size = new System.Drawing.Size(122, 30);
            this.customButton1.TabIndex = 0;
            this.customButton1.Text = "Add Variable";
            this.customButton1.VisualStyle = Burners.Widgets.ButtonStyle.Gold;
            // 
            // customButton2
            // 
            this.customButton2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customButton2.Location = new System.Drawing.Point(132, 3);
            this.customButton2.Name = "customButton2";
            this.customButton2.Size = new System.Drawing.Size(120, 30);
            this.customButton2.TabIndex = 1;
            this.customButton2.Text = "Clear";
            this.customButton2.VisualStyle = Burners.Widgets.ButtonStyle.Brown;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.bevelControl13);
            this.panel18.Controls.Add(this.customCheckBox13);
            this.panel18.Location = new System.Drawing.Point(3, 75);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(237, 30);
            this.panel18.TabIndex = 68;
            // 
            // bevelControl13
            // 
            this.bevelControl13.BackColor = System.Drawing.Color.DarkRed;
            this.bevelControl13.BevelType = Burners.Widgets.BevelType.M;
            this.bevelControl13.Location = new System.Drawing.Point(215, 3);
            this.bevelControl13.Name = "bevelControl13";
            this.bevelControl13.Size = new System.Drawing.Size(19, 21);
            this.bevelControl13.TabIndex = 63;
            this.bevelControl13.Text = "bevelControl13";
            // 
            // customCheckBox13
            // 
            this.customCheckBox13.AutoSize = true;
            this.customCheckBox13.BackColor2 = System.Drawing.Color.Transparent;
            this.customCheckBox13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.customCheckBox13.Font2 = new System.Drawing.Font("Arial", 12F);
            this.customCheckBox13.ForeColor = System.Drawing.Color.Black;
            this.customCheckBox13.Location = new System.Drawing.Point(6, 3);
            this.customCheckBox13.Name = "customCheckBox13";
            this.customCheckBox13.Size = new System.Drawing.Size(102, 18);
            this.customCheckBox13.TabIndex = 62;
            this.customCheckBox13.Text = "B1 Oxygen";
            this.customCheckBox13.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.panel23);
            this.flowLayoutPanel3.Controls.Add(this.panel22);
            this.flowLayoutPanel3.Controls.Add(this.panel18);
            this.flowLayoutPanel3.Controls.Add(this.panel19);
            this.flowLayoutPanel3.Controls.Add(this.panel20);
            this.flowLayoutPanel3.Controls.Add(this.panel21);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(5, 39);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(247, 228);
            this.flowLayoutPanel3.TabIndex = 69;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.bevelControl14);
            this.panel19.Controls.Add(this.customCheckBox14);
            this.panel19.Location = new System.Drawing.Point(3, 111);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(237, 30);
            this.panel19.TabIndex = 69;
            // 
            // bevelControl14
            // 
            this.bevelControl14.BackColor = System.Drawing.Color.DarkOrange;
            this.bevelControl14.BevelType = Burners.Widgets.BevelType.M;
            this.bevelControl14.Location = new System.Drawing.Point(215, 3);
            this.bevelControl14.Name = "bevelControl14";
            this.bevelControl14.Size = new System.Drawing.Size(19, 21);
            this.bevelControl14.TabIndex = 63;
            this.bevelControl14.Text = "bevelControl14";
            // 
            // customCheckBox14
            // 
            this.customCheckBox14.AutoSize = true;
            this.customCheckBox14.BackColor2 = System.Drawing.Color.Transparent;
            this.customCheckBox14.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.customCheckBox14.Font2 = new System.Drawing.Font("Arial", 12F);
            this.customCheckBox14.ForeColor = System.Drawing.Color.Black;
            this.customCheckBox14.Location = new System.Drawing.Point(6, 3);
            this.customCheckBox14.Name = "customCheckBox14";
            this.customCheckBox14.Size = new System.Drawing.Size(115, 18);
            this.customCheckBox14.TabIndex = 62;
            this.customCheckBox14.Text = "Total Carbon";
            this.customCheckBox14.UseVisualStyleBackColor = true;
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.bevelControl15);
            this.panel20.Controls.Add(this.customCheckBox15);
            this.panel20.Location = new System.Drawing.Point(3, 147);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(237, 30);
            this.panel20.TabIndex = 70;
            // 
            // bevelControl15
            // 
            this.bevelControl15.BackColor = System.Drawing.Color.DarkViolet;
            this.bevelControl15.BevelType = Burners.Widgets.BevelType.M;
            this.bevelControl15.Location = new System.Drawing.Point(215, 3);
            this.bevelControl15.Name = "bevelControl15";
            this.bevelControl15.Size = new System.Drawing.Size(19, 21);
            this.bevelControl15.TabIndex = 63;
            this.bevelControl15.Text = "bevelControl15";
            // 
            // customCheckBox15
            // 
            this.customCheckBox15.AutoSize = true;
            this.customCheckBox15.BackColor2 = System.Drawing.Color.Transparent;
            this.customCheckBox15.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.customCheckBox15.Font2 = new System.Drawing.Font("Arial", 12F);
            this.customCheckBox15.ForeColor = System.Drawing.Color.Black;
            this.customCheckBox15.Location = new System.Drawing.Point(6, 3);
            this.customCheckBox15.Name = "customCheckBox15";
            this.customCheckBox15.Size = new System.Drawing.Size(46, 18);
            this.customCheckBox15.TabIndex = 62;
            this.customCheckBox15.Text = "SF";
            this.customCheckBox15.UseVisualStyleBackColor = true;
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.bevelControl16);
            this.panel21.Controls.Add(this.customCheckBox16);
            this.panel21.Location = new System.Drawing.Point(3, 183);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(237, 30);
            this.panel21.TabIndex = 71;
            // 
            // bevelControl16
            // 
            this.bevelControl16.BackColor = System.Drawing.Color.Gray;
            this.bevelControl16.BevelType = Burners.Widgets.BevelType.M;
            this.bevelControl16.Location = new System.Drawing.Point(215, 3);
            this.bevelControl16.Name = "bevelControl16";
            this.bevelControl16.Size = new System.Drawing.Size(19, 21);
            this.bevelControl16.TabIndex = 63;
            this.bevelControl16.Text = "bevelControl16";
            // 
            // customCheckBox16
            // 
            this.customCheckBox16.AutoSize = true;
            this.customCheckBox16.BackColor2 = System.Drawing.Color.Transparent;
            this.customCheckBox16.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.customCheckBox16.Font2 = new System.Drawing.Font("Arial", 12F);
            this.customCheckBox16.ForeColor = System.Drawing.Color.Black;
            this.customCheckBox16.Location = new System.Drawing.Point(6, 3);
            this.customCheckBox16.Name = "customCheckBox16";
            this.customCheckBox16.Size = new System.Drawing.Size(64, 18);
            this.customCheckBox16.TabIndex = 62;
            this.customCheckBox16.Text = "MWh";
            this.customCheckBox16.UseVisualStyleBackColor = true;
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.bevelControl17);
            this.panel22.Controls.Add(this.customCheckBox17);
            this.panel22.Location = new System.Drawing.Point(3, 39);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(237, 30);
            this.panel22.TabIndex = 72;
            // 
            // bevelControl17
            // 
            this.bevelControl17.BackColor = System.Drawing.Color.MidnightBlue;
            this.bevelControl17.BevelType = Burners.Widgets.BevelType.M;
            this.bevelControl17.Location = new System.Drawing.Point(215, 3);
            this.bevelControl17.Name = "bevelControl17";
            this.bevelControl17.Size = new System.Drawing.Size(19, 21);
            this.bevelControl17.TabIndex = 63;
            this.bevelControl17.Text = "bevelControl17";
            // 
            // customCheckBox17
            // 
            this.customCheckBox17.AutoSize = true;
            this.customCheckBox17.BackColor2 = System.Drawing.Color.Transparent;
            this.customCheckBox17.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.customCheckBox17.Font2 = new System.Drawing.Font("Arial", 12F);
            this.customCheckBox17.ForeColor = System.Drawing.Color.Black;
            this.customCheckBox17.Location = new System.Drawing.Point(6, 3);
            this.customCheckBox17.Name = "customCheckBox17";
            this.customCheckBox17.Size = new System.Drawing.Size(76, 18);
            this.customCheckBox17.TabIndex = 62;
            this.customCheckBox17.Text = "B1 Gas";
            this.customCheckBox17.UseVisualStyleBackColor = true;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.bevelControl18);
            this.panel23.Controls.Add(this.customCheckBox18);
            this.panel23.Location = new System.Drawing.Point(3, 3);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(237, 30);
            this.panel23.TabIndex = 73;
            // 
            // bevelControl18
            // 
            this.bevelControl18.BackColor = System.Drawing.Color.MediumSlateBlue;
            this.bevelControl18.BevelType = Burners.Widgets.BevelType.M;
            this.bevelControl18.Location = new System.Drawing.Point(215, 3);
            this.bevelControl18.Name = "bevelControl18";
            this.bevelControl18.Size = new System.Drawing.Size(19, 21);
            this.bevelControl18.TabIndex = 63;
            this.bevelControl18.Text = "bevelControl18";
            // 
            // customCheckBox18
            // 
            this.customCheckBox18.AutoSize = true;
            this.customCheckBox18.BackColor2 = System.Drawing.Color.Transparent;
            this.customCheckBox18.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.customCheckBox18.Font2 = new System.Drawing.Font("Arial", 12F);
            this.customCheckBox18.ForeColor = System.Drawing.Color.Black;
            this.customCheckBox18.Location = new System.Drawing.Point(6, 3);
            this.customCheckBox18.Name = "customCheckBox18";
            this.customCheckBox18.Size = new System.Drawing.Size(99, 18);
            this.customCheckBox18.TabIndex = 62;
            this.customCheckBox18.Text = "B1 Carbon";
            this.customCheckBox18.UseVisualStyleBackColor = true;
            // 
            // customButton3
            // 
            this.customButton3.Font = new System.Drawing.Font("Tahoma", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customButton3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customButton3.Location = new System.Drawing.Point(98, 42);
            this.customButton3.Name = "customButton3";
            this.customButton3.Size = new System.Drawing.Size(151, 37);
            this.customButton3.TabIndex = 43;
            this.customButton3.Text = "0";
            // 
            // arrowButton1
            // 
            this.arrowButton1.Location = new System.Drawing.Point(251, 40);
            this.arrowButton1.Name = "arrowButton1";
            this.arrowButton1.Size = new System.Drawing.Size(25, 40);
            this.arrowButton1.TabIndex = 42;
            this.arrowButton1.Text = "arrowButton2";
            // 
            // arrowButton2
            // 
            this.arrowButton2.Direction = Burners.Widgets.ArrowButtonDirection.Left;
            this.arrowButton2.Location = new System.Drawing.Point(71, 40);
            this.arrowButton2.Name = "arrowButton2";
            this.arrowButton2.Size = new System.Drawing.Size(25, 40);
            this.arrowButton2.TabIndex = 41;
            this.arrowButton2.Text = "arrowButton1";
            // 
            // customLabel4
            // 
            this.customLabel4.AutoSize = true;
            this.customLabel4.BackColor2 = System.Drawing.Color.White;
            this.customLabel4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel4.Font = new System.Drawing.Font("Tahoma", 18F);
            this.customLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customLabel4.Location = new System.Drawing.Point(7, 45);
            this.customLabel4.Name = "customLabel4";
            this.customLabel4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.customLabel4.Size = new System.Drawing.Size(63, 29);
            this.customLabel4.TabIndex = 40;
            this.customLabel4.Text = "Heat";
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.customLabel5);
            this.panel24.Controls.Add(this.arrowButton3);
            this.panel24.Controls.Add(this.arrowButton4);
            this.panel24.Controls.Add(this.customLabel8);
            this.panel24.Location = new System.Drawing.Point(7, 87);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(205, 44);
            this.panel24.TabIndex = 44;
            this.panel24.Visible = false;
            // 
            // customLabel5
            // 
            this.customLabel5.BackColor2 = System.Drawing.Color.White;
            this.customLabel5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel5.Font = new System.Drawing.Font("Tahoma", 12F);
            this.customLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customLabel5.Location = new System.Drawing.Point(3, 12);
            this.customLabel5.Name = "customLabel5";
            this.customLabel5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.customLabel5.Size = new System.Drawing.Size(86, 29);
            this.customLabel5.TabIndex = 29;
            this.customLabel5.Text = "Sample:";
            // 
            // arrowButton3
            // 
            this.arrowButton3.BackColor1 = System.Drawing.Color.Olive;
            this.arrowButton3.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.arrowButton3.Direction = Burners.Widgets.ArrowButtonDirection.Left;
            this.arrowButton3.Location = new System.Drawing.Point(88, 6);
            this.arrowButton3.Name = "arrowButton3";
            this.arrowButton3.Size = new System.Drawing.Size(25, 35);
            this.arrowButton3.TabIndex = 27;
            this.arrowButton3.Text = "arrowButton1";
            // 
            // arrowButton4
            // 
            this.arrowButton4.BackColor1 = System.Drawing.Color.Olive;
            this.arrowButton4.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.arrowButton4.Location = new System.Drawing.Point(169, 6);
            this.arrowButton4.Name = "arrowButton4";
            this.arrowButton4.Size = new System.Drawing.Size(25, 35);
            this.arrowButton4.TabIndex = 28;
            this.arrowButton4.Text = "arrowButton2";
            // 
            // customLabel8
            // 
            this.customLabel8.BackColor2 = System.Drawing.Color.White;
            this.customLabel8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.customLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customLabel8.Location = new System.Drawing.Point(88, 3);
            this.customLabel8.Name = "customLabel8";
            this.customLabel8.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.customLabel8.Size = new System.Drawing.Size(106, 38);
            this.customLabel8.TabIndex = 26;
            this.customLabel8.Text = "0/0";
            // 
            // customLabel1
            // 
            this.customLabel1.BackColor2 = System.Drawing.Color.White;
            this.customLabel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel1.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customLabel1.Location = new System.Drawing.Point(171, 32);
            this.customLabel1.Name = "customLabel1";
            this.customLabel1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.customLabel1.Size = new System.Drawing.Size(75, 28);
            this.customLabel1.TabIndex = 63;
            this.customLabel1.Text = "Target";
            // 
            // customLabel9
            // 
            this.customLabel9.BackColor2 = System.Drawing.Color.White;
            this.customLabel9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel9.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customLabel9.Location = new System.Drawing.Point(244, 32);
            this.customLabel9.Name = "customLabel9";
            this.customLabel9.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.customLabel9.Size = new System.Drawing.Size(87, 28);
            this.customLabel9.TabIndex = 62;
            this.customLabel9.Text = "Required";
            // 
            // customLabel10
            // 
            this.customLabel10.BackColor2 = System.Drawing.Color.White;
            this.customLabel10.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel10.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabel10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customLabel10.Location = new System.Drawing.Point(3, 63);
            this.customLabel10.Name = "customLabel10";
            this.customLabel10.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.customLabel10.Size = new System.Drawing.Size(171, 28);
            this.customLabel10.TabIndex = 64;
            this.customLabel10.Text = "Mgo Sat Dif";
            this.customLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customLabel11
            // 
            this.customLabel11.BackColor2 = System.Drawing.Color.White;
            this.customLabel11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel11.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabel11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customLabel11.Location = new System.Drawing.Point(3, 93);
            this.customLabel11.Name = "customLabel11";
            this.customLabel11.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.customLabel11.Size = new System.Drawing.Size(171, 28);
            this.customLabel11.TabIndex = 65;
            this.customLabel11.Text = "Lime";
            this.customLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customLabel12
            // 
            this.customLabel12.BackColor2 = System.Drawing.Color.White;
            this.customLabel12.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel12.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabel12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customLabel12.Location = new System.Drawing.Point(3, 123);
            this.customLabel12.Name = "customLabel12";
            this.customLabel12.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.customLabel12.Size = new System.Drawing.Size(171, 28);
            this.customLabel12.TabIndex = 66;
            this.customLabel12.Text = "Dolo";
            this.customLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customLabel13
            // 
            this.customLabel13.BackColor2 = System.Drawing.Color.White;
            this.customLabel13.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel13.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabel13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customLabel13.Location = new System.Drawing.Point(3, 153);
            this.customLabel13.Name = "customLabel13";
            this.customLabel13.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.customLabel13.Size = new System.Drawing.Size(171, 28);
            this.customLabel13.TabIndex = 67;
            this.customLabel13.Text = "Slag Quality";
            this.customLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customLabel14
            // 
            this.customLabel14.BackColor2 = System.Drawing.Color.White;
            this.customLabel14.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel14.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabel14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customLabel14.Location = new System.Drawing.Point(3, 183);
            this.customLabel14.Name = "customLabel14";
            this.customLabel14.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.customLabel14.Size = new System.Drawing.Size(171, 28);
            this.customLabel14.TabIndex = 68;
            this.customLabel14.Text = "Slag Energy";
            this.customLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customLabel15
            // 
            this.customLabel15.BackColor2 = System.Drawing.Color.White;
            this.customLabel15.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel15.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabel15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customLabel15.Location = new System.Drawing.Point(3, 213);
            this.customLabel15.Name = "customLabel15";
            this.customLabel15.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.customLabel15.Size = new System.Drawing.Size(171, 28);
            this.customLabel15.TabIndex = 69;
            this.customLabel15.Text = "Acids";
            this.customLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customLabel16
            // 
            this.customLabel16.BackColor2 = System.Drawing.Color.White;
            this.customLabel16.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel16.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabel16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customLabel16.Location = new System.Drawing.Point(3, 243);
            this.customLabel16.Name = "customLabel16";
            this.customLabel16.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.customLabel16.Size = new System.Drawing.Size(171, 28);
            this.customLabel16.TabIndex = 70;
            this.customLabel16.Text = "B3 Ratio";
            this.customLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customLabel17
            // 
            this.customLabel17.BackColor2 = System.Drawing.Color.White;
            this.customLabel17.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.customLabel17.Font = new System.Drawing.Font("Royal Society of Chemistry", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabel17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customLabel17.Location = new System.Drawing.Point(3, 273);
            this.customLabel17.Name = "customLabel17";
            this.customLabel17.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.customLabel17.Size = new System.Drawing.Size(171, 28);
            this.customLabel17.TabIndex = 71;
            this.customLabel17.Text = "Temperature";
            this.customLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericDisplay2
            // 
            this.numericDisplay2.DataSourcePath = "SlagAnalysis.P2O5";
            this.numericDisplay2.Format = "0.00";
            this.numericDisplay2.Location = new System.Drawing.Point(172, 63);
            this.numericDisplay2.Name = "numericDisplay2";
            this.numericDisplay2.NumberColor = System.Drawing.Color.DarkGreen;
            this.numericDisplay2.Size = new System.Drawing.Size(73, 28);
            this.numericDisplay2.TabIndex = 72;
            this.numericDisplay2.Text = "numericDisplay1";
            // 
            // numericDisplay3
            // 
            this.numericDisplay3.DataSourcePath = "SlagAnalysis.S";
            this.numericDisplay3.Format = "0.00";
            this.numericDisplay3.Location = new System.Drawing.Point(251, 63);
            this.numericDisplay3.Name = "numericDisplay3";
            this.numericDisplay3.NumberColor = System.Drawing.Color.DarkGreen;
            this.numericDisplay3.Size = new System.Drawing.Size(73, 28);
            this.numericDisplay3.TabIndex = 73;
            this.numericDisplay3.Text = "numericDisplay1";
            // 
            // numericDisplay4
            // 
            this.numericDisplay4.DataSourcePath = "SlagAnalysis.P2O5";
            this.numericDisplay4.Format = "0.00";
            this.numericDisplay4.Location = new System.Drawing.Point(172, 93);
            this.numericDisplay4.Name = "numericDisplay4";
            this.numericDisplay4.NumberColor = System.Drawing.Color.DarkGreen;
            this.numericDisplay4.Size = new System.Drawing.Size(73, 28);
            this.numericDisplay4.TabIndex = 74;
            this.numericDisplay4.Text = "numericDisplay1";
            // 
            // numericDisplay5
            // 
            this.numericDisplay5.DataSourcePath = "SlagAnalysis.S";
            this.numericDisplay5.Format = "0.00";
            this.numericDisplay5.Location = new System.Drawing.Point(251, 93);
            this.numericDisplay5.Name = "numericDisplay5";
            this.numericDisplay5.NumberColor = System.Drawing.Color.DarkGreen;
            this.numericDisplay5.Size = new System.Drawing.Size(73, 28);
            this.numericDisplay5.TabIndex = 75;
            this.numericDisplay5.Text = "numericDisplay1";
            // 
            // numericDisplay6
            // 
            this.numericDisplay6.DataSourcePath = "SlagAnalysis.P2O5";
            this.numericDisplay6.Format = "0.00";
            this.numericDisplay6.Location = new System.Drawing.Point(172, 123);
            this.numericDisplay6.Name = "numericDisplay6";
            this.numericDisplay6.NumberColor = System.Drawing.Color.DarkGreen;
            this.numericDisplay6.Size = new System.Drawing.Size(73, 28);
            this.numericDisplay6.TabIndex = 76;
            this.numericDisplay6.Text = "numericDisplay1";
            // 
            // numericDisplay7
            // 
            this.numericDisplay7.DataSourcePath = "SlagAnalysis.S";
            this.numericDisplay7.Format = "0.00";
            this.numericDisplay7.Location = new System.Drawing.Point(251, 123);
            this.numericDisplay7.Name = "numericDisplay7";
            this.numericDisplay7.NumberColor = System.Drawing.Color.DarkGreen;
            this.numericDisplay7.Size = new System.Drawing.Size(73, 28);
            this.numericDisplay7.TabIndex = 77;
            this.numericDisplay7.Text = "numericDisplay1";
            // 
            // numericDisplay8
            // 
            this.numericDisplay8.DataSourcePath = "SlagAnalysis.P2O5";
            this.numericDisplay8.Format = "0.00";
            this.numericDisplay8.Location = new System.Drawing.Point(172, 153);
            this.numericDisplay8.Name = "numericDisplay8";
            this.numericDisplay8.NumberColor = System.Drawing.Color.DarkGreen;
            this.numericDisplay8.Size = new System.Drawing.Size(73, 28);
            this.numericDisplay8.TabIndex = 78;
            this.numericDisplay8.Text = "numericDisplay1";
            // 
            // numericDisplay9
            // 
            this.numericDisplay9.DataSourcePath = "SlagAnalysis.S";
            this.numericDisplay9.Format = "0.00";
            this.numericDisplay9.Location = new System.Drawing.Point(251, 153);
            this.numericDisplay9.Name = "numericDisplay9";
            this.numericDisplay9.NumberColor = System.Drawing.Color.DarkGreen;
            this.numericDisplay9.Size = new System.Drawing.Size(73, 28);
            this.numericDisplay9.TabIndex = 79;
            this.numericDisplay9.Text = "numericDisplay1";
            // 
            // numericDisplay10
            // 
            this.numericDisplay10.DataSourcePath = "SlagAnalysis.P2O5";
            this.numericDisplay10.Format = "0.00";
            this.numericDisplay10.Location = new System.Drawing.Point(172, 183);
            this.numericDisplay10.Name = "numericDisplay10";
            this.numericDisplay10.NumberColor = System.Drawing.Color.DarkGreen;
            this.numericDisplay10.Size = new System.Drawing.Size(73, 28);
            this.numericDisplay10.TabIndex = 80;
            this.numericDisplay10.Text = "numericDisplay1";
            // 
            // numericDisplay11
            // 
            this.numericDisplay11.DataSourcePath = "SlagAnalysis.S";
            this.numericDisplay11.Format = "0.00";
            this.numericDisplay11.Location = new System.Drawing.Point(251, 183);
            this.numericDisplay11.Name = "numericDisplay11";
            this.numericDisplay11.NumberColor = System.Drawing.Color.DarkGreen;
            this.numericDisplay11.Size = new System.Drawing.Size(73, 28);
            this.numericDisplay11.TabIndex = 81;
            this.numericDisplay11.Text = "numericDisplay1";
            // 
            // numericDisplay12
            // 
            this.numericDisplay12.DataSourcePath = "SlagAnalysis.P2O5";
            this.numericDisplay12.Format = "0.00";
            this.numericDisplay12.Location = new System.Drawing.Point(172, 213);
            this.numericDisplay12.Name = "numericDisplay12";
            this.numericDisplay12.NumberColor = System.Drawing.Color.DarkGreen;
            this.numericDisplay12.Size = new System.Drawing.Size(73, 28);
            this.numericDisplay12.TabIndex = 82;
            this.numericDisplay12.Text = "numericDisplay1";
            // 
            // numericDisplay13
            // 
            this.numericDisplay13.DataSourcePath = "SlagAnalysis.S";
            this.numericDisplay13.Format = "0.00";
            this.numericDisplay13.Location = new System.Drawing.Point(251, 213);
            this.numericDisplay13.Name = "numericDisplay13";
            this.numericDisplay13.NumberColor = System.Drawing.Color.DarkGreen;
            this.numericDisplay13.Size = new System.Drawing.Size(73, 28);
            this.numericDisplay13.TabIndex = 83;
            this.numericDisplay13.Text = "numericDisplay1";
            // 
            // numericDisplay14
            // 
            this.numericDisplay14.DataSourcePath = "SlagAnalysis.P2O5";
            this.numericDisplay14.Format = "0.00";
            this.numericDisplay14.Location = new System.Drawing.Point(172, 243);
            this.numericDisplay14.Name = "numericDisplay14";
            this.numericDisplay14.NumberColor = System.Drawing.Color.DarkGreen;
            this.numericDisplay14.Size = new System.Drawing.Size(73, 28);
            this.numericDisplay14.TabIndex = 84;
            this.numericDisplay14.Text = "numericDisplay1";
            // 
            // numericDisplay15
            // 
            this.numericDisplay15.DataSourcePath = "SlagAnalysis.S";
            this.numericDisplay15.Format = "0.00";
            this.numericDisplay15.Location = new System.Drawing.Point(251, 243);
            this.numericDisplay15.Name = "numericDisplay15";
            this.numericDisplay15.NumberColor = System.Drawing.Color.DarkGreen;
            this.numericDisplay15.Size = new System.Drawing.Size(73, 28);
            this.numericDisplay15.TabIndex = 85;
            this.numericDisplay15.Text = "numericDisplay1";
            // 
            // numericDisplay16
            // 
            this.numericDisplay16.DataSourcePath = "SlagAnalysis.P2O5";
            this.numericDisplay16.Format = "0.00";
            this.numericDisplay16.Location = new System.Drawing.Point(172, 273);
            this.numericDisplay16.Name = "numericDisplay16";
            this.numericDisplay16.NumberColor = System.Drawing.Color.DarkGreen;
            this.numericDisplay16.Size = new System.Drawing.Size(73, 28);
            this.numericDisplay16.TabIndex = 86;
            this.numericDisplay16.Text = "numericDisplay1";
            // 
            // numericDisplay17
            // 
            this.numericDisplay17.DataSourcePath = "SlagAnalysis.S";
            this.numericDisplay17.Format = "0.00";
            this.numericDisplay17.Location = new System.Drawing.Point(251, 273);
            this.numericDisplay17.Name = "numericDisplay17";
            this.numericDisplay17.NumberColor = System.Drawing.Color.DarkGreen;
            this.numericDisplay17.Size = new System.Drawing.Size(73, 28);
            this.numericDisplay17.TabIndex = 87;
            this.numericDisplay17.Text = "numericDisplay1";
            // 
            // pnlTimeLine
            // 
            this.pnlTimeLine.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlTimeLine.Controls.Add(this.timeLine);
            this.pnlTimeLine.Controls.Add(this.pnlNavRight);
            this.pnlTimeLine.Controls.Add(this.pnlCalendar);
            this.pnlTimeLine.Controls.Add(this.pnlNavLeft);
            this.pnlTimeLine.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.pnlTimeLine.Location = new System.Drawing.Point(383, 35);
            this.pnlTimeLine.Name = "pnlTimeLine";
            this.pnlTimeLine.Size = new System.Drawing.Size(880, 101);
            this.pnlTimeLine.TabIndex = 46;
            // 
            // timeLine
            // 
            this.timeLine.BackColor = System.Drawing.Color.Gainsboro;
            this.timeLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeLine.Location = new System.Drawing.Point(35, 0);
            this.timeLine.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.timeLine.Name = "timeLine";
            this.timeLine.ShownDigits = 4;
            this.timeLine.Size = new System.Drawing.Size(710, 101);
            this.timeLine.TabIndex = 0;
            this.timeLine.VerticalAlign = true;
            // 
            // pnlNavRight
            // 
            this.pnlNavRight.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlNavRight.Controls.Add(this.btnNavRight);
            this.pnlNavRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlNavRight.Location = new System.Drawing.Point(745, 0);
            this.pnlNavRight.Name = "pnlNavRight";
            this.pnlNavRight.Size = new System.Drawing.Size(35, 101);
            this.pnlNavRight.TabIndex = 28;
            // 
            // btnNavRight
            // 
            this.btnNavRight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnNavRight.Location = new System.Drawing.Point(3, 25);
            this.btnNavRight.Name = "btnNavRight";
            this.btnNavRight.Size = new System.Drawing.Size(28, 50);
            this.btnNavRight.TabIndex = 0;
            this.btnNavRight.Text = "arrowButton1";
            // 
            // pnlCalendar
            // 
            this.pnlCalendar.BackColor = System.Drawing.Color.LightGray;
            this.pnlCalendar.Controls.Add(this.lblDate);
            this.pnlCalendar.Controls.Add(this.btnDateRange);
            this.pnlCalendar.Controls.Add(this.btnCurrentHeat);
            this.pnlCalendar.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlCalendar.Location = new System.Drawing.Point(780, 0);
            this.pnlCalendar.Name = "pnlCalendar";
            this.pnlCalendar.Padding = new System.Windows.Forms.Padding(1);
            this.pnlCalendar.Size = new System.Drawing.Size(100, 101);
            this.pnlCalendar.TabIndex = 29;
            // 
            // lblDate
            // 
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDate.Location = new System.Drawing.Point(1, 36);
            this.lblDate.Name = "lblDate";
            this.lblDate.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblDate.Size = new System.Drawing.Size(98, 29);
            this.lblDate.TabIndex = 1;
            this.lblDate.Text = "00/00/0000";
            // 
            // btnDateRange
            // 
            this.btnDateRange.ButtonType = Burners.Widgets.ButtonType.Silver;
            this.btnDateRange.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnDateRange.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnDateRange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDateRange.Location = new System.Drawing.Point(1, 65);
            this.btnDateRange.Name = "btnDateRange";
            this.btnDateRange.Size = new System.Drawing.Size(98, 35);
            this.btnDateRange.TabIndex = 24;
            this.btnDateRange.Text = "Select Date";
            this.btnDateRange.VisualStyle = Burners.Widgets.ButtonStyle.Gold;
            // 
            // btnCurrentHeat
            // 
            this.btnCurrentHeat.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCurrentHeat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCurrentHeat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCurrentHeat.Location = new System.Drawing.Point(1, 1);
            this.btnCurrentHeat.Name = "btnCurrentHeat";
            this.btnCurrentHeat.Size = new System.Drawing.Size(98, 35);
            this.btnCurrentHeat.TabIndex = 26;
            this.btnCurrentHeat.Text = "Actual Heat";
            this.btnCurrentHeat.VisualStyle = Burners.Widgets.ButtonStyle.FireBrick;
            // 
            // pnlNavLeft
            // 
            this.pnlNavLeft.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlNavLeft.Controls.Add(this.btnNavLeft);
            this.pnlNavLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNavLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlNavLeft.Name = "pnlNavLeft";
            this.pnlNavLeft.Size = new System.Drawing.Size(35, 101);
            this.pnlNavLeft.TabIndex = 27;
            // 
            // btnNavLeft
            // 
            this.btnNavLeft.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnNavLeft.Direction = Burners.Widgets.ArrowButtonDirection.Left;
            this.btnNavLeft.Location = new System.Drawing.Point(3, 25);
            this.btnNavLeft.Name = "btnNavLeft";
            this.btnNavLeft.Size = new System.Drawing.Size(28, 50);
            this.btnNavLeft.TabIndex = 1;
            this.btnNavLeft.Text = "arrowButton2";
            // 
            // OverviewMock
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlTimeLine);
            this.Controls.Add(this.panel24);
            this.Controls.Add(this.customButton3);
            this.Controls.Add(this.arrowButton1);
            this.Controls.Add(this.arrowButton2);
            this.Controls.Add(this.customLabel4);
            this.Controls.Add(this.pnlMgOSat);
            this.Controls.Add(this.pnlHeatStatus);
            this.Controls.Add(this.pnlCarbEstim);
            this.Controls.Add(this.customGroupBox1);
            this.Name = "OverviewMock";
            this.Controls.SetChildIndex(this.customGroupBox1, 0);
            this.Controls.SetChildIndex(this.pnlCarbEstim, 0);
            this.Controls.SetChildIndex(this.pnlHeatStatus, 0);
            this.Controls.SetChildIndex(this.pnlMgOSat, 0);
            this.Controls.SetChildIndex(this.customLabel4, 0);
            this.Controls.SetChildIndex(this.arrowButton2, 0);
            this.Controls.SetChildIndex(this.arrowButton1, 0);
            this.Controls.SetChildIndex(this.customButton3, 0);
            this.Controls.SetChildIndex(this.panel24, 0);
            this.Controls.SetChildIndex(this.pnlTimeLine, 0);
            this.pnlHeatStatus.ResumeLayout(false);
            this.pnlHeatStatus.PerformLayout();
            this.pnlCarbEstim.ResumeLayout(false);
            this.pnlCarbEstim.PerformLayout();
            this.customGroupBox1.ResumeLayout(false);
            this.pnlMgOSat.ResumeLayout(false);
            this.pnlMgoSatMain.ResumeLayout(false);
            this.pnlMgoSatMain.PerformLayout();
            this.pnlGraphSlagAnalysis.ResumeLayout(false);
            this.pnlMgoSatTop.ResumeLayout(false);
            this.pnlMgoSatSample.ResumeLayout(false);
            this.pnlMgoSatSample.PerformLayout();
            this.pnlMgoSatEstimated.ResumeLayout(false);
            this.pnlMgoSatEstimated.PerformLayout();
            this.pnlMgoSatTitles.ResumeLayout(false);
            this.customGroupBox2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.pnlTimeLine.ResumeLayout(false);
            this.pnlNavRight.ResumeLayout(false);
            this.pnlCalendar.ResumeLayout(false);
            this.pnlNavLeft.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
