using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Burners.UI.Dialogs;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// The same groups and paths as the group buttons, as one list with a header per group. A
    /// variable is chosen by double click or Enter.
    /// </summary>
    public partial class GroupedVariablesList : UserControl
    {
        /// <summary>
        /// Group names in insertion order, each with its paths in insertion order.
        /// </summary>
        private List<string> _groups = new List<string>();
        private Dictionary<string, List<string>> _paths = new Dictionary<string, List<string>>();
        private System.Resources.ResourceManager _resources;
        private string _filter = string.Empty;

        public event VariableSelectionHandler VariableSelected;

        public GroupedVariablesList()
        {
            InitializeComponent();
        }

        public GroupedVariablesList(VariableGroupBy groupBy, System.Resources.ResourceManager resources)
            : this()
        {
            GroupBy = groupBy;
            _resources = resources;
        }

        /// <summary>
        /// How the groups given were made.
        /// </summary>
        public VariableGroupBy GroupBy
        {
            get;
            set;
        }

        public void Clear()
        {
            _groups.Clear();
            _paths.Clear();
            lstVariables.Items.Clear();
            lstVariables.Groups.Clear();
        }

        public void AddGroup(string group)
        {
            if (!_paths.ContainsKey(group))
            {
                _groups.Add(group);
                _paths.Add(group, new List<string>());
            }
        }

        public void AddPath(string group, params string[] paths)
        {
            AddGroup(group);
            _paths[group].AddRange(paths);
        }

        /// <summary>
        /// Rebuilds the list from the groups and paths added. Only the paths whose translated
        /// name holds the filter text are listed, and a group left without paths is not shown.
        /// </summary>
        public void UpdateView()
        {
            lstVariables.BeginUpdate();
            lstVariables.Items.Clear();
            lstVariables.Groups.Clear();
            foreach (string group in _groups)
            {
                ListViewGroup lvGroup = null;
                foreach (string path in _paths[group])
                {
                    string text = Burners.UI.Util.Translate(_resources, path);
                    if (string.IsNullOrEmpty(_filter) || text.ToLowerInvariant().Contains(_filter))
                    {
                        if (lvGroup == null)
                        {
                            lvGroup = new ListViewGroup(group, Burners.UI.Util.Translate(_resources, group));
                            lstVariables.Groups.Add(lvGroup);
                        }
                        ListViewItem item = new ListViewItem(text, lvGroup);
                        item.Tag = path;
                        lstVariables.Items.Add(item);
                    }
                }
            }
            lstVariables.EndUpdate();
        }

        /// <summary>
        /// Expects lower-case text, as the groups do; null or empty lists every path.
        /// </summary>
        public void SetFilterText(string text)
        {
            _filter = text ?? string.Empty;
            UpdateView();
        }

        private void lstVariables_ItemActivate(object sender, EventArgs e)
        {
            if (VariableSelected != null && lstVariables.SelectedItems.Count > 0)
            {
                ListViewItem item = lstVariables.SelectedItems[0];
                VariableSelected(item, item.Tag.ToString(), item.Text);
            }
        }

        /// <summary>
        /// The one column fills the list, leaving room for the vertical scroll bar.
        /// </summary>
        private void lstVariables_Resize(object sender, EventArgs e)
        {
            colVariable.Width = lstVariables.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
        }
    }
}
