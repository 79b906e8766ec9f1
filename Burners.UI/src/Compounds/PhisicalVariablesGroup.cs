/*
 * Builds one titled box of flat buttons, one per variable path. Paths are queued with
 * AddVariables, RemoveVariable or ClearVariables, but the buttons only change when UpdateView
 * rebuilds them. Each button shows the translated path and keeps the raw path in Tag. A click
 * raises VariableSelected with that path. SetFilterText hides buttons whose caption does not match
 * and hides the whole group when none match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Burners.UI.Dialogs;

namespace Burners.UI.Compounds
{
    public partial class PhisicalVariablesGroup : UserControl, IVariableGroup
    {
        /// <summary>
        /// Paths kept in insertion order; duplicates are kept, and each one becomes its own button.
        /// </summary>
        private List<string> _paths = new List<string>();
        private System.Resources.ResourceManager _resoruces;
        private string _group;

        public event VariableSelectionHandler VariableSelected;

        public PhisicalVariablesGroup()
        {
            InitializeComponent();
        }

        public PhisicalVariablesGroup(System.Resources.ResourceManager resources,string group)
            : this()
        {
            _group = group;
            _resoruces = resources;
            // The title comes from translating the group key, while the parameterless constructor
            // keeps the designer's placeholder title and a null resource manager.
            pnlGroup.Title = Burners.UI.Util.Translate(_resoruces, _group);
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

        public void UpdateView()
        {
            // The height starts at the 25-pixel title box and grows by 38 per button (35 high plus
            // 1 and 2 margins), so three paths give 25 + 3 × 38 = 139.
            int height = 25;
            pnlVariables.Controls.Clear();
            foreach (string path in _paths)
            {
                Widgets.CustomButton button = new Widgets.CustomButton();
                button.Text = Burners.UI.Util.Translate(_resoruces,path);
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

        public void SetFilterText(string text)
        {
            bool show = false;
            pnlVariables.SuspendLayout();
            // Only the button caption is lower-cased, so text must already be lower case to match
            // captions with capitals; an empty or null text shows every button.
            foreach (Control ctrl in pnlVariables.Controls)
            {
                if (string.IsNullOrEmpty(text))
                {
                    show = true;
                    ctrl.Show();
                }
                else if(ctrl.Text.ToLowerInvariant().Contains(text)) 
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

            // The group hides when no button matched, and also when it has no buttons at all,
            // since show then stays false.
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
            // The raised event carries the clicked button, its raw path from Tag, and its
            // translated caption.
            if (VariableSelected != null)
            {
                Widgets.CustomButton button = sender as Widgets.CustomButton;
                VariableSelected(button, button.Tag.ToString(), button.Text);
            }
        }
    }
}
