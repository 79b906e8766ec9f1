/*
 * Shows a read-only dialog with one series' statistics next to the limits from its variable
 * configuration. The constructors only store the configuration, statistics, label text and color.
 * Nothing is displayed until the form's Load event runs UpdateView, which copies every value into
 * the numeric displays. Properties set after construction but before the form is shown, such as
 * Resources or Label, therefore still take effect.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Burners.LogPackage;
using Burners.Data.Entities;
using Burners.Widgets.Data;

namespace Burners.UI.Dialogs
{
    public partial class CurveStatistics : Form
    {
        #region Constructor

        public CurveStatistics()
        {
            InitializeComponent();
            // A null label makes UpdateView build the caption from the configuration Id instead.
            this.Label = null;
            this.LabelColor = Color.Black;
        }

        public CurveStatistics(IVarConfigurable varConfig, SerieStatistics stats)
            : this()
        {
            this.VarConfig = varConfig;
            this.Statistics = stats;
        }

        public CurveStatistics(IVarConfigurable varConfig, SerieStatistics stats, string label, Color color)
            : this()
        {
            this.VarConfig = varConfig;
            this.Statistics = stats;
            this.Label = label;
            this.LabelColor = color;
        }

        #endregion

        #region Private Members

        private void UpdateView()
        {
            // VarConfig
            if (String.IsNullOrEmpty(Label))
            {
                if (VarConfig != null)
                {
                    if (Resources != null)
                    {
                        lblName.Text = Resources.GetString(VarConfig.Id);
                        lblName.Text = String.IsNullOrEmpty(lblName.Text) ? VarConfig.Id : lblName.Text;
                    }
                    else
                        lblName.Text = VarConfig.Id;
                }
                else
                    lblName.Text = "";
            }
            else
                lblName.Text = Label;
            
            bool hideCp = true;
            if (VarConfig != null)
            {
                dplyLES.Value = VarConfig.LES;
                dplyLEI.Value = VarConfig.LEI;
                // CPK fields are hidden only when both limits are zero. For example, LEI=0 and
                // LES=0 hides them, while LEI=0 and LES=5 shows them. Without a configuration,
                // hideCp stays true.
                hideCp = (VarConfig.LEI == VarConfig.LES) && (VarConfig.LES == 0);
            }

            // Statistics
            dplyN.Value = Statistics.Count;
            dplyX.Value = Statistics.Mean;
            dplyMin.Value = Statistics.Min;
            dplyMax.Value = Statistics.Max;
            dplySigma.Value = Statistics.StdDev;
            dplyXPlus3Sigma.Value = Statistics.XPlus3Sigma;
            dplyXMinus3Sigma.Value = Statistics.XMinus3Sigma;
            dplyXPlus3SigmaCount.Value = Statistics.XPlus3SigmaCount;
            dplyXMinus3SigmaCount.Value = Statistics.XMinus3SigmaCount;
            dplyGtLES.Value = Statistics.GtLES;
            dplyLtLEI.Value = Statistics.LtLEI;
            dplyCP.Value = Statistics.CP;
            dplyCPKSup.Value = Statistics.CPKSup;
            dplyCPKInf.Value = Statistics.CPKInf;
            lblName.ForeColor = LabelColor;
            // Only the CPK labels and displays are toggled. CP stays visible.
            lblCPKInf.Visible = lblCPKSup.Visible = dplyCPKInf.Visible = dplyCPKSup.Visible = !hideCp;
        }
        #endregion

        #region Private Events

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Cancel matches the form's CancelButton, so Escape and this button close the dialog
            // the same way.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Properties

        public IVarConfigurable VarConfig { get; private set; }
        public SerieStatistics Statistics { get; private set; }
        public IVarsManager VarsManager { get; set; }
        public String Label { get; set; }
        public Color LabelColor { get; set; }
        public System.Resources.ResourceManager Resources { get; set; }

        #endregion

        private void CurveStatistics_Load(object sender, EventArgs e)
        {
            // Values are copied once here, so later property changes need another UpdateView call
            // to appear.
            UpdateView();
        }
    }
}
