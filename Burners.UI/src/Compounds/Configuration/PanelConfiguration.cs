/*
 * Edits one table row: the constructor points the label input and the enabled checkbox at the row
 * with the given Id. BindData and Unload register and unregister both inputs with ModelManager, so
 * they follow the model only between those calls. A user edit in either input is forwarded as
 * ValuesChanged.
 */
using System;
using System.Windows.Forms;
using Burners.DataClient;
using Burners.Widgets;
using Burners.Widgets.Data;

namespace Burners.UI.Compounds.Configuration
{
    /// <summary>
    /// One panel of a furnace location (a row of a PanelsModel table): its Id, its Label and its
    /// Enabled flag, bound to basePath.[Id=id].Label and .Enabled.
    /// </summary>
    public class PanelConfiguration : UserControl
    {
        public event EventHandler ValuesChanged;

        private Label lblId;
        private StringInput txtLabel;
        private CheckBoxDisplay ckbEnabled;

        public PanelConfiguration(string basePath, int id)
        {
            InitializeComponent();

            // Builds the row selector, e.g. basePath "Model.Table" and id 3 give
            // "Model.Table.[Id=3]" and the label path "Model.Table.[Id=3].Label".
            string row = string.Format("{0}.[Id={1}]", basePath, id);
            lblId.Text = id.ToString();
            txtLabel.DataSourcePath = row + ".Label";
            ckbEnabled.DataSourcePath = row + ".Enabled";
        }

        public void BindData()
        {
            ModelManager.Instance.Subscribe((IDataDisplay)txtLabel);
            ModelManager.Instance.Subscribe((IDataDisplay)ckbEnabled);
        }

        public void Unload()
        {
            ModelManager.Instance.Unsubscribe((IDataDisplay)txtLabel);
            ModelManager.Instance.Unsubscribe((IDataDisplay)ckbEnabled);
        }

        /// <summary>
        /// Both inputs share this handler, and the sender becomes this row, so listeners see the
        /// row rather than the widget.
        /// </summary>
        private void Input_ValueChangedUI(object sender, EventArgs e)
        {
            if (ValuesChanged != null) { ValuesChanged(this, EventArgs.Empty); }
        }

        private void InitializeComponent()
        {
            this.lblId = new System.Windows.Forms.Label();
            this.txtLabel = new Burners.Widgets.Data.StringInput();
            this.ckbEnabled = new Burners.Widgets.Data.CheckBoxDisplay();
            this.SuspendLayout();
            // 
            // lblId
            // 
            this.lblId.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(40, 28);
            this.lblId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLabel
            // 
            this.txtLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.ValueChangedUI += new System.EventHandler(this.Input_ValueChangedUI);
            // 
            // ckbEnabled
            // 
            this.ckbEnabled.Dock = System.Windows.Forms.DockStyle.Right;
            this.ckbEnabled.Name = "ckbEnabled";
            this.ckbEnabled.Size = new System.Drawing.Size(28, 28);
            this.ckbEnabled.ValueChangedUI += new System.EventHandler(this.Input_ValueChangedUI);
            // 
            // PanelConfiguration
            // 
            this.Controls.Add(this.txtLabel);
            this.Controls.Add(this.ckbEnabled);
            this.Controls.Add(this.lblId);
            this.Name = "PanelConfiguration";
            this.Size = new System.Drawing.Size(300, 28);
            this.ResumeLayout(false);
        }
    }
}
