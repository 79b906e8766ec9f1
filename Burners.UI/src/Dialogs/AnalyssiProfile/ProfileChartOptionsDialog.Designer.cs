namespace Burners.UI.Dialogs.AnalyssiProfile
{
  partial class ProfileChartOptionsDialog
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileChartOptionsDialog));
      this.pnlButtom = new System.Windows.Forms.Panel();
      this.btnOK = new Burners.Widgets.CustomButton();
      this.btnCancel = new Burners.Widgets.CustomButton();
      this.pnlRegression = new Burners.Widgets.CustomGroupBox();
      this.bvlRegressionColor = new Burners.Widgets.BevelControl();
      this.lblRegressionColor = new System.Windows.Forms.Label();
      this.cmbRegressionVariables = new Burners.Widgets.CustomComboBox();
      this.lblRegressionVariable = new System.Windows.Forms.Label();
      this.lblRegressionType = new System.Windows.Forms.Label();
      this.cmbRegressionTypes = new Burners.Widgets.CustomComboBox();
      this.customGroupBox1 = new Burners.Widgets.CustomGroupBox();
      this.btnNumberOfBins = new Burners.Widgets.Data.NumericInput();
      this.label1 = new System.Windows.Forms.Label();
      this.pnlGrouping = new Burners.Widgets.CustomGroupBox();
      this.ckbIsMultiChart = new Burners.Widgets.Data.CheckBoxDisplay();
      this.btnGroupBy = new Burners.Widgets.CustomButton();
      this.lblGroupByVariable = new System.Windows.Forms.Label();
      this.pnlButtom.SuspendLayout();
      this.pnlRegression.SuspendLayout();
      this.customGroupBox1.SuspendLayout();
      this.pnlGrouping.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlButtom
      // 
      resources.ApplyResources(this.pnlButtom, "pnlButtom");
      this.pnlButtom.Controls.Add(this.btnOK);
      this.pnlButtom.Controls.Add(this.btnCancel);
      this.pnlButtom.Name = "pnlButtom";
      // 
      // btnOK
      // 
      resources.ApplyResources(this.btnOK, "btnOK");
      this.btnOK.Name = "btnOK";
      this.btnOK.VisualStyle = Burners.Widgets.ButtonStyle.ButtonStyle2;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.VisualStyle = Burners.Widgets.ButtonStyle.ButtonStyle3;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // pnlRegression
      // 
      resources.ApplyResources(this.pnlRegression, "pnlRegression");
      this.pnlRegression.Controls.Add(this.bvlRegressionColor);
      this.pnlRegression.Controls.Add(this.lblRegressionColor);
      this.pnlRegression.Controls.Add(this.cmbRegressionVariables);
      this.pnlRegression.Controls.Add(this.lblRegressionVariable);
      this.pnlRegression.Controls.Add(this.lblRegressionType);
      this.pnlRegression.Controls.Add(this.cmbRegressionTypes);
      this.pnlRegression.Name = "pnlRegression";
      this.pnlRegression.TitleBackColor = System.Drawing.Color.Silver;
      this.pnlRegression.TitleHeight = 24;
      this.pnlRegression.UseVisualStyle = false;
      // 
      // bvlRegressionColor
      // 
      resources.ApplyResources(this.bvlRegressionColor, "bvlRegressionColor");
      this.bvlRegressionColor.BackColor = System.Drawing.Color.Transparent;
      this.bvlRegressionColor.BevelStyle = Burners.Widgets.BevelStyle.Raised;
      this.bvlRegressionColor.BevelType = Burners.Widgets.BevelType.ThickBevel;
      this.bvlRegressionColor.Name = "bvlRegressionColor";
      this.bvlRegressionColor.Click += new System.EventHandler(this.bvlRegressionColor_Click);
      // 
      // lblRegressionColor
      // 
      resources.ApplyResources(this.lblRegressionColor, "lblRegressionColor");
      this.lblRegressionColor.ForeColor = System.Drawing.Color.Black;
      this.lblRegressionColor.Name = "lblRegressionColor";
      // 
      // cmbRegressionVariables
      // 
      resources.ApplyResources(this.cmbRegressionVariables, "cmbRegressionVariables");
      this.cmbRegressionVariables.BackColor = System.Drawing.Color.Navy;
      this.cmbRegressionVariables.Cursor = System.Windows.Forms.Cursors.Hand;
      this.cmbRegressionVariables.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cmbRegressionVariables.DropDownHeight = 200;
      this.cmbRegressionVariables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbRegressionVariables.DropDownWidth = 100;
      this.cmbRegressionVariables.ForeColor = System.Drawing.Color.White;
      this.cmbRegressionVariables.Name = "cmbRegressionVariables";
      // 
      // lblRegressionVariable
      // 
      resources.ApplyResources(this.lblRegressionVariable, "lblRegressionVariable");
      this.lblRegressionVariable.ForeColor = System.Drawing.Color.Black;
      this.lblRegressionVariable.Name = "lblRegressionVariable";
      // 
      // lblRegressionType
      // 
      resources.ApplyResources(this.lblRegressionType, "lblRegressionType");
      this.lblRegressionType.ForeColor = System.Drawing.Color.Black;
      this.lblRegressionType.Name = "lblRegressionType";
      // 
      // cmbRegressionTypes
      // 
      resources.ApplyResources(this.cmbRegressionTypes, "cmbRegressionTypes");
      this.cmbRegressionTypes.BackColor = System.Drawing.Color.Navy;
      this.cmbRegressionTypes.Cursor = System.Windows.Forms.Cursors.Hand;
      this.cmbRegressionTypes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cmbRegressionTypes.DropDownHeight = 200;
      this.cmbRegressionTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbRegressionTypes.DropDownWidth = 100;
      this.cmbRegressionTypes.ForeColor = System.Drawing.Color.White;
      this.cmbRegressionTypes.Name = "cmbRegressionTypes";
      // 
      // customGroupBox1
      // 
      resources.ApplyResources(this.customGroupBox1, "customGroupBox1");
      this.customGroupBox1.Controls.Add(this.btnNumberOfBins);
      this.customGroupBox1.Controls.Add(this.label1);
      this.customGroupBox1.Name = "customGroupBox1";
      this.customGroupBox1.TitleBackColor = System.Drawing.Color.Silver;
      this.customGroupBox1.TitleHeight = 24;
      this.customGroupBox1.UseVisualStyle = false;
      // 
      // btnNumberOfBins
      // 
      resources.ApplyResources(this.btnNumberOfBins, "btnNumberOfBins");
      this.btnNumberOfBins.Format = "0";
      this.btnNumberOfBins.MinValue = "2";
      this.btnNumberOfBins.Name = "btnNumberOfBins";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.ForeColor = System.Drawing.Color.Black;
      this.label1.Name = "label1";
      // 
      // pnlGrouping
      // 
      resources.ApplyResources(this.pnlGrouping, "pnlGrouping");
      this.pnlGrouping.Controls.Add(this.ckbIsMultiChart);
      this.pnlGrouping.Controls.Add(this.btnGroupBy);
      this.pnlGrouping.Controls.Add(this.lblGroupByVariable);
      this.pnlGrouping.Name = "pnlGrouping";
      this.pnlGrouping.TitleBackColor = System.Drawing.Color.Silver;
      this.pnlGrouping.TitleHeight = 24;
      this.pnlGrouping.UseVisualStyle = false;
      // 
      // ckbIsMultiChart
      // 
      resources.ApplyResources(this.ckbIsMultiChart, "ckbIsMultiChart");
      this.ckbIsMultiChart.Name = "ckbIsMultiChart";
      // 
      // btnGroupBy
      // 
      resources.ApplyResources(this.btnGroupBy, "btnGroupBy");
      this.btnGroupBy.Name = "btnGroupBy";
      this.btnGroupBy.VisualStyle = Burners.Widgets.ButtonStyle.ButtonStyle4;
      this.btnGroupBy.Click += new System.EventHandler(this.btnGroupBy_Click);
      // 
      // lblGroupByVariable
      // 
      resources.ApplyResources(this.lblGroupByVariable, "lblGroupByVariable");
      this.lblGroupByVariable.ForeColor = System.Drawing.Color.Black;
      this.lblGroupByVariable.Name = "lblGroupByVariable";
      // 
      // ProfileChartOptionsDialog
      // 
      this.AcceptButton = this.btnOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.CancelButton = this.btnCancel;
      this.ControlBox = false;
      this.Controls.Add(this.pnlGrouping);
      this.Controls.Add(this.customGroupBox1);
      this.Controls.Add(this.pnlRegression);
      this.Controls.Add(this.pnlButtom);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "ProfileChartOptionsDialog";
      this.pnlButtom.ResumeLayout(false);
      this.pnlRegression.ResumeLayout(false);
      this.pnlRegression.PerformLayout();
      this.customGroupBox1.ResumeLayout(false);
      this.customGroupBox1.PerformLayout();
      this.pnlGrouping.ResumeLayout(false);
      this.pnlGrouping.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel pnlButtom;
    private Burners.Widgets.CustomButton btnOK;
    private Burners.Widgets.CustomButton btnCancel;
    private Burners.Widgets.CustomGroupBox pnlRegression;
    private Burners.Widgets.CustomComboBox cmbRegressionVariables;
    private System.Windows.Forms.Label lblRegressionVariable;
    private System.Windows.Forms.Label lblRegressionType;
    private Burners.Widgets.CustomComboBox cmbRegressionTypes;
    private Burners.Widgets.CustomGroupBox customGroupBox1;
    private System.Windows.Forms.Label label1;
    private Burners.Widgets.Data.NumericInput btnNumberOfBins;
    private Burners.Widgets.CustomGroupBox pnlGrouping;
    private Burners.Widgets.CustomButton btnGroupBy;
    private System.Windows.Forms.Label lblGroupByVariable;
    private System.Windows.Forms.Label lblRegressionColor;
    private Burners.Widgets.BevelControl bvlRegressionColor;
    private Burners.Widgets.Data.CheckBoxDisplay ckbIsMultiChart;
  }
}
