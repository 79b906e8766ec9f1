using System;
using System.Windows.Forms;
using Burners.Widgets;
using Burners.Widgets.Data;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// One row of a model table being edited, e.g. one burner of "Edit.BurnersModel.Burners" or
    /// one scrap of "Edit.ScrapsModel.Scraps": the row's key, its Enabled flag and its Label,
    /// bound to BasePath.[Path=Path].Enabled and .Label. Path is the row key with its dots written
    /// "{dot}", as the model paths need.
    /// </summary>
    public class ModelRow : UserControl
    {
        private CustomLabel lblPath;
        private CheckBoxDisplay ckbEnabled;
        private StringInput txtLabel;

        private string _basePath;
        private string _path;
        private bool _editable = true;

        /// <summary>
        /// Raised when the user changes the Enabled flag or the Label.
        /// </summary>
        public event EventHandler ValueChangedUI;

        public ModelRow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The model table, e.g. "Edit.BurnersModel.Burners".
        /// </summary>
        public string BasePath
        {
            get { return _basePath; }
            set { _basePath = value; UpdatePaths(); }
        }

        /// <summary>
        /// The row key, e.g. "Burners{dot}B1".
        /// </summary>
        public string Path
        {
            get { return _path; }
            set { _path = value; UpdatePaths(); }
        }

        public bool Editable
        {
            get { return _editable; }
            set
            {
                _editable = value;
                ckbEnabled.Enabled = txtLabel.Enabled = value;
            }
        }

        private void UpdatePaths()
        {
            if (string.IsNullOrEmpty(_basePath) || string.IsNullOrEmpty(_path)) { return; }

            string row = string.Format("{0}.[Path={1}]", _basePath, _path);
            ckbEnabled.DataSourcePath = row + ".Enabled";
            txtLabel.DataSourcePath = row + ".Label";

            // The caption is the last part of the key: "Burners{dot}B1" shows "B1".
            int dot = _path.LastIndexOf("{dot}", StringComparison.Ordinal);
            lblPath.Text = (dot >= 0) ? _path.Substring(dot + "{dot}".Length) : _path;
        }

        private void Input_ValueChangedUI(object sender, EventArgs e)
        {
            if (ValueChangedUI != null) { ValueChangedUI(this, e); }
        }

        private void InitializeComponent()
        {
            this.lblPath = new Burners.Widgets.CustomLabel();
            this.ckbEnabled = new Burners.Widgets.Data.CheckBoxDisplay();
            this.txtLabel = new Burners.Widgets.Data.StringInput();
            this.SuspendLayout();
            // 
            // lblPath
            // 
            this.lblPath.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(90, 28);
            this.lblPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbEnabled
            // 
            this.ckbEnabled.Dock = System.Windows.Forms.DockStyle.Left;
            this.ckbEnabled.Name = "ckbEnabled";
            this.ckbEnabled.Size = new System.Drawing.Size(28, 28);
            this.ckbEnabled.ValueChangedUI += new System.EventHandler(this.Input_ValueChangedUI);
            // 
            // txtLabel
            // 
            this.txtLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.ValueChangedUI += new System.EventHandler(this.Input_ValueChangedUI);
            // 
            // ModelRow
            // 
            this.Controls.Add(this.txtLabel);
            this.Controls.Add(this.ckbEnabled);
            this.Controls.Add(this.lblPath);
            this.Name = "ModelRow";
            this.Size = new System.Drawing.Size(400, 28);
            this.ResumeLayout(false);
        }
    }
}
