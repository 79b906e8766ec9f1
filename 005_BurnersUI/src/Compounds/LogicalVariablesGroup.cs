using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Burners.UI.Dialogs;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// The buttons of one logical variable (an id of the vars manager), one per source path.
    /// </summary>
    public partial class LogicalVariablesGroup : UserControl, IVariableGroup
    {
        /// <summary>
        /// Source paths in insertion order, each with its own button.
        /// </summary>
        private List<string> _paths = new List<string>();
        private System.Resources.ResourceManager _resources;
        private string _group;

        public event VariableSelectionHandler VariableSelected;

        public LogicalVariablesGroup()
        {
            InitializeComponent();
        }

        public LogicalVariablesGroup(System.Resources.ResourceManager resources, string group)
            : this()
        {
            _group = group;
            _resources = resources;
            pnlGroup.Title = Burners.UI.Util.Translate(_resources, _group);
        }

        public string Group
        {
            get { return _group; }
        }

        public void AddVariables(params string[] paths)
        {
            _paths.AddRange(paths);
        }

        public void RemoveVariable(string path)
        {
            _paths.Remove(path);
        }

        public void ClearVariables()
        {
            _paths.Clear();
        }

        /// <summary>
        /// Rebuilds every button from _paths: 25 for the title plus 38 per button.
        /// </summary>
        public void UpdateView()
        {
            int height = 25;
            pnlVariables.Controls.Clear();
            foreach (string path in _paths)
            {
                Widgets.CustomButton button = new Widgets.CustomButton();
                button.Text = Burners.UI.Util.Translate(_resources, path);
                button.Tag = path;
                button.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
                button.VisualStyle = Widgets.ButtonStyle.Flat;
                button.Size = new System.Drawing.Size(120, 35);
                button.Margin = new Padding(10, 1, 10, 2);
                button.Click += new EventHandler(Variable_Click);
                pnlVariables.Controls.Add(button);
                height += 38;
            }

            Size = new System.Drawing.Size(150, height);
        }

        /// <summary>
        /// Text is lower case. Shows the buttons whose caption holds it; the group hides when none
        /// does.
        /// </summary>
        public void SetFilterText(string text)
        {
            bool show = false;
            pnlVariables.SuspendLayout();
            foreach (Control ctrl in pnlVariables.Controls)
            {
                if (string.IsNullOrEmpty(text) || ctrl.Text.ToLowerInvariant().Contains(text))
                {
                    ctrl.Show();
                    show = true;
                }
                else
                {
                    ctrl.Hide();
                }
            }
            pnlVariables.ResumeLayout();

            if (show)
            {
                Show();
            }
            else
            {
                Hide();
            }
        }

        private void Variable_Click(object sender, EventArgs e)
        {
            if (VariableSelected != null)
            {
                Widgets.CustomButton button = sender as Widgets.CustomButton;
                VariableSelected(button, button.Tag.ToString(), button.Text);
            }
        }
    }
}
