using System;
using System.Windows.Forms;

using Burners.Widgets;
using Burners.UI.Properties;

using LogProcessor.Core.Configuration;
using LogProcessor.GUI.Configuration;

namespace Burners.UI.Dialogs.AnalyssiProfile
{
    /// <summary>
    /// Dialog parar set up a complete sntenece for log analysis
    /// </summary>
    public partial class DataSourceCalculatedVars : Form
    {
        private PartialConfigurationPanel _cfgPnl;
        
        public LogProcessorConfiguration Configuration { get; set; }

        public DataSourceCalculatedVars()
        {
            InitializeComponent();
        }

        public DataSourceCalculatedVars(LogProcessorConfiguration cfg)
            : this()
        {
            this.Configuration = cfg;
            this._cfgPnl = new PartialConfigurationPanel(this.Configuration);
            this._cfgPnl.Dock = System.Windows.Forms.DockStyle.Fill;

            this.Controls.Add(this._cfgPnl);
            this._cfgPnl.BringToFront();
        }

        #region Event handlers

        private void btnOk_Click(object sender, EventArgs e)
        {
            string explanation;
            if (_cfgPnl.FullValidation(out explanation) == false)
            {
                MessageBox.Show("The configuration is NOT VALID.", "Log Processor Configuration");
                
                using (MessageListPopup pop = new MessageListPopup(explanation.Split('\n')))
                    pop.ShowDialog();
                
                return;
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #endregion
    }
}
