/*
 * Collects grouping options for a chart data source: one group-by variable path and a list of
 * grouped variable paths. Both pickers gather the paths from every list in VarsManager.Items, drop
 * repeats, and open NewVariableSelector with them. The chosen group-by path is held in
 * btnGroupBy.Tag, and the grouped paths are held as Item entries in lstGroupedVars. Only
 * btnOk_Click copies these into Options, so the caller should read Options after DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using Burners.LogPackage;
using Burners.UI.Model;
using Burners.UI.Properties;
using Burners.Widgets;

namespace Burners.UI.Dialogs.AnalyssiProfile
{
    public partial class ChartDataSourceOptionsDialog : Form
    {
        public IChartDataSource DataSource { get; private set; }
        public ResourceManager Resources { get; private set; }
        public IVarsManager VarsManager { get; private set; }
        public ChartDataSourceOptions Options;

        public ChartDataSourceOptionsDialog(IChartDataSource ds, IVarsManager varsManager, ResourceManager resources)
        {
            DataSource = ds;
            Resources = resources;
            VarsManager = varsManager;
            // Options and its GroupedPaths list are created before the user acts, so btnOk_Click
            // can clear and refill the list without a null check.
            Options = new ChartDataSourceOptions();
            Options.GroupedPaths = new List<string>();
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty string, not null, tells the caller that no group-by variable was chosen.
            Options.GroupByPath = btnGroupBy.Tag == null ? string.Empty : btnGroupBy.Tag.ToString();
            // Clearing first means that pressing OK more than once does not append the same paths
            // again.
            Options.GroupedPaths.Clear();
            Item item;
            foreach (object obj in lstGroupedVars.Items)
            {
                item = obj as Item;
                // Item.Value holds the raw path, while the text shown in the list may be a
                // resource string.
                Options.GroupedPaths.Add(item.Value.ToString());
            }
            // With a modal dialog, setting DialogResult closes the form and returns OK to the
            // caller.
            DialogResult = DialogResult.OK;

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnGroupBy_Click(object sender, EventArgs e)
        {
            // A path can appear under several keys, so list.Contains keeps only its first
            // occurrence. For example, lists [a, b] and [b, c] give [a, b, c].
            List<string> list = new List<string>();
            if (VarsManager != null && VarsManager.Items != null)
            {
                foreach (KeyValuePair<string, List<string>> kapair in VarsManager.Items)
                {
                    foreach (string path in kapair.Value)
                    {
                        if (!list.Contains(path))
                        {
                            list.Add(path);
                        }
                    }
                }
            }
            var result = NewVariableSelector.Select(list.ToArray(), Resources);
            if (result.DialogResult == DialogResult.OK)
            {
                btnOk.Enabled = true;
                // An OK with no paths resets the group-by choice to "..." and disables the three
                // grouped-variable buttons.
                if (result.Paths == null || result.Paths.Length == 0)
                {
                    btnAddGroupVar.Enabled = btnRemoveGroupVar.Enabled = btnClearGroupVars.Enabled = false;
                    btnGroupBy.Tag = null;
                    btnGroupBy.Text = "...";
                }
                else
                {
                    btnGroupBy.Tag = result.Paths[0];
                    // The label is the resource named by the path, falling back to the path itself
                    // when that resource is missing or empty.
                    string text = Resources.GetString(result.Paths[0]);
                    btnGroupBy.Text = string.IsNullOrEmpty(text) ? result.Paths[0] : text;
                    btnAddGroupVar.Enabled = btnRemoveGroupVar.Enabled = btnClearGroupVars.Enabled = !string.IsNullOrEmpty(result.Paths[0]);
                }
            }
        }

        private void btnAddGroupVar_Click(object sender, EventArgs e)
        {
            List<string> list = new List<string>();
            if (VarsManager != null && VarsManager.Items != null)
            {
                foreach (KeyValuePair<string, List<string>> kapair in VarsManager.Items)
                {
                    foreach (string path in kapair.Value)
                    {
                        if (!list.Contains(path))
                        {
                            list.Add(path);
                        }
                    }
                }
            }
            // The extra true argument is passed only here, and every returned path is added to the
            // list.
            var result = NewVariableSelector.Select(list.ToArray(), Resources, true);
            if (result.DialogResult == DialogResult.OK)
            {
                string text;
                Item item;
                foreach (string path in result.Paths)
                {
                    text = Resources.GetString(path);
                    item = new Item(string.IsNullOrEmpty(text) ? path : text, path);
                    // An Item that equals one already listed is skipped, so the same path is not
                    // added twice.
                    if (!lstGroupedVars.Items.Contains(item))
                    {
                        lstGroupedVars.Items.Add(item);
                    }
                }
                btnOk.Enabled = true;
            }
        }

        private void btnRemoveGroupVar_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and in that case nothing is removed.
            if (lstGroupedVars.SelectedIndex >= 0)
            {
                lstGroupedVars.Items.RemoveAt(lstGroupedVars.SelectedIndex);
            }
        }

        private void btnClearGroupVars_Click(object sender, EventArgs e)
        {
            lstGroupedVars.Items.Clear();
        }
    }
}
