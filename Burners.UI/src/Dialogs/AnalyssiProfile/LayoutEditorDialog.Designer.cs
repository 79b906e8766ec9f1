namespace Burners.UI.Dialogs.AnalyssiProfile
{
  partial class LayoutEditorDialog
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutEditorDialog));
      this.pnlBottom = new System.Windows.Forms.Panel();
      this.btnOK = new Burners.Widgets.CustomButton();
      this.btnCancel = new Burners.Widgets.CustomButton();
      this.layoutEditor = new Burners.UI.Compounds.ProfileAnalysis.LayoutEditor();
      this.pnlBottom.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlBottom
      // 
      resources.ApplyResources(this.pnlBottom, "pnlBottom");
      this.pnlBottom.Controls.Add(this.btnOK);
      this.pnlBottom.Controls.Add(this.btnCancel);
      this.pnlBottom.Name = "pnlBottom";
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
      // layoutEditor
      // 
      resources.ApplyResources(this.layoutEditor, "layoutEditor");
      this.layoutEditor.Name = "layoutEditor";
      // 
      // LayoutEditorDialog
      // 
      this.AcceptButton = this.btnOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.CancelButton = this.btnCancel;
      this.ControlBox = false;
      this.Controls.Add(this.layoutEditor);
      this.Controls.Add(this.pnlBottom);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Name = "LayoutEditorDialog";
      this.pnlBottom.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel pnlBottom;
    private Burners.Widgets.CustomButton btnOK;
    private Burners.Widgets.CustomButton btnCancel;
    private Burners.UI.Compounds.ProfileAnalysis.LayoutEditor layoutEditor;
  }
}
