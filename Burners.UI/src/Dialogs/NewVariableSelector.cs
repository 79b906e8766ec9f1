/*
 * The Select and SelectSingle overloads all end in Show, which builds the dialog over the
 * distinct, sorted paths, shows it modally and returns the dialog result with the paths selected
 * in the list when it closed. The constructor pairs each path with its translated name once, in
 * _items. UpdateList rebuilds the visible list from _items each time the filter text changes,
 * carrying the selection over by path. OK, Cancel and a double-click in the list only set
 * DialogResult, which closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Burners.Model;
using Burners.UI.Properties;
using Burners.Widgets;

namespace Burners.UI.Dialogs
{
    /// <summary>
    /// Picks one or several variables among the paths given, each shown by its translated name;
    /// the filter keeps the variables whose name or path holds the text typed.
    /// </summary>
    public class NewVariableSelector : Form
    {
        private TextBox txtFilter;
        private ListBox lstVariables;
        private CustomButton btnOK;
        private CustomButton btnCancel;
        private Panel pnlButtons;

        /// <summary>
        /// Every path given, paired with its translated name and in path order; the list box shows
        /// a filtered subset of these same objects.
        /// </summary>
        private List<Item> _items = new List<Item>();

        private NewVariableSelector(string[] paths, ResourceManager resources, bool multiSelect, string[] selectedPaths)
        {
            InitializeComponent();
            ScreenManager.SetWindowTitle(this, this.Text);
            // In single mode a later SetSelected replaces an earlier one, so at most one path
            // stays selected.
            lstVariables.SelectionMode = multiSelect ? SelectionMode.MultiExtended : SelectionMode.One;

            // Duplicates show once, and the order is by path, not by translated name: ["b", "a",
            // "b"] lists a, then b.
            foreach (string path in paths.Distinct().OrderBy(p => p))
            {
                _items.Add(new Item(Util.Translate(resources, path), path));
            }
            // A null selection becomes empty so UpdateList can call Contains without a check; the
            // filter is still empty here, so every item is listed.
            UpdateList(selectedPaths ?? new string[0]);
        }

        #region Public Static Methods

        public static VariableSelectorResult Select(string[] paths, ResourceManager resources)
        {
            return Select(paths, resources, true);
        }

        public static VariableSelectorResult Select(string[] paths, ResourceManager resources, bool multiSelect)
        {
            return Show(paths, resources, multiSelect, null);
        }

        /// <summary>
        /// Several variables may be picked; selectedPaths are picked already.
        /// </summary>
        public static VariableSelectorResult Select(string[] paths, ResourceManager resources, string[] selectedPaths)
        {
            return Show(paths, resources, true, selectedPaths);
        }

        public static VariableSelectorResult SelectSingle(string[] paths, ResourceManager resources)
        {
            return Show(paths, resources, false, null);
        }

        /// <summary>
        /// The paths of the heat log (heat sheet) and of the slag samples.
        /// </summary>
        public static List<string> GetHeatLogAndSlagPaths()
        {
            List<string> paths = new List<string>(HeatSheetModel.ColumnPath.Values);
            paths.AddRange(SlagSampleModel.ColumnPath.Values);
            return paths.Distinct().ToList();
        }

        #endregion

        private static VariableSelectorResult Show(string[] paths, ResourceManager resources, bool multiSelect, string[] selectedPaths)
        {
            // The form is disposed on leaving the block, so its selection must be read inside it.
            using (NewVariableSelector selector = new NewVariableSelector(paths ?? new string[0], resources, multiSelect, selectedPaths))
            {
                DialogResult result = selector.ShowDialog();
                // The selection is read whatever the result, so the caller gets the selected paths
                // with Cancel too and must check the result.
                string[] selected = selector.lstVariables.SelectedItems.Cast<Item>().Select(i => (string)i.Value).ToArray();
                return new VariableSelectorResult(result, selected);
            }
        }

        private void UpdateList(string[] selectedPaths)
        {
            // Trim makes a filter of only spaces count as empty, which lists everything.
            string filter = txtFilter.Text.Trim();
            lstVariables.BeginUpdate();
            lstVariables.Items.Clear();
            foreach (Item item in _items)
            {
                string path = (string)item.Value;
                // The name matches by current culture and the path ordinally, both ignoring case:
                // filter "temp" keeps a path "Furnace.TEMP1".
                if (filter.Length == 0 ||
                    item.Name.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                    path.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    int index = lstVariables.Items.Add(item);
                    if (selectedPaths.Contains(path))
                    {
                        lstVariables.SetSelected(index, true);
                    }
                }
            }
            lstVariables.EndUpdate();
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            // Only items that are both visible and selected are carried over; a selected item
            // hidden by the new filter comes back unselected.
            string[] selected = lstVariables.SelectedItems.Cast<Item>().Select(i => (string)i.Value).ToArray();
            UpdateList(selected);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes it, and ShowDialog in Show returns this
            // value.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Docked controls are laid out from the last one added, so the buttons take the bottom,
        /// the filter the top and the list fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.lstVariables = new System.Windows.Forms.ListBox();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOK = new Burners.Widgets.CustomButton();
            this.btnCancel = new Burners.Widgets.CustomButton();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFilter
            // 
            this.txtFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // lstVariables
            // 
            this.lstVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstVariables.IntegralHeight = false;
            this.lstVariables.Name = "lstVariables";
            this.lstVariables.DoubleClick += new System.EventHandler(this.btnOK_Click);
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 36);
            this.btnOK.Text = Resources.Ok;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 36);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(400, 40);
            // 
            // NewVariableSelector
            // 
            this.ClientSize = new System.Drawing.Size(420, 520);
            this.Controls.Add(this.lstVariables);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewVariableSelector";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Variables";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
