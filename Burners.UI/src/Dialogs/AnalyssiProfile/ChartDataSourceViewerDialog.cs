/*
 * Shows a chart data source in a fixed tool window. The constructor that takes a source builds a
 * viewer control for it and docks it to fill the main panel. The close button, which is also the
 * form's cancel button, closes the form.
 */
using System;
using System.Windows.Forms;
using Burners.Widgets;
using Burners.UI.Model;

namespace Burners.UI.Dialogs.AnalyssiProfile
{
  public partial class ChartDataSourceViewerDialog : Form
  {
    #region Properties

    public IChartDataSource DataSource { get; set; }

    #endregion

    #region Contructors

    public ChartDataSourceViewerDialog()
    {
      InitializeComponent();
    }

    public ChartDataSourceViewerDialog(IChartDataSource ds)
      : this()
    {
      Compounds.ProfileAnalysis.ChartDataSourceViewer viewer = new Compounds.ProfileAnalysis.ChartDataSourceViewer(ds);
      viewer.Dock = DockStyle.Fill;
      this.pnlMain.Controls.Add(viewer);
    }

    #endregion

    #region Events

    private void btnClose_Click(object sender, EventArgs e)
    {
      Close();
    }

    #endregion
  }
}
