namespace Burners.UI.Dialogs.AnalyssiProfile
{
  partial class ChartDataSourceViewerDialog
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartDataSourceViewerDialog));
      this.pnlMain = new System.Windows.Forms.Panel();
      this.pnlBottom = new System.Windows.Forms.Panel();
      this.btnClose = new Burners.Widgets.CustomButton();
      this.pnlBottom.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlMain
      // 
      resources.ApplyResources(this.pnlMain, "pnlMain");
      this.pnlMain.Name = "pnlMain";
      // 
      // pnlBottom
      // 
      resources.ApplyResources(this.pnlBottom, "pnlBottom");
      this.pnlBottom.Controls.Add(this.btnClose);
      this.pnlBottom.Name = "pnlBottom";
      // 
      // btnClose
      // 
      resources.ApplyResources(this.btnClose, "btnClose");
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnClose.Name = "btnClose";
      this.btnClose.VisualStyle = Burners.Widgets.ButtonStyle.ButtonStyle3;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // ChartDataSourceViewerDialog
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.CancelButton = this.btnClose;
      this.ControlBox = false;
      this.Controls.Add(this.pnlMain);
      this.Controls.Add(this.pnlBottom);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "ChartDataSourceViewerDialog";
      this.pnlBottom.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel pnlMain;
    private System.Windows.Forms.Panel pnlBottom;
    private Burners.Widgets.CustomButton btnClose;
  }
}
