/*
 * Wraps the layout editor control in a resizable modal dialog for one analysis profile. The public
 * constructor hands the profile to the editor. LayoutModel asks the editor for its layout on each
 * read, so it reflects the editor's state at the moment it is read, such as after ShowDialog
 * returns OK.
 */
using System;
using System.Windows.Forms;
using Burners.UI.Model;
using Kernel.Message;
using Burners.Widgets;
using Burners.UI.Compounds.ProfileAnalysis;

namespace Burners.UI.Dialogs.AnalyssiProfile
{
  public partial class LayoutEditorDialog : Form
  {
    #region Properties

    public AnalysisProfileModel AnalysisProfile { get; set; }

    public Composite LayoutModel
    {
      get { return layoutEditor.GetLayoutModel(); }
    }


    #endregion

    #region Constructors

    protected LayoutEditorDialog()
    {
      InitializeComponent();
    }

    public LayoutEditorDialog(AnalysisProfileModel profile)
      : this()
    {
      AnalysisProfile = profile;
      layoutEditor.SetModel(AnalysisProfile);
    }
  
    #endregion

    #region Events

    private void btnOK_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
    }

    #endregion
  }
}
