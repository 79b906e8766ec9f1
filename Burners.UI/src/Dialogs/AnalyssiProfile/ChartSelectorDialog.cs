/*
 * Lets the user pick one chart memento from a list in a modal dialog. SelectChart fills the list
 * box, shows the dialog and reads back the chosen item. The OK and Cancel handlers only set
 * DialogResult, which ends the modal loop. Selecting a row enables OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Burners.UI.Model;
using Burners.Widgets;

namespace Burners.UI.Dialogs.AnalyssiProfile
{
  public partial class ChartSelectorDialog : Form
  {
    #region Constructors

    public ChartSelectorDialog()
    {
      InitializeComponent();
    }

    #endregion

    #region Methods

    static public IChartMemento SelectChart(ICollection<IChartMemento> charts)
    {
      IChartMemento selected = null;
      using(ChartSelectorDialog dialog = new ChartSelectorDialog())
      {
        dialog.lstCharts.Items.AddRange(charts.ToArray());
        // Null is returned when the dialog is cancelled or no row is selected (SelectedIndex is
        // -1). The range check keeps the index inside the list's items before the cast.
        if (dialog.ShowDialog() == DialogResult.OK && dialog.lstCharts.SelectedIndex >= 0 && 
          dialog.lstCharts.SelectedIndex < dialog.lstCharts.Items.Count)
        {
          selected = (IChartMemento)dialog.lstCharts.Items[dialog.lstCharts.SelectedIndex];  
        }
      }

      return selected;
    }

    #endregion

    #region Events

    private void btnOK_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
    }

    private void lstCharts_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (lstCharts.SelectedIndex >= 0)
      {
        btnOK.Enabled = true;
      }
    }

    #endregion
  }
}
