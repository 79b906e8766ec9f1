/*
 * Shows a modal dialog that lists variables from an IVarsManager and returns the path the user
 * picks. UpdateView builds groups in two forms: group controls in a flow panel, and a mirrored
 * GroupedVariablesList. Variables are grouped either by the manager's own keys (logical) or by the
 * first dotted segment of each path (physical). Any group's selection event ends the dialog
 * through PerformSelectVariable. Typing in the filter box runs PerformFilter on a worker thread,
 * which then marshals back to the UI thread to hide non-matching buttons and groups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Burners.Data.Entities;
using Burners.LogPackage;
using Burners.Widgets;
using Burners.UI.Compounds;

namespace Burners.UI.Dialogs
{
    public partial class VariableSelector : Form
    {
        /// <summary>
        /// Uses the variable-name resources, shows the grouping options, and groups by physical
        /// path.
        /// </summary>
        public static VariableSelectorResult Select(IVarsManager varsManager)
        {
            return VariableSelector.Select(varsManager, Burners.UI.Properties.Variables.ResourceManager);
        }
        public static VariableSelectorResult Select(IVarsManager varsManager,System.Resources.ResourceManager resources)
        {
            return VariableSelector.Select(varsManager, resources, true, VariableGroupBy.Phisical);
        }
        public static VariableSelectorResult Select(IVarsManager varsManager, System.Resources.ResourceManager resources, bool showOpts, VariableGroupBy groupBy)
        {
            VariableSelector selector = new VariableSelector(varsManager,resources,groupBy);
            selector.pnlOptions.Visible = showOpts;
            DialogResult result =  selector.ShowDialog();
            // The single path is null if no variable was chosen. It is an empty string after
            // "None" and the chosen path after a pick.
            VariableSelectorResult r = new VariableSelectorResult(result,new string[] { selector.SelectedPath});
            return r;

        }

        public const int GroupControlWidth = 150;
        private IVarsManager _varsManager;
        private System.Resources.ResourceManager _resources;
        private Burners.UI.Compounds.GroupedVariablesList _groupedVariablesList;
        private string _selectedPath;
        public string SelectedPath
        {
            get { return _selectedPath; }
        }
        public VariableGroupBy GroupedBy
        {
            get
            {
                // The physical radio button decides the grouping. Any state other than checked
                // means logical.
                if (rdbDefault.Checked)
                {
                    return VariableGroupBy.Phisical;
                }
                return VariableGroupBy.Logical;
            }
        }

        private VariableSelector()
        {
            InitializeComponent();
        }

        private VariableSelector(IVarsManager varsManager, System.Resources.ResourceManager resources, VariableGroupBy groupBy)
            : this()
        {
            _varsManager = varsManager;
            _resources = resources;
            _groupedVariablesList = new GroupedVariablesList(groupBy, resources);
            _groupedVariablesList.Dock = DockStyle.Fill;
            _groupedVariablesList.VariableSelected += new VariableSelectionHandler(GroupCtrl_VariableSelected);


            pnlVariableList.Controls.Add(_groupedVariablesList);
            pnlVariableList.Visible = true;
            // The initial check state is set before CheckedChanged is hooked, so the constructor's
            // own UpdateView is the only rebuild on opening.
            rdbDefault.Checked = (groupBy == VariableGroupBy.Phisical);
            rdbDefault.CheckedChanged += new EventHandler(GroupBy_CheckedChanged);
            UpdateView();
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it, so choosing a variable ends ShowDialog.
        /// tag is not used.
        /// </summary>
        public void PerformSelectVariable(string path, object tag)
        {
            _selectedPath = path;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Rebuilds both views from scratch on each call, so it can be rerun after the grouping
        /// changes.
        /// </summary>
        public void UpdateView()
        {
            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> paths = _varsManager.Items;
            _groupedVariablesList.Clear();
            _groupedVariablesList.GroupBy = GroupedBy;
            pnlVariables.Controls.Clear();
            IVariableGroup group;
            // In logical mode each dictionary key becomes one LogicalVariablesGroup holding that
            // key's paths unchanged.
            if (GroupedBy == VariableGroupBy.Logical)
            {
                foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<string>> kv in paths)
                {
                    group = new Burners.UI.Compounds.LogicalVariablesGroup(_resources, kv.Key);
                    group.AddVariables(kv.Value.ToArray());
                    group.VariableSelected += new VariableSelectionHandler(GroupCtrl_VariableSelected);
                    group.UpdateView();
                    pnlVariables.Controls.Add((Control)group);
                    _groupedVariablesList.AddGroup(kv.Key);
                    _groupedVariablesList.AddPath(kv.Key, kv.Value.ToArray());
                }
            }
            else
            {
                // In physical mode the dictionary keys are ignored and all paths are regrouped.
                IVariableGroup cpuGroup = null;
                System.Collections.Generic.Dictionary<string, IVariableGroup> groups = new Dictionary<string, IVariableGroup>();
                foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<string>> kv in paths)
                {
                    foreach (string path in kv.Value)
                    {
                        // Paths without a dot go to one shared "Misc" group. It is created on the
                        // first such path.
                        if (!path.Contains("."))
                        {
                            if (cpuGroup == null)
                            {
                                cpuGroup = new Burners.UI.Compounds.PhisicalVariablesGroup(_resources, "Misc");
                                cpuGroup.VariableSelected += new VariableSelectionHandler(GroupCtrl_VariableSelected);
                                cpuGroup.AddVariables(new string[] { path });
                                _groupedVariablesList.AddGroup("Misc");
                                _groupedVariablesList.AddPath("Misc", new string[] { path });
                            }
                            else
                            {
                                cpuGroup.AddVariables(new string[] { path });
                                _groupedVariablesList.AddPath("Misc", new string[] { path });
                            }
                        }
                        else
                        {
                            // The group name is the text before the first dot, so "Burner1.Temp"
                            // and "Burner1.Flow" share group "Burner1".
                            string[] nodes = path.Split('.');
                            string groupName = nodes[0];
                            if (!groups.ContainsKey(groupName))
                            {
                                group = new Burners.UI.Compounds.PhisicalVariablesGroup(_resources, groupName);
                                group.VariableSelected += new VariableSelectionHandler(GroupCtrl_VariableSelected);
                                group.AddVariables(new string[] { path });
                                groups.Add(groupName, group);
                                _groupedVariablesList.AddGroup(groupName);
                                _groupedVariablesList.AddPath(groupName, new string[] { path });
                            }
                            else
                            {
                                groups[groupName].AddVariables(new string[] { path });
                                _groupedVariablesList.AddPath(groupName, new string[] { path });
                            }
                        }
                    }
                }

                // Named groups are added in the order their names first appeared, and "Misc" is
                // always placed after them.
                foreach (IVariableGroup varGroup in groups.Values )
                {
                    varGroup.UpdateView();
                    pnlVariables.Controls.Add((Control)varGroup);
                }
                if (cpuGroup != null)
                {
                    cpuGroup.UpdateView();
                    pnlVariables.Controls.Add((Control)cpuGroup);
                }
            }

            _groupedVariablesList.UpdateView();
        }

        private void GroupCtrl_VariableSelected(object sender, string path, string title)
        {
            PerformSelectVariable(path, sender);
        }

        /// <summary>
        /// The radio button raises this on both checking and unchecking, so each switch of grouping
        /// rebuilds once and reapplies the current filter.
        /// </summary>
        private void GroupBy_CheckedChanged(object sender, EventArgs e)
        {
            UpdateView();
            PerformFilter();
        }

        #region Button Events

        private void btnNone_Click(object sender, EventArgs e)
        {
            // "None" ends the dialog with OK and an empty path, unlike Cancel.
            PerformSelectVariable(string.Empty, null);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        private void btnShowHideList_Click(object sender, EventArgs e)
        {
            // The arrow flips with each click to match whether the grouped list panel is shown.
            btnShowHideList.Direction = btnShowHideList.Direction == ArrowButtonDirection.Up ? ArrowButtonDirection.Down : ArrowButtonDirection.Up;
            pnlVariableList.Visible = !pnlVariableList.Visible;
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            // PerformFilter runs asynchronously through the delegate's BeginInvoke, and the
            // callback calls EndInvoke to complete the call.
            MethodInvoker mi = new MethodInvoker(PerformFilter);
            mi.BeginInvoke((res) =>
            {
                MethodInvoker invoker = res.AsyncState as MethodInvoker;
                invoker.EndInvoke(res);
            }, mi);
        }
        /// <summary>
        /// 1 means no filter pass is running. PerformFilter swaps it to 0 while it works.
        /// </summary>
        private int _updateListFree = 1;
        private void PerformFilter()
        {
            MethodInvoker mi = null;
            // Only the caller that swaps 1 for 0 filters. A request arriving while a pass is
            // running is dropped, not queued, and the flag returns to 1 after Invoke finishes.
            if (1 == Interlocked.Exchange(ref _updateListFree, 0))
            {
                if (mi == null)
                {
                    mi = new MethodInvoker(() =>
                    {
                        string filter = txtFilter.Text.ToLowerInvariant();
                        // When the box still holds the placeholder prompt, the text is greyed and
                        // selected instead of being used as a filter.
                        if (filter == Burners.UI.Properties.Messages.TypeFilterText)
                        {
                            txtFilter.ForeColor = Color.Gray;
                            txtFilter.SelectAll();
                        }
                        else
                        {
                            txtFilter.ForeColor = Color.Black;
                            IVariableGroup group;
                            // With an empty filter every group control is shown first. Each group
                            // is then told to show its buttons, though a group with no buttons
                            // still hides itself.
                            if (string.IsNullOrEmpty(filter))
                            {
                                foreach (Control ctrl in pnlVariables.Controls)
                                {
                                    ctrl.Show();
                                    group = ctrl as IVariableGroup;
                                    if (group != null)
                                    {
                                        group.SetFilterText(filter);
                                    }
                                }
                                _groupedVariablesList.SetFilterText(filter);
                            }
                            else
                            {
                                // The filter is already lower case, which is what each group's
                                // caption matching needs.
                                foreach (Control ctrl in pnlVariables.Controls)
                                {
                                    group = ctrl as IVariableGroup;
                                    if (group != null)
                                    {
                                        group.SetFilterText(filter);
                                    }
                                }
                                _groupedVariablesList.SetFilterText(filter);
                            }
                        }
                    });
                }
                this.Invoke(mi);
                this.ResumeLayout();
                Interlocked.Exchange(ref _updateListFree, 1);
            }
        }
    }
}
