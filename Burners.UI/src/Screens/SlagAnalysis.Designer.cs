namespace Burners.UI.Screens
{
    partial class SlagAnalysis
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlagAnalysis));
            Burners.UI.Model.HeatSheetsLoader heatSheetsLoader1 = new Burners.UI.Model.HeatSheetsLoader();
            Burners.UI.Model.SlagSamplesLoader slagSamplesLoader1 = new Burners.UI.Model.SlagSamplesLoader();
            this.pnlSlagAnalysis = new Burners.Widgets.CustomGroupBox();
            this.pnlMgOSat = new Burners.Widgets.CustomGroupBox();
            this.pnlMgoSatMain = new System.Windows.Forms.Panel();
            this.pnlGraphSlagAnalysis = new System.Windows.Forms.Panel();
            this.dplySaturationY = new Burners.Widgets.Data.NumericDisplay();
            this.dplySaturationX = new Burners.Widgets.Data.NumericDisplay();
            this.dplyDualX = new Burners.Widgets.Data.NumericDisplay();
            this.dplyY = new Burners.Widgets.Data.NumericDisplay();
            this.dplyDualY = new Burners.Widgets.Data.NumericDisplay();
            this.dplyX = new Burners.Widgets.Data.NumericDisplay();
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
            this.pnlHeatTrends = new Burners.Widgets.CustomGroupBox();
            this.pnlHeatTrendsMain = new System.Windows.Forms.Panel();
            this.trendsSlagAnalysis = new Burners.Widgets.CustomZedGraph.CustomZedGraph();
            this.pnlSlagAnalysisTrendsOpts = new System.Windows.Forms.Panel();
            this.btnTrendsZoomOutAll = new Burners.Widgets.CustomButton();
            this.ckbTrendsPOn = new Burners.Widgets.CustomCheckBox();
            this.dplyAvgB3 = new Burners.Widgets.Data.NumericDisplay();
            this.lblAvgB3 = new Burners.Widgets.CustomLabel();
            this.dplyAimB3 = new Burners.Widgets.Data.NumericDisplay();
            this.lblAimB3 = new Burners.Widgets.CustomLabel();
            this.btnTrendsScaling = new Burners.Widgets.CustomButton();
            this.ckbTrendsMgODiff = new Burners.Widgets.CustomCheckBox();
            this.ckbTrendsFeO = new Burners.Widgets.CustomCheckBox();
            this.ckbTrendsB3Ratio = new Burners.Widgets.CustomCheckBox();
            this.ckbTrendsKWhTon = new Burners.Widgets.CustomCheckBox();
            this.pnlStatus = new Burners.Widgets.CustomGroupBox();
            this.bevelControl3 = new Burners.Widgets.BevelControl();
            this.slagAnalysisBlock = new Burners.UI.Compounds.SlagAnalysis.SlagAnalysisBlock();
            this.pnlSlag = new System.Windows.Forms.Panel();
            this.lblOperkWhTon = new Burners.Widgets.CustomLabel();
            this.lblOperkWhTonUnits = new Burners.Widgets.CustomLabel();
            this.lblTempUnits = new Burners.Widgets.CustomLabel();
            this.dplyOperkWhTon = new Burners.Widgets.Data.NumericDisplay();
            this.lblTemp = new Burners.Widgets.CustomLabel();
            this.dplyTemp = new Burners.Widgets.Data.NumericDisplay();
            this.dplyAvgSF = new Burners.Widgets.Data.NumericDisplay();
            this.lblAcids = new Burners.Widgets.CustomLabel();
            this.lblAvgSF = new Burners.Widgets.CustomLabel();
            this.dplyAcids = new Burners.Widgets.Data.NumericDisplay();
            this.lblAcidsUnits = new Burners.Widgets.CustomLabel();
            this.bwrHeatasAndSamples = new Burners.UI.Compounds.TimeLineHeatsSamplesBrowser();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageSlagAnalysis = new System.Windows.Forms.TabPage();
            this.tabPageSlagPerformance = new System.Windows.Forms.TabPage();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlSlagAnalysis.SuspendLayout();
            this.pnlMgOSat.SuspendLayout();
            this.pnlMgoSatMain.SuspendLayout();
            this.pnlGraphSlagAnalysis.SuspendLayout();
            this.pnlMgoSatTop.SuspendLayout();
            this.pnlMgoSatSample.SuspendLayout();
            this.pnlMgoSatEstimated.SuspendLayout();
            this.pnlMgoSatTitles.SuspendLayout();
            this.pnlHeatTrends.SuspendLayout();
            this.pnlHeatTrendsMain.SuspendLayout();
            this.pnlSlagAnalysisTrendsOpts.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.pnlSlag.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageSlagAnalysis.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSlagAnalysis
            // 
            resources.ApplyResources(this.pnlSlagAnalysis, "pnlSlagAnalysis");
            this.pnlSlagAnalysis.Controls.Add(this.pnlMgOSat);
            this.pnlSlagAnalysis.Controls.Add(this.pnlHeatTrends);
            this.pnlSlagAnalysis.Controls.Add(this.pnlStatus);
            this.pnlSlagAnalysis.Controls.Add(this.bwrHeatasAndSamples);
            this.pnlSlagAnalysis.Name = "pnlSlagAnalysis";
            this.toolTip.SetToolTip(this.pnlSlagAnalysis, resources.GetString("pnlSlagAnalysis.ToolTip"));
            // 
            // pnlMgOSat
            // 
            resources.ApplyResources(this.pnlMgOSat, "pnlMgOSat");
            this.pnlMgOSat.Controls.Add(this.pnlMgoSatMain);
            this.pnlMgOSat.Name = "pnlMgOSat";
            this.pnlMgOSat.TitleHeight = 22;
            this.toolTip.SetToolTip(this.pnlMgOSat, resources.GetString("pnlMgOSat.ToolTip"));
            this.pnlMgOSat.Click += new System.EventHandler(this.graphSlagAnalysis_Click);
            // 
            // pnlMgoSatMain
            // 
            resources.ApplyResources(this.pnlMgoSatMain, "pnlMgoSatMain");
            this.pnlMgoSatMain.Controls.Add(this.pnlGraphSlagAnalysis);
            this.pnlMgoSatMain.Controls.Add(this.pnlMgoSatTop);
            this.pnlMgoSatMain.Name = "pnlMgoSatMain";
            this.toolTip.SetToolTip(this.pnlMgoSatMain, resources.GetString("pnlMgoSatMain.ToolTip"));
            // 
            // pnlGraphSlagAnalysis
            // 
            resources.ApplyResources(this.pnlGraphSlagAnalysis, "pnlGraphSlagAnalysis");
            this.pnlGraphSlagAnalysis.Controls.Add(this.dplySaturationY);
            this.pnlGraphSlagAnalysis.Controls.Add(this.dplySaturationX);
            this.pnlGraphSlagAnalysis.Controls.Add(this.dplyDualX);
            this.pnlGraphSlagAnalysis.Controls.Add(this.dplyY);
            this.pnlGraphSlagAnalysis.Controls.Add(this.dplyDualY);
            this.pnlGraphSlagAnalysis.Controls.Add(this.dplyX);
            this.pnlGraphSlagAnalysis.Controls.Add(this.graphSlagAnalysis);
            this.pnlGraphSlagAnalysis.Name = "pnlGraphSlagAnalysis";
            this.toolTip.SetToolTip(this.pnlGraphSlagAnalysis, resources.GetString("pnlGraphSlagAnalysis.ToolTip"));
            // 
            // dplySaturationY
            // 
            resources.ApplyResources(this.dplySaturationY, "dplySaturationY");
            this.dplySaturationY.DataSourcePath = "SlagAnalysis.SaturationY";
            this.dplySaturationY.FontSize = 9F;
            this.dplySaturationY.Format = "0.##";
            this.dplySaturationY.Name = "dplySaturationY";
            this.dplySaturationY.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplySaturationY.ValueChanged += new System.EventHandler(this.dplyCoord_ValueChanged);
            // 
            // dplySaturationX
            // 
            resources.ApplyResources(this.dplySaturationX, "dplySaturationX");
            this.dplySaturationX.DataSourcePath = "SlagAnalysis.SaturationX";
            this.dplySaturationX.FontSize = 9F;
            this.dplySaturationX.Format = "0.##";
            this.dplySaturationX.Name = "dplySaturationX";
            this.dplySaturationX.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplySaturationX.ValueChanged += new System.EventHandler(this.dplyCoord_ValueChanged);
            // 
            // dplyDualX
            // 
            resources.ApplyResources(this.dplyDualX, "dplyDualX");
            this.dplyDualX.DataSourcePath = "SlagAnalysis.DualX";
            this.dplyDualX.FontSize = 9F;
            this.dplyDualX.Format = "0.##";
            this.dplyDualX.Name = "dplyDualX";
            this.dplyDualX.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyDualX.ValueChanged += new System.EventHandler(this.dplyCoord_ValueChanged);
            // 
            // dplyY
            // 
            resources.ApplyResources(this.dplyY, "dplyY");
            this.dplyY.DataSourcePath = "SlagAnalysis.Y";
            this.dplyY.FontSize = 9F;
            this.dplyY.Format = "0.##";
            this.dplyY.Name = "dplyY";
            this.dplyY.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyY.ValueChanged += new System.EventHandler(this.dplyCoord_ValueChanged);
            // 
            // dplyDualY
            // 
            resources.ApplyResources(this.dplyDualY, "dplyDualY");
            this.dplyDualY.DataSourcePath = "SlagAnalysis.DualY";
            this.dplyDualY.FontSize = 9F;
            this.dplyDualY.Format = "0.##";
            this.dplyDualY.Name = "dplyDualY";
            this.dplyDualY.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyDualY.ValueChanged += new System.EventHandler(this.dplyCoord_ValueChanged);
            // 
            // dplyX
            // 
            resources.ApplyResources(this.dplyX, "dplyX");
            this.dplyX.DataSourcePath = "SlagAnalysis.X";
            this.dplyX.FontSize = 9F;
            this.dplyX.Format = "0.##";
            this.dplyX.Name = "dplyX";
            this.dplyX.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyX.ValueChanged += new System.EventHandler(this.dplyCoord_ValueChanged);
            // 
            // graphSlagAnalysis
            // 
            resources.ApplyResources(this.graphSlagAnalysis, "graphSlagAnalysis");
            this.graphSlagAnalysis.BackColor = System.Drawing.Color.White;
            this.graphSlagAnalysis.DualX = ((double)(0));
            this.graphSlagAnalysis.DualY = ((double)(0));
            this.graphSlagAnalysis.Name = "graphSlagAnalysis";
            this.graphSlagAnalysis.SaturationX = ((double)(0));
            this.graphSlagAnalysis.SaturationY = ((double)(0));
            this.toolTip.SetToolTip(this.graphSlagAnalysis, resources.GetString("graphSlagAnalysis.ToolTip"));
            this.graphSlagAnalysis.X = ((double)(0));
            this.graphSlagAnalysis.Y = ((double)(0));
            // 
            // pnlMgoSatTop
            // 
            resources.ApplyResources(this.pnlMgoSatTop, "pnlMgoSatTop");
            this.pnlMgoSatTop.Controls.Add(this.pnlMgoSatSample);
            this.pnlMgoSatTop.Controls.Add(this.pnlMgoSatEstimated);
            this.pnlMgoSatTop.Controls.Add(this.pnlMgoSatTitles);
            this.pnlMgoSatTop.Name = "pnlMgoSatTop";
            this.toolTip.SetToolTip(this.pnlMgoSatTop, resources.GetString("pnlMgoSatTop.ToolTip"));
            // 
            // pnlMgoSatSample
            // 
            resources.ApplyResources(this.pnlMgoSatSample, "pnlMgoSatSample");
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
            this.pnlMgoSatSample.Name = "pnlMgoSatSample";
            this.toolTip.SetToolTip(this.pnlMgoSatSample, resources.GetString("pnlMgoSatSample.ToolTip"));
            // 
            // rdbMgoSatSample
            // 
            resources.ApplyResources(this.rdbMgoSatSample, "rdbMgoSatSample");
            this.rdbMgoSatSample.BackColor = System.Drawing.Color.Transparent;
            this.rdbMgoSatSample.ForeColor = System.Drawing.Color.Black;
            this.rdbMgoSatSample.Name = "rdbMgoSatSample";
            this.rdbMgoSatSample.TabStop = true;
            this.toolTip.SetToolTip(this.rdbMgoSatSample, resources.GetString("rdbMgoSatSample.ToolTip"));
            this.rdbMgoSatSample.UseVisualStyleBackColor = false;
            this.rdbMgoSatSample.Click += new System.EventHandler(this.rdbMgoSat_Click);
            // 
            // lblPct2
            // 
            resources.ApplyResources(this.lblPct2, "lblPct2");
            this.lblPct2.BackColor2 = System.Drawing.Color.White;
            this.lblPct2.BorderColor = System.Drawing.Color.DimGray;
            this.lblPct2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPct2.Name = "lblPct2";
            this.toolTip.SetToolTip(this.lblPct2, resources.GetString("lblPct2.ToolTip"));
            // 
            // lblMgoSatSample
            // 
            resources.ApplyResources(this.lblMgoSatSample, "lblMgoSatSample");
            this.lblMgoSatSample.BackColor2 = System.Drawing.Color.White;
            this.lblMgoSatSample.BorderColor = System.Drawing.Color.DimGray;
            this.lblMgoSatSample.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMgoSatSample.Name = "lblMgoSatSample";
            this.toolTip.SetToolTip(this.lblMgoSatSample, resources.GetString("lblMgoSatSample.ToolTip"));
            // 
            // dplySampleAl2O3
            // 
            resources.ApplyResources(this.dplySampleAl2O3, "dplySampleAl2O3");
            this.dplySampleAl2O3.DataSourcePath = "ScreenSlagAnalysis.SlagSample.Al2O3";
            this.dplySampleAl2O3.Format = "0.00";
            this.dplySampleAl2O3.Name = "dplySampleAl2O3";
            this.dplySampleAl2O3.NumberColor = System.Drawing.Color.GreenYellow;
            // 
            // dplySampleCaO
            // 
            resources.ApplyResources(this.dplySampleCaO, "dplySampleCaO");
            this.dplySampleCaO.DataSourcePath = "ScreenSlagAnalysis.SlagSample.CaO";
            this.dplySampleCaO.Format = "0.00";
            this.dplySampleCaO.Name = "dplySampleCaO";
            this.dplySampleCaO.NumberColor = System.Drawing.Color.GreenYellow;
            // 
            // dplySampleFeO
            // 
            resources.ApplyResources(this.dplySampleFeO, "dplySampleFeO");
            this.dplySampleFeO.DataSourcePath = "ScreenSlagAnalysis.SlagSample.FeO";
            this.dplySampleFeO.Format = "0.00";
            this.dplySampleFeO.Name = "dplySampleFeO";
            this.dplySampleFeO.NumberColor = System.Drawing.Color.GreenYellow;
            // 
            // dplySampleCr2O3
            // 
            resources.ApplyResources(this.dplySampleCr2O3, "dplySampleCr2O3");
            this.dplySampleCr2O3.DataSourcePath = "ScreenSlagAnalysis.SlagSample.Cr2O3";
            this.dplySampleCr2O3.Format = "0.00";
            this.dplySampleCr2O3.Name = "dplySampleCr2O3";
            this.dplySampleCr2O3.NumberColor = System.Drawing.Color.GreenYellow;
            // 
            // dplySampleV2O5
            // 
            resources.ApplyResources(this.dplySampleV2O5, "dplySampleV2O5");
            this.dplySampleV2O5.DataSourcePath = "ScreenSlagAnalysis.SlagSample.V2O5";
            this.dplySampleV2O5.Format = "0.00";
            this.dplySampleV2O5.Name = "dplySampleV2O5";
            this.dplySampleV2O5.NumberColor = System.Drawing.Color.GreenYellow;
            // 
            // dplySampleMgO
            // 
            resources.ApplyResources(this.dplySampleMgO, "dplySampleMgO");
            this.dplySampleMgO.DataSourcePath = "ScreenSlagAnalysis.SlagSample.MgO";
            this.dplySampleMgO.Format = "0.00";
            this.dplySampleMgO.Name = "dplySampleMgO";
            this.dplySampleMgO.NumberColor = System.Drawing.Color.GreenYellow;
            // 
            // dplySampleTiO2
            // 
            resources.ApplyResources(this.dplySampleTiO2, "dplySampleTiO2");
            this.dplySampleTiO2.DataSourcePath = "ScreenSlagAnalysis.SlagSample.TiO2";
            this.dplySampleTiO2.Format = "0.00";
            this.dplySampleTiO2.Name = "dplySampleTiO2";
            this.dplySampleTiO2.NumberColor = System.Drawing.Color.GreenYellow;
            // 
            // dplySampleMnO
            // 
            resources.ApplyResources(this.dplySampleMnO, "dplySampleMnO");
            this.dplySampleMnO.DataSourcePath = "ScreenSlagAnalysis.SlagSample.MnO";
            this.dplySampleMnO.Format = "0.00";
            this.dplySampleMnO.Name = "dplySampleMnO";
            this.dplySampleMnO.NumberColor = System.Drawing.Color.GreenYellow;
            // 
            // dplySampleSiO2
            // 
            resources.ApplyResources(this.dplySampleSiO2, "dplySampleSiO2");
            this.dplySampleSiO2.DataSourcePath = "ScreenSlagAnalysis.SlagSample.SiO2";
            this.dplySampleSiO2.Format = "0.00";
            this.dplySampleSiO2.Name = "dplySampleSiO2";
            this.dplySampleSiO2.NumberColor = System.Drawing.Color.GreenYellow;
            // 
            // dplySampleP2O5
            // 
            resources.ApplyResources(this.dplySampleP2O5, "dplySampleP2O5");
            this.dplySampleP2O5.DataSourcePath = "ScreenSlagAnalysis.SlagSample.P2O5";
            this.dplySampleP2O5.Format = "0.00";
            this.dplySampleP2O5.Name = "dplySampleP2O5";
            this.dplySampleP2O5.NumberColor = System.Drawing.Color.GreenYellow;
            // 
            // dplySampleS
            // 
            resources.ApplyResources(this.dplySampleS, "dplySampleS");
            this.dplySampleS.DataSourcePath = "ScreenSlagAnalysis.SlagSample.S";
            this.dplySampleS.Format = "0.00";
            this.dplySampleS.Name = "dplySampleS";
            this.dplySampleS.NumberColor = System.Drawing.Color.GreenYellow;
            // 
            // pnlMgoSatEstimated
            // 
            resources.ApplyResources(this.pnlMgoSatEstimated, "pnlMgoSatEstimated");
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
            this.pnlMgoSatEstimated.Name = "pnlMgoSatEstimated";
            this.toolTip.SetToolTip(this.pnlMgoSatEstimated, resources.GetString("pnlMgoSatEstimated.ToolTip"));
            // 
            // rdbMgoSatEstimated
            // 
            resources.ApplyResources(this.rdbMgoSatEstimated, "rdbMgoSatEstimated");
            this.rdbMgoSatEstimated.BackColor = System.Drawing.Color.Transparent;
            this.rdbMgoSatEstimated.ForeColor = System.Drawing.Color.Black;
            this.rdbMgoSatEstimated.Name = "rdbMgoSatEstimated";
            this.rdbMgoSatEstimated.TabStop = true;
            this.toolTip.SetToolTip(this.rdbMgoSatEstimated, resources.GetString("rdbMgoSatEstimated.ToolTip"));
            this.rdbMgoSatEstimated.UseVisualStyleBackColor = false;
            this.rdbMgoSatEstimated.Click += new System.EventHandler(this.rdbMgoSat_Click);
            // 
            // lblPct
            // 
            resources.ApplyResources(this.lblPct, "lblPct");
            this.lblPct.BackColor2 = System.Drawing.Color.White;
            this.lblPct.BorderColor = System.Drawing.Color.DimGray;
            this.lblPct.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPct.Name = "lblPct";
            this.toolTip.SetToolTip(this.lblPct, resources.GetString("lblPct.ToolTip"));
            // 
            // lblMgoSatEstimated
            // 
            resources.ApplyResources(this.lblMgoSatEstimated, "lblMgoSatEstimated");
            this.lblMgoSatEstimated.BackColor2 = System.Drawing.Color.White;
            this.lblMgoSatEstimated.BorderColor = System.Drawing.Color.DimGray;
            this.lblMgoSatEstimated.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMgoSatEstimated.Name = "lblMgoSatEstimated";
            this.toolTip.SetToolTip(this.lblMgoSatEstimated, resources.GetString("lblMgoSatEstimated.ToolTip"));
            // 
            // dplyAl2O3
            // 
            resources.ApplyResources(this.dplyAl2O3, "dplyAl2O3");
            this.dplyAl2O3.DataSourcePath = "SlagAnalysis.Al2O3";
            this.dplyAl2O3.Format = "0.00";
            this.dplyAl2O3.Name = "dplyAl2O3";
            this.dplyAl2O3.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyCaO
            // 
            resources.ApplyResources(this.dplyCaO, "dplyCaO");
            this.dplyCaO.DataSourcePath = "SlagAnalysis.CaO";
            this.dplyCaO.Format = "0.00";
            this.dplyCaO.Name = "dplyCaO";
            this.dplyCaO.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyCr2O3
            // 
            resources.ApplyResources(this.dplyCr2O3, "dplyCr2O3");
            this.dplyCr2O3.DataSourcePath = "SlagAnalysis.Cr2O3";
            this.dplyCr2O3.Format = "0.00";
            this.dplyCr2O3.Name = "dplyCr2O3";
            this.dplyCr2O3.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyMgO
            // 
            resources.ApplyResources(this.dplyMgO, "dplyMgO");
            this.dplyMgO.DataSourcePath = "SlagAnalysis.MgO";
            this.dplyMgO.Format = "0.00";
            this.dplyMgO.Name = "dplyMgO";
            this.dplyMgO.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyMnO
            // 
            resources.ApplyResources(this.dplyMnO, "dplyMnO");
            this.dplyMnO.DataSourcePath = "SlagAnalysis.MnO";
            this.dplyMnO.Format = "0.00";
            this.dplyMnO.Name = "dplyMnO";
            this.dplyMnO.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyP2O5
            // 
            resources.ApplyResources(this.dplyP2O5, "dplyP2O5");
            this.dplyP2O5.DataSourcePath = "SlagAnalysis.P2O5";
            this.dplyP2O5.Format = "0.00";
            this.dplyP2O5.Name = "dplyP2O5";
            this.dplyP2O5.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyS
            // 
            resources.ApplyResources(this.dplyS, "dplyS");
            this.dplyS.DataSourcePath = "SlagAnalysis.S";
            this.dplyS.Format = "0.00";
            this.dplyS.Name = "dplyS";
            this.dplyS.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplySiO2
            // 
            resources.ApplyResources(this.dplySiO2, "dplySiO2");
            this.dplySiO2.DataSourcePath = "SlagAnalysis.SiO2";
            this.dplySiO2.Format = "0.00";
            this.dplySiO2.Name = "dplySiO2";
            this.dplySiO2.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyTiO2
            // 
            resources.ApplyResources(this.dplyTiO2, "dplyTiO2");
            this.dplyTiO2.DataSourcePath = "SlagAnalysis.TiO2";
            this.dplyTiO2.Format = "0.00";
            this.dplyTiO2.Name = "dplyTiO2";
            this.dplyTiO2.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyFeO
            // 
            resources.ApplyResources(this.dplyFeO, "dplyFeO");
            this.dplyFeO.DataSourcePath = "SlagAnalysis.FeO";
            this.dplyFeO.Format = "0.00";
            this.dplyFeO.Name = "dplyFeO";
            this.dplyFeO.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyV2O5
            // 
            resources.ApplyResources(this.dplyV2O5, "dplyV2O5");
            this.dplyV2O5.DataSourcePath = "SlagAnalysis.V2O5";
            this.dplyV2O5.Format = "0.00";
            this.dplyV2O5.Name = "dplyV2O5";
            this.dplyV2O5.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // pnlMgoSatTitles
            // 
            resources.ApplyResources(this.pnlMgoSatTitles, "pnlMgoSatTitles");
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
            this.pnlMgoSatTitles.Name = "pnlMgoSatTitles";
            this.toolTip.SetToolTip(this.pnlMgoSatTitles, resources.GetString("pnlMgoSatTitles.ToolTip"));
            // 
            // lblAl2O3
            // 
            resources.ApplyResources(this.lblAl2O3, "lblAl2O3");
            this.lblAl2O3.BackColor2 = System.Drawing.Color.White;
            this.lblAl2O3.BorderColor = System.Drawing.Color.DimGray;
            this.lblAl2O3.Name = "lblAl2O3";
            this.toolTip.SetToolTip(this.lblAl2O3, resources.GetString("lblAl2O3.ToolTip"));
            // 
            // lblV2O5
            // 
            resources.ApplyResources(this.lblV2O5, "lblV2O5");
            this.lblV2O5.BackColor2 = System.Drawing.Color.White;
            this.lblV2O5.BorderColor = System.Drawing.Color.DimGray;
            this.lblV2O5.Name = "lblV2O5";
            this.toolTip.SetToolTip(this.lblV2O5, resources.GetString("lblV2O5.ToolTip"));
            // 
            // lblTiO2
            // 
            resources.ApplyResources(this.lblTiO2, "lblTiO2");
            this.lblTiO2.BackColor2 = System.Drawing.Color.White;
            this.lblTiO2.BorderColor = System.Drawing.Color.DimGray;
            this.lblTiO2.Name = "lblTiO2";
            this.toolTip.SetToolTip(this.lblTiO2, resources.GetString("lblTiO2.ToolTip"));
            // 
            // lblFeO
            // 
            resources.ApplyResources(this.lblFeO, "lblFeO");
            this.lblFeO.BackColor2 = System.Drawing.Color.White;
            this.lblFeO.BorderColor = System.Drawing.Color.DimGray;
            this.lblFeO.Name = "lblFeO";
            this.toolTip.SetToolTip(this.lblFeO, resources.GetString("lblFeO.ToolTip"));
            // 
            // lblCaO
            // 
            resources.ApplyResources(this.lblCaO, "lblCaO");
            this.lblCaO.BackColor2 = System.Drawing.Color.White;
            this.lblCaO.BorderColor = System.Drawing.Color.DimGray;
            this.lblCaO.Name = "lblCaO";
            this.toolTip.SetToolTip(this.lblCaO, resources.GetString("lblCaO.ToolTip"));
            // 
            // lblSiO2
            // 
            resources.ApplyResources(this.lblSiO2, "lblSiO2");
            this.lblSiO2.BackColor2 = System.Drawing.Color.White;
            this.lblSiO2.BorderColor = System.Drawing.Color.DimGray;
            this.lblSiO2.Name = "lblSiO2";
            this.toolTip.SetToolTip(this.lblSiO2, resources.GetString("lblSiO2.ToolTip"));
            // 
            // lblCr2O3
            // 
            resources.ApplyResources(this.lblCr2O3, "lblCr2O3");
            this.lblCr2O3.BackColor2 = System.Drawing.Color.White;
            this.lblCr2O3.BorderColor = System.Drawing.Color.DimGray;
            this.lblCr2O3.Name = "lblCr2O3";
            this.toolTip.SetToolTip(this.lblCr2O3, resources.GetString("lblCr2O3.ToolTip"));
            // 
            // lblS
            // 
            resources.ApplyResources(this.lblS, "lblS");
            this.lblS.BackColor2 = System.Drawing.Color.White;
            this.lblS.BorderColor = System.Drawing.Color.DimGray;
            this.lblS.Name = "lblS";
            this.toolTip.SetToolTip(this.lblS, resources.GetString("lblS.ToolTip"));
            // 
            // lblMgO
            // 
            resources.ApplyResources(this.lblMgO, "lblMgO");
            this.lblMgO.BackColor2 = System.Drawing.Color.White;
            this.lblMgO.BorderColor = System.Drawing.Color.DimGray;
            this.lblMgO.Name = "lblMgO";
            this.toolTip.SetToolTip(this.lblMgO, resources.GetString("lblMgO.ToolTip"));
            // 
            // lblP2O5
            // 
            resources.ApplyResources(this.lblP2O5, "lblP2O5");
            this.lblP2O5.BackColor2 = System.Drawing.Color.White;
            this.lblP2O5.BorderColor = System.Drawing.Color.DimGray;
            this.lblP2O5.Name = "lblP2O5";
            this.toolTip.SetToolTip(this.lblP2O5, resources.GetString("lblP2O5.ToolTip"));
            // 
            // lblMnO
            // 
            resources.ApplyResources(this.lblMnO, "lblMnO");
            this.lblMnO.BackColor2 = System.Drawing.Color.White;
            this.lblMnO.BorderColor = System.Drawing.Color.DimGray;
            this.lblMnO.Name = "lblMnO";
            this.toolTip.SetToolTip(this.lblMnO, resources.GetString("lblMnO.ToolTip"));
            // 
            // pnlHeatTrends
            // 
            resources.ApplyResources(this.pnlHeatTrends, "pnlHeatTrends");
            this.pnlHeatTrends.Controls.Add(this.pnlHeatTrendsMain);
            this.pnlHeatTrends.Name = "pnlHeatTrends";
            this.pnlHeatTrends.TitleHeight = 22;
            this.toolTip.SetToolTip(this.pnlHeatTrends, resources.GetString("pnlHeatTrends.ToolTip"));
            // 
            // pnlHeatTrendsMain
            // 
            resources.ApplyResources(this.pnlHeatTrendsMain, "pnlHeatTrendsMain");
            this.pnlHeatTrendsMain.Controls.Add(this.trendsSlagAnalysis);
            this.pnlHeatTrendsMain.Controls.Add(this.pnlSlagAnalysisTrendsOpts);
            this.pnlHeatTrendsMain.Name = "pnlHeatTrendsMain";
            this.toolTip.SetToolTip(this.pnlHeatTrendsMain, resources.GetString("pnlHeatTrendsMain.ToolTip"));
            // 
            // trendsSlagAnalysis
            // 
            resources.ApplyResources(this.trendsSlagAnalysis, "trendsSlagAnalysis");
            this.trendsSlagAnalysis.IsEnableWheelZoom = true;
            this.trendsSlagAnalysis.IsEnableZoom = true;
            this.trendsSlagAnalysis.Name = "trendsSlagAnalysis";
            this.trendsSlagAnalysis.ShowTitle = true;
            this.toolTip.SetToolTip(this.trendsSlagAnalysis, resources.GetString("trendsSlagAnalysis.ToolTip"));
            this.trendsSlagAnalysis.VarsManager = null;
            this.trendsSlagAnalysis.XAxisPath = "Timestamp";
            this.trendsSlagAnalysis.XAxisTitle = "";
            this.trendsSlagAnalysis.XAxixLabels = null;
            this.trendsSlagAnalysis.ZAxisPath = null;
            this.trendsSlagAnalysis.ZoomStackChanged += new System.EventHandler(this.trendsSlagAnalysis_ZoomStackChanged);
            // 
            // pnlSlagAnalysisTrendsOpts
            // 
            resources.ApplyResources(this.pnlSlagAnalysisTrendsOpts, "pnlSlagAnalysisTrendsOpts");
            this.pnlSlagAnalysisTrendsOpts.Controls.Add(this.btnTrendsZoomOutAll);
            this.pnlSlagAnalysisTrendsOpts.Controls.Add(this.ckbTrendsPOn);
            this.pnlSlagAnalysisTrendsOpts.Controls.Add(this.dplyAvgB3);
            this.pnlSlagAnalysisTrendsOpts.Controls.Add(this.lblAvgB3);
            this.pnlSlagAnalysisTrendsOpts.Controls.Add(this.dplyAimB3);
            this.pnlSlagAnalysisTrendsOpts.Controls.Add(this.lblAimB3);
            this.pnlSlagAnalysisTrendsOpts.Controls.Add(this.btnTrendsScaling);
            this.pnlSlagAnalysisTrendsOpts.Controls.Add(this.ckbTrendsMgODiff);
            this.pnlSlagAnalysisTrendsOpts.Controls.Add(this.ckbTrendsFeO);
            this.pnlSlagAnalysisTrendsOpts.Controls.Add(this.ckbTrendsB3Ratio);
            this.pnlSlagAnalysisTrendsOpts.Controls.Add(this.ckbTrendsKWhTon);
            this.pnlSlagAnalysisTrendsOpts.Name = "pnlSlagAnalysisTrendsOpts";
            this.toolTip.SetToolTip(this.pnlSlagAnalysisTrendsOpts, resources.GetString("pnlSlagAnalysisTrendsOpts.ToolTip"));
            // 
            // btnTrendsZoomOutAll
            // 
            resources.ApplyResources(this.btnTrendsZoomOutAll, "btnTrendsZoomOutAll");
            this.btnTrendsZoomOutAll.ButtonType = Burners.Widgets.ButtonType.PanZoomOut;
            this.btnTrendsZoomOutAll.Name = "btnTrendsZoomOutAll";
            this.toolTip.SetToolTip(this.btnTrendsZoomOutAll, resources.GetString("btnTrendsZoomOutAll.ToolTip"));
            this.btnTrendsZoomOutAll.VisualStyle = Burners.Widgets.ButtonStyle.Blue;
            this.btnTrendsZoomOutAll.Click += new System.EventHandler(this.btnTrendsZoomOutAll_Click);
            // 
            // ckbTrendsPOn
            // 
            resources.ApplyResources(this.ckbTrendsPOn, "ckbTrendsPOn");
            this.ckbTrendsPOn.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbTrendsPOn.Checked = true;
            this.ckbTrendsPOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbTrendsPOn.Font2 = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbTrendsPOn.ForeColor = System.Drawing.Color.DarkOrange;
            this.ckbTrendsPOn.Name = "ckbTrendsPOn";
            this.ckbTrendsPOn.Tag = "SlagSample.POn";
            this.toolTip.SetToolTip(this.ckbTrendsPOn, resources.GetString("ckbTrendsPOn.ToolTip"));
            this.ckbTrendsPOn.UseVisualStyleBackColor = true;
            this.ckbTrendsPOn.Click += new System.EventHandler(this.ckbTrendsPOn_Click);
            // 
            // dplyAvgB3
            // 
            resources.ApplyResources(this.dplyAvgB3, "dplyAvgB3");
            this.dplyAvgB3.Name = "dplyAvgB3";
            this.dplyAvgB3.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblAvgB3
            // 
            resources.ApplyResources(this.lblAvgB3, "lblAvgB3");
            this.lblAvgB3.BackColor2 = System.Drawing.Color.White;
            this.lblAvgB3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAvgB3.Name = "lblAvgB3";
            this.toolTip.SetToolTip(this.lblAvgB3, resources.GetString("lblAvgB3.ToolTip"));
            // 
            // dplyAimB3
            // 
            resources.ApplyResources(this.dplyAimB3, "dplyAimB3");
            this.dplyAimB3.DataSourcePath = "SlagAnalysis.B3Target";
            this.dplyAimB3.Name = "dplyAimB3";
            this.dplyAimB3.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblAimB3
            // 
            resources.ApplyResources(this.lblAimB3, "lblAimB3");
            this.lblAimB3.BackColor2 = System.Drawing.Color.White;
            this.lblAimB3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAimB3.Name = "lblAimB3";
            this.toolTip.SetToolTip(this.lblAimB3, resources.GetString("lblAimB3.ToolTip"));
            // 
            // btnTrendsScaling
            // 
            resources.ApplyResources(this.btnTrendsScaling, "btnTrendsScaling");
            this.btnTrendsScaling.ButtonType = Burners.Widgets.ButtonType.Scale;
            this.btnTrendsScaling.Name = "btnTrendsScaling";
            this.toolTip.SetToolTip(this.btnTrendsScaling, resources.GetString("btnTrendsScaling.ToolTip"));
            this.btnTrendsScaling.VisualStyle = Burners.Widgets.ButtonStyle.Blue;
            this.btnTrendsScaling.Click += new System.EventHandler(this.btnTrendsScaling_Click);
            // 
            // ckbTrendsMgODiff
            // 
            resources.ApplyResources(this.ckbTrendsMgODiff, "ckbTrendsMgODiff");
            this.ckbTrendsMgODiff.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbTrendsMgODiff.Checked = true;
            this.ckbTrendsMgODiff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbTrendsMgODiff.Font2 = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbTrendsMgODiff.ForeColor = System.Drawing.Color.Purple;
            this.ckbTrendsMgODiff.Name = "ckbTrendsMgODiff";
            this.ckbTrendsMgODiff.Tag = "SlagSample.MgOSatDiff";
            this.toolTip.SetToolTip(this.ckbTrendsMgODiff, resources.GetString("ckbTrendsMgODiff.ToolTip"));
            this.ckbTrendsMgODiff.UseVisualStyleBackColor = true;
            this.ckbTrendsMgODiff.Click += new System.EventHandler(this.ckbTrendsMgODiff_Click);
            // 
            // ckbTrendsFeO
            // 
            resources.ApplyResources(this.ckbTrendsFeO, "ckbTrendsFeO");
            this.ckbTrendsFeO.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbTrendsFeO.Checked = true;
            this.ckbTrendsFeO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbTrendsFeO.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbTrendsFeO.ForeColor = System.Drawing.Color.Red;
            this.ckbTrendsFeO.Name = "ckbTrendsFeO";
            this.ckbTrendsFeO.Tag = "SlagSample.FeO";
            this.toolTip.SetToolTip(this.ckbTrendsFeO, resources.GetString("ckbTrendsFeO.ToolTip"));
            this.ckbTrendsFeO.UseVisualStyleBackColor = true;
            this.ckbTrendsFeO.Click += new System.EventHandler(this.ckbTrendsFeO_Click);
            // 
            // ckbTrendsB3Ratio
            // 
            resources.ApplyResources(this.ckbTrendsB3Ratio, "ckbTrendsB3Ratio");
            this.ckbTrendsB3Ratio.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbTrendsB3Ratio.Checked = true;
            this.ckbTrendsB3Ratio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbTrendsB3Ratio.Font2 = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbTrendsB3Ratio.ForeColor = System.Drawing.Color.MediumBlue;
            this.ckbTrendsB3Ratio.Name = "ckbTrendsB3Ratio";
            this.ckbTrendsB3Ratio.Tag = "SlagSample.B3Sample";
            this.toolTip.SetToolTip(this.ckbTrendsB3Ratio, resources.GetString("ckbTrendsB3Ratio.ToolTip"));
            this.ckbTrendsB3Ratio.UseVisualStyleBackColor = true;
            this.ckbTrendsB3Ratio.Click += new System.EventHandler(this.ckbTrendsB3Ratio_Click);
            // 
            // ckbTrendsKWhTon
            // 
            resources.ApplyResources(this.ckbTrendsKWhTon, "ckbTrendsKWhTon");
            this.ckbTrendsKWhTon.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbTrendsKWhTon.Checked = true;
            this.ckbTrendsKWhTon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbTrendsKWhTon.Font2 = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbTrendsKWhTon.ForeColor = System.Drawing.Color.Green;
            this.ckbTrendsKWhTon.Name = "ckbTrendsKWhTon";
            this.ckbTrendsKWhTon.Tag = "SlagSample.kWhTon";
            this.toolTip.SetToolTip(this.ckbTrendsKWhTon, resources.GetString("ckbTrendsKWhTon.ToolTip"));
            this.ckbTrendsKWhTon.UseVisualStyleBackColor = true;
            this.ckbTrendsKWhTon.Click += new System.EventHandler(this.ckbTrendsKWhTon_Click);
            // 
            // pnlStatus
            // 
            resources.ApplyResources(this.pnlStatus, "pnlStatus");
            this.pnlStatus.BackColor2 = System.Drawing.Color.White;
            this.pnlStatus.Controls.Add(this.bevelControl3);
            this.pnlStatus.Controls.Add(this.slagAnalysisBlock);
            this.pnlStatus.Controls.Add(this.pnlSlag);
            this.pnlStatus.ForeColor = System.Drawing.Color.GhostWhite;
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.TitleHeight = 22;
            this.toolTip.SetToolTip(this.pnlStatus, resources.GetString("pnlStatus.ToolTip"));
            // 
            // bevelControl3
            // 
            resources.ApplyResources(this.bevelControl3, "bevelControl3");
            this.bevelControl3.BackColor = System.Drawing.Color.Transparent;
            this.bevelControl3.Name = "bevelControl3";
            this.bevelControl3.ShadowColor = System.Drawing.Color.Silver;
            this.toolTip.SetToolTip(this.bevelControl3, resources.GetString("bevelControl3.ToolTip"));
            // 
            // slagAnalysisBlock
            // 
            resources.ApplyResources(this.slagAnalysisBlock, "slagAnalysisBlock");
            this.slagAnalysisBlock.Active = true;
            this.slagAnalysisBlock.BackColor = System.Drawing.Color.White;
            this.slagAnalysisBlock.IsSampleVisible = false;
            this.slagAnalysisBlock.MnOFeOEstim = 0;
            this.slagAnalysisBlock.Name = "slagAnalysisBlock";
            this.slagAnalysisBlock.ScreenBasePath = "OverviewScreen";
            this.toolTip.SetToolTip(this.slagAnalysisBlock, resources.GetString("slagAnalysisBlock.ToolTip"));
            // 
            // pnlSlag
            // 
            resources.ApplyResources(this.pnlSlag, "pnlSlag");
            this.pnlSlag.Controls.Add(this.lblOperkWhTon);
            this.pnlSlag.Controls.Add(this.lblOperkWhTonUnits);
            this.pnlSlag.Controls.Add(this.lblTempUnits);
            this.pnlSlag.Controls.Add(this.dplyOperkWhTon);
            this.pnlSlag.Controls.Add(this.lblTemp);
            this.pnlSlag.Controls.Add(this.dplyTemp);
            this.pnlSlag.Controls.Add(this.dplyAvgSF);
            this.pnlSlag.Controls.Add(this.lblAcids);
            this.pnlSlag.Controls.Add(this.lblAvgSF);
            this.pnlSlag.Controls.Add(this.dplyAcids);
            this.pnlSlag.Controls.Add(this.lblAcidsUnits);
            this.pnlSlag.Name = "pnlSlag";
            this.toolTip.SetToolTip(this.pnlSlag, resources.GetString("pnlSlag.ToolTip"));
            // 
            // lblOperkWhTon
            // 
            resources.ApplyResources(this.lblOperkWhTon, "lblOperkWhTon");
            this.lblOperkWhTon.BackColor2 = System.Drawing.Color.White;
            this.lblOperkWhTon.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblOperkWhTon.Name = "lblOperkWhTon";
            this.toolTip.SetToolTip(this.lblOperkWhTon, resources.GetString("lblOperkWhTon.ToolTip"));
            // 
            // lblOperkWhTonUnits
            // 
            resources.ApplyResources(this.lblOperkWhTonUnits, "lblOperkWhTonUnits");
            this.lblOperkWhTonUnits.BackColor2 = System.Drawing.Color.White;
            this.lblOperkWhTonUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblOperkWhTonUnits.Name = "lblOperkWhTonUnits";
            this.lblOperkWhTonUnits.Tag = "Oper kWh/Ton";
            this.toolTip.SetToolTip(this.lblOperkWhTonUnits, resources.GetString("lblOperkWhTonUnits.ToolTip"));
            // 
            // lblTempUnits
            // 
            resources.ApplyResources(this.lblTempUnits, "lblTempUnits");
            this.lblTempUnits.BackColor2 = System.Drawing.Color.White;
            this.lblTempUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTempUnits.Name = "lblTempUnits";
            this.lblTempUnits.Tag = "Temp Sample";
            this.toolTip.SetToolTip(this.lblTempUnits, resources.GetString("lblTempUnits.ToolTip"));
            // 
            // dplyOperkWhTon
            // 
            resources.ApplyResources(this.dplyOperkWhTon, "dplyOperkWhTon");
            this.dplyOperkWhTon.DataSourcePath = "HeatStatus.OperkWhTon";
            this.dplyOperkWhTon.Format = "0";
            this.dplyOperkWhTon.Name = "dplyOperkWhTon";
            this.dplyOperkWhTon.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblTemp
            // 
            resources.ApplyResources(this.lblTemp, "lblTemp");
            this.lblTemp.BackColor2 = System.Drawing.Color.White;
            this.lblTemp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTemp.Name = "lblTemp";
            this.toolTip.SetToolTip(this.lblTemp, resources.GetString("lblTemp.ToolTip"));
            // 
            // dplyTemp
            // 
            resources.ApplyResources(this.dplyTemp, "dplyTemp");
            this.dplyTemp.DataSourcePath = "SlagAnalysis.Temperature";
            this.dplyTemp.Format = "0.00";
            this.dplyTemp.Name = "dplyTemp";
            this.dplyTemp.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyTemp.Tag = "";
            // 
            // dplyAvgSF
            // 
            resources.ApplyResources(this.dplyAvgSF, "dplyAvgSF");
            this.dplyAvgSF.DataSourcePath = "HeatStatus.AvgSF";
            this.dplyAvgSF.Format = "0";
            this.dplyAvgSF.Name = "dplyAvgSF";
            this.dplyAvgSF.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblAcids
            // 
            resources.ApplyResources(this.lblAcids, "lblAcids");
            this.lblAcids.BackColor2 = System.Drawing.Color.White;
            this.lblAcids.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAcids.Name = "lblAcids";
            this.toolTip.SetToolTip(this.lblAcids, resources.GetString("lblAcids.ToolTip"));
            // 
            // lblAvgSF
            // 
            resources.ApplyResources(this.lblAvgSF, "lblAvgSF");
            this.lblAvgSF.BackColor2 = System.Drawing.Color.White;
            this.lblAvgSF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAvgSF.Name = "lblAvgSF";
            this.toolTip.SetToolTip(this.lblAvgSF, resources.GetString("lblAvgSF.ToolTip"));
            // 
            // dplyAcids
            // 
            resources.ApplyResources(this.dplyAcids, "dplyAcids");
            this.dplyAcids.DataSourcePath = "SlagAnalysis.Acids";
            this.dplyAcids.Format = "0";
            this.dplyAcids.Name = "dplyAcids";
            this.dplyAcids.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblAcidsUnits
            // 
            resources.ApplyResources(this.lblAcidsUnits, "lblAcidsUnits");
            this.lblAcidsUnits.BackColor2 = System.Drawing.Color.White;
            this.lblAcidsUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAcidsUnits.Name = "lblAcidsUnits";
            this.lblAcidsUnits.Tag = "Acids";
            this.toolTip.SetToolTip(this.lblAcidsUnits, resources.GetString("lblAcidsUnits.ToolTip"));
            // 
            // bwrHeatasAndSamples
            // 
            resources.ApplyResources(this.bwrHeatasAndSamples, "bwrHeatasAndSamples");
            this.bwrHeatasAndSamples.AllowSamplingNavigation = true;
            this.bwrHeatasAndSamples.BackColor = System.Drawing.Color.White;
            this.bwrHeatasAndSamples.HeatSheetsLoader = heatSheetsLoader1;
            this.bwrHeatasAndSamples.IsCurrentHeatFollowing = false;
            this.bwrHeatasAndSamples.Name = "bwrHeatasAndSamples";
            this.bwrHeatasAndSamples.SlagSamplesLoader = slagSamplesLoader1;
            this.toolTip.SetToolTip(this.bwrHeatasAndSamples, resources.GetString("bwrHeatasAndSamples.ToolTip"));
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageSlagAnalysis);
            this.tabControl.Controls.Add(this.tabPageSlagPerformance);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.toolTip.SetToolTip(this.tabControl, resources.GetString("tabControl.ToolTip"));
            // 
            // tabPageSlagAnalysis
            // 
            resources.ApplyResources(this.tabPageSlagAnalysis, "tabPageSlagAnalysis");
            this.tabPageSlagAnalysis.Controls.Add(this.pnlSlagAnalysis);
            this.tabPageSlagAnalysis.Name = "tabPageSlagAnalysis";
            this.toolTip.SetToolTip(this.tabPageSlagAnalysis, resources.GetString("tabPageSlagAnalysis.ToolTip"));
            this.tabPageSlagAnalysis.UseVisualStyleBackColor = true;
            // 
            // tabPageSlagPerformance
            // 
            resources.ApplyResources(this.tabPageSlagPerformance, "tabPageSlagPerformance");
            this.tabPageSlagPerformance.Name = "tabPageSlagPerformance";
            this.toolTip.SetToolTip(this.tabPageSlagPerformance, resources.GetString("tabPageSlagPerformance.ToolTip"));
            this.tabPageSlagPerformance.UseVisualStyleBackColor = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tabControl);
            this.Name = "SlagAnalysis";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.RoutedKeyDown += new System.Windows.Forms.KeyEventHandler(this.SlagAnalysis_RoutedKeyDown);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.pnlSlagAnalysis.ResumeLayout(false);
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
            this.pnlHeatTrends.ResumeLayout(false);
            this.pnlHeatTrendsMain.ResumeLayout(false);
            this.pnlSlagAnalysisTrendsOpts.ResumeLayout(false);
            this.pnlSlagAnalysisTrendsOpts.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            this.pnlSlag.ResumeLayout(false);
            this.pnlSlag.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageSlagAnalysis.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Burners.Widgets.CustomGroupBox pnlSlagAnalysis;
        private Burners.Widgets.CustomGroupBox pnlMgOSat;
        private Burners.Widgets.Data.NumericDisplay dplyMnO;
        private Burners.Widgets.CustomLabel lblMnO;
        private Burners.Widgets.Data.NumericDisplay dplyMgO;
        private Burners.Widgets.CustomLabel lblMgO;
        private Burners.Widgets.Data.NumericDisplay dplyCr2O3;
        private Burners.Widgets.CustomLabel lblCr2O3;
        private Burners.Widgets.Data.NumericDisplay dplyCaO;
        private Burners.Widgets.CustomLabel lblCaO;
        private Burners.Widgets.Data.NumericDisplay dplyAl2O3;
        private Burners.Widgets.CustomLabel lblAl2O3;
        private Burners.Widgets.Data.NumericDisplay dplyFeO;
        private Burners.Widgets.CustomLabel lblFeO;
        private Burners.Widgets.Data.NumericDisplay dplyV2O5;
        private Burners.Widgets.CustomLabel lblV2O5;
        private Burners.Widgets.Data.NumericDisplay dplyTiO2;
        private Burners.Widgets.CustomLabel lblTiO2;
        private Burners.Widgets.Data.NumericDisplay dplySiO2;
        private Burners.Widgets.CustomLabel lblSiO2;
        private Burners.Widgets.Data.NumericDisplay dplyS;
        private Burners.Widgets.CustomLabel lblS;
        private Burners.Widgets.Data.NumericDisplay dplyP2O5;
        private Burners.Widgets.CustomLabel lblP2O5;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageSlagAnalysis;
        private Burners.Widgets.CustomGroupBox pnlHeatTrends;
        private System.Windows.Forms.Panel pnlHeatTrendsMain;
        private Burners.Widgets.CustomZedGraph.CustomZedGraph trendsSlagAnalysis;
        private System.Windows.Forms.Panel pnlSlagAnalysisTrendsOpts;
        private Burners.Widgets.CustomCheckBox ckbTrendsMgODiff;
        private Burners.Widgets.CustomCheckBox ckbTrendsFeO;
        private Burners.Widgets.CustomCheckBox ckbTrendsB3Ratio;
        private Burners.Widgets.CustomCheckBox ckbTrendsKWhTon;
        private System.Windows.Forms.TabPage tabPageSlagPerformance;
        private Burners.Widgets.CustomButton btnTrendsScaling;
        private Burners.Widgets.Data.NumericDisplay dplyAvgB3;
        private Burners.Widgets.CustomLabel lblAvgB3;
        private Burners.Widgets.Data.NumericDisplay dplyAimB3;
        private Burners.Widgets.CustomLabel lblAimB3;
        private System.Windows.Forms.ToolTip toolTip;
        private Burners.Widgets.CustomCheckBox ckbTrendsPOn;
        private Burners.UI.Compounds.SlagAnalysisChart graphSlagAnalysis;
        private Burners.Widgets.Data.NumericDisplay dplySaturationY;
        private Burners.Widgets.Data.NumericDisplay dplySaturationX;
        private Burners.Widgets.Data.NumericDisplay dplyY;
        private Burners.Widgets.Data.NumericDisplay dplyX;
        private Burners.Widgets.Data.NumericDisplay dplyDualY;
        private Burners.Widgets.Data.NumericDisplay dplyDualX;
        private Burners.Widgets.CustomButton btnTrendsZoomOutAll;
        private System.Windows.Forms.Panel pnlMgoSatTop;
        private System.Windows.Forms.Panel pnlMgoSatSample;
        private Burners.Widgets.CustomLabel lblPct2;
        private Burners.Widgets.CustomLabel lblMgoSatSample;
        private Burners.Widgets.Data.NumericDisplay dplySampleAl2O3;
        private Burners.Widgets.Data.NumericDisplay dplySampleCaO;
        private Burners.Widgets.Data.NumericDisplay dplySampleFeO;
        private Burners.Widgets.Data.NumericDisplay dplySampleCr2O3;
        private Burners.Widgets.Data.NumericDisplay dplySampleV2O5;
        private Burners.Widgets.Data.NumericDisplay dplySampleMgO;
        private Burners.Widgets.Data.NumericDisplay dplySampleTiO2;
        private Burners.Widgets.Data.NumericDisplay dplySampleMnO;
        private Burners.Widgets.Data.NumericDisplay dplySampleSiO2;
        private Burners.Widgets.Data.NumericDisplay dplySampleP2O5;
        private Burners.Widgets.Data.NumericDisplay dplySampleS;
        private System.Windows.Forms.Panel pnlMgoSatEstimated;
        private Burners.Widgets.CustomLabel lblPct;
        private Burners.Widgets.CustomLabel lblMgoSatEstimated;
        private System.Windows.Forms.Panel pnlMgoSatTitles;
        private System.Windows.Forms.Panel pnlMgoSatMain;
        private Burners.Widgets.CustomRadioButton rdbMgoSatSample;
        private Burners.Widgets.CustomRadioButton rdbMgoSatEstimated;
        private System.Windows.Forms.Panel pnlGraphSlagAnalysis;
        private Burners.UI.Compounds.TimeLineHeatsSamplesBrowser bwrHeatasAndSamples;
        private Burners.UI.Compounds.SlagPerformance slagPerformance;
        private Burners.Widgets.CustomGroupBox pnlStatus;
        private Burners.UI.Compounds.SlagAnalysis.SlagAnalysisBlock slagAnalysisBlock;
        private System.Windows.Forms.Panel pnlSlag;
        private Burners.Widgets.CustomLabel lblOperkWhTon;
        private Burners.Widgets.CustomLabel lblOperkWhTonUnits;
        private Burners.Widgets.CustomLabel lblTempUnits;
        private Burners.Widgets.Data.NumericDisplay dplyOperkWhTon;
        private Burners.Widgets.CustomLabel lblTemp;
        private Burners.Widgets.Data.NumericDisplay dplyTemp;
        private Burners.Widgets.Data.NumericDisplay dplyAvgSF;
        private Burners.Widgets.CustomLabel lblAcids;
        private Burners.Widgets.CustomLabel lblAvgSF;
        private Burners.Widgets.Data.NumericDisplay dplyAcids;
        private Burners.Widgets.CustomLabel lblAcidsUnits;
        private Burners.Widgets.BevelControl bevelControl3;
    }
}
