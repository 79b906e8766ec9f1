/*
 * Edits a chart memento's regression path, type and color, bin count and grouping in a modal
 * dialog. The three-argument constructor loads the memento's values into the controls, and the
 * click handlers let the user pick a color or a group-by path. btnOK_Click writes every control
 * value back into that same memento object before closing with OK, while Cancel leaves it
 * unchanged. btnGroupBy.Tag carries the chosen group-by path and is empty when there is none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Burners.Widgets;
using Burners.UI.Model;
using Burners.LogPackage;
using Burners.UI.Properties;
using SYNOLIO.Utilities;
using System.Drawing;

namespace Burners.UI.Dialogs.AnalyssiProfile
{
  public partial class ProfileChartOptionsDialog : Form
  {
    #region Properties

    public IChartMemento ChartMemento { get; set; }

    public IVarsManager VarsManager { get; protected set; }

    #endregion
    
    #region Constructors

    /// <summary>
    /// Fills the regression types from Enum.GetValues, so list position k holds the k-th FitType
    /// value. The constructor below and btnOK_Click convert between FitType and SelectedIndex by
    /// integer cast, so the list must keep this order.
    /// </summary>
    public ProfileChartOptionsDialog()
    {
      InitializeComponent();
      btnGroupBy.Tag = string.Empty;

      cmbRegressionTypes.Items.Clear();
      foreach (FitType type in Enum.GetValues(typeof(FitType)))
      {
        cmbRegressionTypes.Items.Add(type);
      }

      cmbRegressionTypes.SelectedIndex = 0;

    }

    public ProfileChartOptionsDialog(IChartMemento memento, string[] paths, IVarsManager varsManager)
      : this()
    {
      ChartMemento = memento;
      VarsManager = varsManager;

      //Regression
      int regSelectedIndex = -1;
      // Index 0 is a "None" entry whose value is an empty string, so each path i sits at index
      // i+1. For example, paths {"a","b"} with RegressionPath "b" selects index 2, and a
      // RegressionPath not in the list falls back to None.
      cmbRegressionVariables.Items.Clear();
      Item item = new Item("None", "");
      cmbRegressionVariables.Items.Add(item);
      for (int i = 0; i < paths.Length; i++)
      {
        item = new Item(Util.Translate(Variables.ResourceManager, paths[i]), paths[i]);
        cmbRegressionVariables.Items.Add(item);
        if(paths[i] == ChartMemento.RegressionPath)
        {
          regSelectedIndex = i + 1;
        }
      }

      cmbRegressionVariables.SelectedIndex = regSelectedIndex == -1 ? 0 : regSelectedIndex;

      btnNumberOfBins.Value = ChartMemento.NumberOfBins;

      var regType = (int)ChartMemento.RegressionType;
      cmbRegressionTypes.SelectedIndex = regType;

      //Regression Color
      bvlRegressionColor.BackColor = ChartMemento.RegressionColor;

      //Group By
      btnGroupBy.Tag = memento.GroupByPath;
      string strGroupText = Variables.ResourceManager.GetString(memento.GroupByPath);
      btnGroupBy.Text = string.IsNullOrEmpty(strGroupText) ? memento.GroupByPath : strGroupText;
      ckbIsMultiChart.Checked = memento.IsMultiChart;

      // Multi-chart is only enabled with a group-by path, so the box is enabled only when the
      // memento's GroupByPath is non-null and non-empty.
      ckbIsMultiChart.Enabled = btnGroupBy.Tag != null &&  !string.IsNullOrEmpty(btnGroupBy.Tag.ToString());
    }

    #endregion

    #region Events

    private void btnOK_Click(object sender, EventArgs e)
    {
      ChartMemento.RegressionPath = (string)((Item)cmbRegressionVariables.SelectedItem).Value;
      ChartMemento.RegressionType = (FitType)cmbRegressionTypes.SelectedIndex;
      ChartMemento.NumberOfBins = btnNumberOfBins.IntValue;
      ChartMemento.GroupByPath = btnGroupBy.Tag.ToString();
      ChartMemento.RegressionColor = bvlRegressionColor.BackColor;
      ChartMemento.IsMultiChart = ckbIsMultiChart.Checked;
      DialogResult = DialogResult.OK;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
    }

    private void btnGroupBy_Click(object sender, EventArgs e)
    {
      // Collects each distinct path across all value lists of VarsManager.Items, keeping
      // first-seen order. With no manager or no items, the selector is offered an empty list.
      List<string> allPaths = new List<string>();
      if (VarsManager != null)
      {
        if (VarsManager.Items != null)
        {
          foreach (var kpvl in VarsManager.Items)
          {
            foreach (var p in kpvl.Value)
            {
              if (!allPaths.Contains(p))
              {
                allPaths.Add(p);
              }
            }
          }
        }
      }

      VariableSelectorResult result = NewVariableSelector.Select(allPaths.ToArray(), Variables.ResourceManager, new string[0]);
      if (result.DialogResult == DialogResult.OK)
      {
        // An OK with nothing chosen clears the grouping: the Tag becomes empty, the text a
        // placeholder, and multi-chart is disabled. Otherwise only the first chosen path is kept,
        // shown by its resource text or by the raw path when no text exists.
        if (result.Paths == null || result.Paths.Length == 0)
        {
          btnGroupBy.Tag = string.Empty;
          btnGroupBy.Text = "...";
          ckbIsMultiChart.Enabled = false;
        }
        else
        {
          string path = result.Paths[0];
          btnGroupBy.Tag = path;
          string strText = Variables.ResourceManager.GetString(path);
          btnGroupBy.Text = string.IsNullOrEmpty(strText) ? path : strText;
          ckbIsMultiChart.Enabled = true;
        }
      }
    }

    #endregion

    private void bvlRegressionColor_Click(object sender, EventArgs e)
    {
      using (ColorDialog dialog = new ColorDialog())
      {
        if (dialog.ShowDialog() == DialogResult.OK)
        {
          bvlRegressionColor.BackColor = dialog.Color;
        }
      }
    }
  }
}
