namespace Burners.UI.Dialogs
{
    partial class CurveStatistics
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurveStatistics));
            this.pnlButtom = new System.Windows.Forms.Panel();
            this.btnOK = new Burners.Widgets.CustomButton();
            this.gpbStatistics = new System.Windows.Forms.GroupBox();
            this.lblXMinus3SigmaCount = new System.Windows.Forms.Label();
            this.lblXPlus3SigmaCount = new System.Windows.Forms.Label();
            this.dplyXMinus3SigmaCount = new Burners.Widgets.Data.NumericDisplay();
            this.dplyXPlus3SigmaCount = new Burners.Widgets.Data.NumericDisplay();
            this.dplyCP = new Burners.Widgets.Data.NumericDisplay();
            this.dplyCPKInf = new Burners.Widgets.Data.NumericDisplay();
            this.dplyCPKSup = new Burners.Widgets.Data.NumericDisplay();
            this.lblCP = new System.Windows.Forms.Label();
            this.lblCPKInf = new System.Windows.Forms.Label();
            this.lblCPKSup = new System.Windows.Forms.Label();
            this.dplySigma = new Burners.Widgets.Data.NumericDisplay();
            this.dplyGtLES = new Burners.Widgets.Data.NumericDisplay();
            this.dplyXMinus3Sigma = new Burners.Widgets.Data.NumericDisplay();
            this.dplyXPlus3Sigma = new Burners.Widgets.Data.NumericDisplay();
            this.dplyLtLEI = new Burners.Widgets.Data.NumericDisplay();
            this.dplyX = new Burners.Widgets.Data.NumericDisplay();
            this.dplyMin = new Burners.Widgets.Data.NumericDisplay();
            this.dplyMax = new Burners.Widgets.Data.NumericDisplay();
            this.dplyN = new Burners.Widgets.Data.NumericDisplay();
            this.lblSigma = new System.Windows.Forms.Label();
            this.lblGtLES = new System.Windows.Forms.Label();
            this.lblXMinus3Sigma = new System.Windows.Forms.Label();
            this.lblXPlus3Sigma = new System.Windows.Forms.Label();
            this.lblLtLEI = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.lblN = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dplyLEI = new Burners.Widgets.Data.NumericDisplay();
            this.dplyLES = new Burners.Widgets.Data.NumericDisplay();
            this.lblLEI = new System.Windows.Forms.Label();
            this.lblLES = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlButtom.SuspendLayout();
            this.gpbStatistics.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtom
            // 
            resources.ApplyResources(this.pnlButtom, "pnlButtom");
            this.pnlButtom.Controls.Add(this.btnOK);
            this.pnlButtom.Name = "pnlButtom";
            this.toolTip.SetToolTip(this.pnlButtom, resources.GetString("pnlButtom.ToolTip"));
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Name = "btnOK";
            this.toolTip.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
            this.btnOK.VisualStyle = Burners.Widgets.ButtonStyle.Light;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gpbStatistics
            // 
            resources.ApplyResources(this.gpbStatistics, "gpbStatistics");
            this.gpbStatistics.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gpbStatistics.Controls.Add(this.lblXMinus3SigmaCount);
            this.gpbStatistics.Controls.Add(this.lblXPlus3SigmaCount);
            this.gpbStatistics.Controls.Add(this.dplyXMinus3SigmaCount);
            this.gpbStatistics.Controls.Add(this.dplyXPlus3SigmaCount);
            this.gpbStatistics.Controls.Add(this.dplyCP);
            this.gpbStatistics.Controls.Add(this.dplyCPKInf);
            this.gpbStatistics.Controls.Add(this.dplyCPKSup);
            this.gpbStatistics.Controls.Add(this.lblCP);
            this.gpbStatistics.Controls.Add(this.lblCPKInf);
            this.gpbStatistics.Controls.Add(this.lblCPKSup);
            this.gpbStatistics.Controls.Add(this.dplySigma);
            this.gpbStatistics.Controls.Add(this.dplyGtLES);
            this.gpbStatistics.Controls.Add(this.dplyXMinus3Sigma);
            this.gpbStatistics.Controls.Add(this.dplyXPlus3Sigma);
            this.gpbStatistics.Controls.Add(this.dplyLtLEI);
            this.gpbStatistics.Controls.Add(this.dplyX);
            this.gpbStatistics.Controls.Add(this.dplyMin);
            this.gpbStatistics.Controls.Add(this.dplyMax);
            this.gpbStatistics.Controls.Add(this.dplyN);
            this.gpbStatistics.Controls.Add(this.lblSigma);
            this.gpbStatistics.Controls.Add(this.lblGtLES);
            this.gpbStatistics.Controls.Add(this.lblXMinus3Sigma);
            this.gpbStatistics.Controls.Add(this.lblXPlus3Sigma);
            this.gpbStatistics.Controls.Add(this.lblLtLEI);
            this.gpbStatistics.Controls.Add(this.lblX);
            this.gpbStatistics.Controls.Add(this.lblMin);
            this.gpbStatistics.Controls.Add(this.lblMax);
            this.gpbStatistics.Controls.Add(this.lblN);
            this.gpbStatistics.Name = "gpbStatistics";
            this.gpbStatistics.TabStop = false;
            this.toolTip.SetToolTip(this.gpbStatistics, resources.GetString("gpbStatistics.ToolTip"));
            // 
            // lblXMinus3SigmaCount
            // 
            resources.ApplyResources(this.lblXMinus3SigmaCount, "lblXMinus3SigmaCount");
            this.lblXMinus3SigmaCount.Name = "lblXMinus3SigmaCount";
            this.toolTip.SetToolTip(this.lblXMinus3SigmaCount, resources.GetString("lblXMinus3SigmaCount.ToolTip"));
            // 
            // lblXPlus3SigmaCount
            // 
            resources.ApplyResources(this.lblXPlus3SigmaCount, "lblXPlus3SigmaCount");
            this.lblXPlus3SigmaCount.Name = "lblXPlus3SigmaCount";
            this.toolTip.SetToolTip(this.lblXPlus3SigmaCount, resources.GetString("lblXPlus3SigmaCount.ToolTip"));
            // 
            // dplyXMinus3SigmaCount
            // 
            resources.ApplyResources(this.dplyXMinus3SigmaCount, "dplyXMinus3SigmaCount");
            this.dplyXMinus3SigmaCount.FontSize = 8F;
            this.dplyXMinus3SigmaCount.Format = "0";
            this.dplyXMinus3SigmaCount.Name = "dplyXMinus3SigmaCount";
            this.dplyXMinus3SigmaCount.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyXPlus3SigmaCount
            // 
            resources.ApplyResources(this.dplyXPlus3SigmaCount, "dplyXPlus3SigmaCount");
            this.dplyXPlus3SigmaCount.FontSize = 8F;
            this.dplyXPlus3SigmaCount.Format = "0";
            this.dplyXPlus3SigmaCount.Name = "dplyXPlus3SigmaCount";
            this.dplyXPlus3SigmaCount.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyCP
            // 
            resources.ApplyResources(this.dplyCP, "dplyCP");
            this.dplyCP.FontSize = 8F;
            this.dplyCP.Format = "0.0";
            this.dplyCP.Name = "dplyCP";
            this.dplyCP.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyCPKInf
            // 
            resources.ApplyResources(this.dplyCPKInf, "dplyCPKInf");
            this.dplyCPKInf.FontSize = 8F;
            this.dplyCPKInf.Format = "0.0";
            this.dplyCPKInf.Name = "dplyCPKInf";
            this.dplyCPKInf.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyCPKSup
            // 
            resources.ApplyResources(this.dplyCPKSup, "dplyCPKSup");
            this.dplyCPKSup.FontSize = 8F;
            this.dplyCPKSup.Format = "0.0";
            this.dplyCPKSup.Name = "dplyCPKSup";
            this.dplyCPKSup.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblCP
            // 
            resources.ApplyResources(this.lblCP, "lblCP");
            this.lblCP.Name = "lblCP";
            this.toolTip.SetToolTip(this.lblCP, resources.GetString("lblCP.ToolTip"));
            // 
            // lblCPKInf
            // 
            resources.ApplyResources(this.lblCPKInf, "lblCPKInf");
            this.lblCPKInf.Name = "lblCPKInf";
            this.toolTip.SetToolTip(this.lblCPKInf, resources.GetString("lblCPKInf.ToolTip"));
            // 
            // lblCPKSup
            // 
            resources.ApplyResources(this.lblCPKSup, "lblCPKSup");
            this.lblCPKSup.Name = "lblCPKSup";
            this.toolTip.SetToolTip(this.lblCPKSup, resources.GetString("lblCPKSup.ToolTip"));
            // 
            // dplySigma
            // 
            resources.ApplyResources(this.dplySigma, "dplySigma");
            this.dplySigma.FontSize = 8F;
            this.dplySigma.Format = "0.0";
            this.dplySigma.Name = "dplySigma";
            this.dplySigma.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyGtLES
            // 
            resources.ApplyResources(this.dplyGtLES, "dplyGtLES");
            this.dplyGtLES.FontSize = 8F;
            this.dplyGtLES.Format = "0";
            this.dplyGtLES.Name = "dplyGtLES";
            this.dplyGtLES.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyXMinus3Sigma
            // 
            resources.ApplyResources(this.dplyXMinus3Sigma, "dplyXMinus3Sigma");
            this.dplyXMinus3Sigma.FontSize = 8F;
            this.dplyXMinus3Sigma.Format = "0.0";
            this.dplyXMinus3Sigma.Name = "dplyXMinus3Sigma";
            this.dplyXMinus3Sigma.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyXPlus3Sigma
            // 
            resources.ApplyResources(this.dplyXPlus3Sigma, "dplyXPlus3Sigma");
            this.dplyXPlus3Sigma.FontSize = 8F;
            this.dplyXPlus3Sigma.Format = "0.0";
            this.dplyXPlus3Sigma.Name = "dplyXPlus3Sigma";
            this.dplyXPlus3Sigma.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyLtLEI
            // 
            resources.ApplyResources(this.dplyLtLEI, "dplyLtLEI");
            this.dplyLtLEI.FontSize = 8F;
            this.dplyLtLEI.Format = "0";
            this.dplyLtLEI.Name = "dplyLtLEI";
            this.dplyLtLEI.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyX
            // 
            resources.ApplyResources(this.dplyX, "dplyX");
            this.dplyX.FontSize = 8F;
            this.dplyX.Format = "0.0";
            this.dplyX.Name = "dplyX";
            this.dplyX.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyMin
            // 
            resources.ApplyResources(this.dplyMin, "dplyMin");
            this.dplyMin.FontSize = 8F;
            this.dplyMin.Format = "0.0";
            this.dplyMin.Name = "dplyMin";
            this.dplyMin.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyMax
            // 
            resources.ApplyResources(this.dplyMax, "dplyMax");
            this.dplyMax.FontSize = 8F;
            this.dplyMax.Format = "0.0";
            this.dplyMax.Name = "dplyMax";
            this.dplyMax.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyN
            // 
            resources.ApplyResources(this.dplyN, "dplyN");
            this.dplyN.FontSize = 8F;
            this.dplyN.Format = "#,#0";
            this.dplyN.Name = "dplyN";
            this.dplyN.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblSigma
            // 
            resources.ApplyResources(this.lblSigma, "lblSigma");
            this.lblSigma.Name = "lblSigma";
            this.toolTip.SetToolTip(this.lblSigma, resources.GetString("lblSigma.ToolTip"));
            // 
            // lblGtLES
            // 
            resources.ApplyResources(this.lblGtLES, "lblGtLES");
            this.lblGtLES.Name = "lblGtLES";
            this.toolTip.SetToolTip(this.lblGtLES, resources.GetString("lblGtLES.ToolTip"));
            // 
            // lblXMinus3Sigma
            // 
            resources.ApplyResources(this.lblXMinus3Sigma, "lblXMinus3Sigma");
            this.lblXMinus3Sigma.Name = "lblXMinus3Sigma";
            this.toolTip.SetToolTip(this.lblXMinus3Sigma, resources.GetString("lblXMinus3Sigma.ToolTip"));
            // 
            // lblXPlus3Sigma
            // 
            resources.ApplyResources(this.lblXPlus3Sigma, "lblXPlus3Sigma");
            this.lblXPlus3Sigma.Name = "lblXPlus3Sigma";
            this.toolTip.SetToolTip(this.lblXPlus3Sigma, resources.GetString("lblXPlus3Sigma.ToolTip"));
            // 
            // lblLtLEI
            // 
            resources.ApplyResources(this.lblLtLEI, "lblLtLEI");
            this.lblLtLEI.Name = "lblLtLEI";
            this.toolTip.SetToolTip(this.lblLtLEI, resources.GetString("lblLtLEI.ToolTip"));
            // 
            // lblX
            // 
            resources.ApplyResources(this.lblX, "lblX");
            this.lblX.Name = "lblX";
            this.toolTip.SetToolTip(this.lblX, resources.GetString("lblX.ToolTip"));
            // 
            // lblMin
            // 
            resources.ApplyResources(this.lblMin, "lblMin");
            this.lblMin.Name = "lblMin";
            this.toolTip.SetToolTip(this.lblMin, resources.GetString("lblMin.ToolTip"));
            // 
            // lblMax
            // 
            resources.ApplyResources(this.lblMax, "lblMax");
            this.lblMax.Name = "lblMax";
            this.toolTip.SetToolTip(this.lblMax, resources.GetString("lblMax.ToolTip"));
            // 
            // lblN
            // 
            resources.ApplyResources(this.lblN, "lblN");
            this.lblN.Name = "lblN";
            this.toolTip.SetToolTip(this.lblN, resources.GetString("lblN.ToolTip"));
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.dplyLEI);
            this.panel1.Controls.Add(this.dplyLES);
            this.panel1.Controls.Add(this.lblLEI);
            this.panel1.Controls.Add(this.lblLES);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Name = "panel1";
            this.toolTip.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // dplyLEI
            // 
            resources.ApplyResources(this.dplyLEI, "dplyLEI");
            this.dplyLEI.FontSize = 8F;
            this.dplyLEI.Format = "#,#0";
            this.dplyLEI.Name = "dplyLEI";
            this.dplyLEI.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // dplyLES
            // 
            resources.ApplyResources(this.dplyLES, "dplyLES");
            this.dplyLES.FontSize = 8F;
            this.dplyLES.Format = "#,#0";
            this.dplyLES.Name = "dplyLES";
            this.dplyLES.NumberColor = System.Drawing.Color.DarkGreen;
            // 
            // lblLEI
            // 
            resources.ApplyResources(this.lblLEI, "lblLEI");
            this.lblLEI.Name = "lblLEI";
            this.toolTip.SetToolTip(this.lblLEI, resources.GetString("lblLEI.ToolTip"));
            // 
            // lblLES
            // 
            resources.ApplyResources(this.lblLES, "lblLES");
            this.lblLES.Name = "lblLES";
            this.toolTip.SetToolTip(this.lblLES, resources.GetString("lblLES.ToolTip"));
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            this.toolTip.SetToolTip(this.lblName, resources.GetString("lblName.ToolTip"));
            // 
            // CurveStatistics
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnOK;
            this.ControlBox = false;
            this.Controls.Add(this.gpbStatistics);
            this.Controls.Add(this.pnlButtom);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CurveStatistics";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.CurveStatistics_Load);
            this.pnlButtom.ResumeLayout(false);
            this.gpbStatistics.ResumeLayout(false);
            this.gpbStatistics.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlButtom;
        private Burners.Widgets.CustomButton btnOK;
        private System.Windows.Forms.GroupBox gpbStatistics;
        private System.Windows.Forms.Label lblCP;
        private System.Windows.Forms.Label lblCPKInf;
        private System.Windows.Forms.Label lblCPKSup;
        private Burners.Widgets.Data.NumericDisplay dplySigma;
        private Burners.Widgets.Data.NumericDisplay dplyGtLES;
        private Burners.Widgets.Data.NumericDisplay dplyXMinus3Sigma;
        private Burners.Widgets.Data.NumericDisplay dplyXPlus3Sigma;
        private Burners.Widgets.Data.NumericDisplay dplyLtLEI;
        private Burners.Widgets.Data.NumericDisplay dplyX;
        private Burners.Widgets.Data.NumericDisplay dplyMin;
        private Burners.Widgets.Data.NumericDisplay dplyMax;
        private Burners.Widgets.Data.NumericDisplay dplyN;
        private System.Windows.Forms.Label lblSigma;
        private System.Windows.Forms.Label lblGtLES;
        private System.Windows.Forms.Label lblXMinus3Sigma;
        private System.Windows.Forms.Label lblXPlus3Sigma;
        private System.Windows.Forms.Label lblLtLEI;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.Label lblN;
        private System.Windows.Forms.Panel panel1;
        private Burners.Widgets.Data.NumericDisplay dplyLEI;
        private Burners.Widgets.Data.NumericDisplay dplyLES;
        private System.Windows.Forms.Label lblLEI;
        private System.Windows.Forms.Label lblLES;
        private System.Windows.Forms.Label lblName;
        private Burners.Widgets.Data.NumericDisplay dplyCP;
        private Burners.Widgets.Data.NumericDisplay dplyCPKInf;
        private Burners.Widgets.Data.NumericDisplay dplyCPKSup;
        private System.Windows.Forms.Label lblXMinus3SigmaCount;
        private System.Windows.Forms.Label lblXPlus3SigmaCount;
        private Burners.Widgets.Data.NumericDisplay dplyXMinus3SigmaCount;
        private Burners.Widgets.Data.NumericDisplay dplyXPlus3SigmaCount;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
