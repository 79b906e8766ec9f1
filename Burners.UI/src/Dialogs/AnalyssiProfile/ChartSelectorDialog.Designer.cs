namespace Burners.UI.Dialogs.AnalyssiProfile
{
  partial class ChartSelectorDialog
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartSelectorDialog));
      this.lstCharts = new System.Windows.Forms.ListBox();
      this.lblTitle = new System.Windows.Forms.Label();
      this.pnlcontrols = new System.Windows.Forms.Panel();
      this.btnOK = new Burners.Widgets.CustomButton();
      this.btnCancel = new Burners.Widgets.CustomButton();
      this.pnlcontrols.SuspendLayout();
      this.SuspendLayout();
      // 
      // lstCharts
      // 
      resources.ApplyResources(this.lstCharts, "lstCharts");
      this.lstCharts.FormattingEnabled = true;
      this.lstCharts.Name = "lstCharts";
      this.lstCharts.SelectedIndexChanged += new System.EventHandler(this.lstCharts_SelectedIndexChanged);
      // 
      // lblTitle
      // 
      resources.ApplyResources(this.lblTitle, "lblTitle");
      this.lblTitle.BackColor = System.Drawing.Color.WhiteSmoke;
      this.lblTitle.ForeColor = System.Drawing.Color.Black;
      this.lblTitle.Name = "lblTitle";
      // 
      // pnlcontrols
      // 
      resources.ApplyResources(this.pnlcontrols, "pnlcontrols");
      this.pnlcontrols.Controls.Add(this.btnOK);
      this.pnlcontrols.Controls.Add(this.btnCancel);
      this.pnlcontrols.Name = "pnlcontrols";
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
      // ChartSelectorDialog
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.CancelButton = this.btnCancel;
      this.ControlBox = false;
      this.Controls.Add(this.lstCharts);
      this.Controls.Add(this.pnlcontrols);
      this.Controls.Add(this.lblTitle);
      this.Name = "ChartSelectorDialog";
      this.pnlcontrols.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.ListBox lstCharts;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Panel pnlcontrols;
    private Burners.Widgets.CustomButton btnOK;
    private Burners.Widgets.CustomButton btnCancel;
  }
}
