/*
 * Shows the scale settings of one IVarConfigurable and keeps them in step in both directions. Each
 * input's ValueChangedUI writes straight into the config. The config's own ConfigurationChange
 * refreshes every input through UpdateInputs and is then raised again by this panel. The
 * constructor subscribes to the config and Dispose unsubscribes, so the config stops calling back
 * into a disposed panel.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Burners.LogPackage;
using Burners.Widgets;
using Burners.Widgets.Data;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// The scale of one signal (IVarConfigurable): automatic or between Min and Max, with its
    /// step and filter. Edits go straight to Config; ConfigurationChange is raised whenever Config
    /// changes, from here or from elsewhere (e.g. a scale dropped on it).
    /// </summary>
    public class PencilConfig : CustomPanel
    {
        private CustomLabel lblTitle;
        private CustomLabel lblAuto;
        private BooleanSwitch btnAuto;
        private CustomLabel lblMax;
        private NumericInput btnMax;
        private CustomLabel lblMin;
        private NumericInput btnMin;
        private CustomLabel lblStep;
        private NumericInput btnStep;
        private CustomLabel lblFilter;
        private NumericInput btnFilter;

        private IVarConfigurable _config;

        public event EventHandler ConfigurationChange;

        public PencilConfig(IVarConfigurable config)
        {
            InitializeComponent();
            _config = config;
            lblTitle.Text = Util.Translate(Properties.Variables.ResourceManager, config.Id);
            // The inputs are filled before the subscription, so the first refresh does not raise
            // this panel's ConfigurationChange.
            UpdateInputs();
            _config.ConfigurationChange += new EventHandler(Config_ConfigurationChange);
        }

        public IVarConfigurable Config
        {
            get { return _config; }
        }

        private void UpdateInputs()
        {
            btnAuto.Value = _config.Auto;
            btnMax.Value = _config.MaxLimit;
            btnMin.Value = _config.MinLimit;
            btnStep.Value = _config.StepValue;
            btnFilter.Value = _config.FreqFilter;
            // Max cannot go below Min + 0.001 and Min cannot go above Max − 0.001, so the two
            // never meet. For example, Min 10 and Max 20 give bounds of "10.001" and "19.999".
            // Invariant culture keeps a dot as the decimal separator whatever the user's locale.
            btnMax.MinValue = (_config.MinLimit + .001).ToString(CultureInfo.InvariantCulture);
            btnMin.MaxValue = (_config.MaxLimit - .001).ToString(CultureInfo.InvariantCulture);
            // Max and Min can only be edited while Auto is off.
            btnMax.Enabled = btnMin.Enabled = !_config.Auto;
        }

        private void Config_ConfigurationChange(object sender, EventArgs e)
        {
            // The config may notify from a non-UI thread. BeginInvoke posts this same handler to
            // the UI thread without waiting, where InvokeRequired is false.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(Config_ConfigurationChange), sender, e);
                return;
            }
            UpdateInputs();
            if (ConfigurationChange != null) { ConfigurationChange(this, EventArgs.Empty); }
        }

        private void btnAuto_ValueChangedUI(object sender, EventArgs e)
        {
            _config.Auto = btnAuto.Value;
        }

        private void btnLimits_ValueChangedUI(object sender, EventArgs e)
        {
            // All four values are written whichever input changed, so unchanged ones are written
            // back as they are. The writes sit between a paired SuspendNotifications and
            // ResumeNotifications.
            _config.SuspendNotifications();
            _config.MaxLimit = btnMax.DoubleValue;
            _config.MinLimit = btnMin.DoubleValue;
            _config.StepValue = btnStep.DoubleValue;
            _config.FreqFilter = btnFilter.DoubleValue;
            _config.ResumeNotifications();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _config != null)
            {
                // A new delegate unsubscribes the original because delegates compare equal by
                // target and method.
                _config.ConfigurationChange -= new EventHandler(Config_ConfigurationChange);
            }
            base.Dispose(disposing);
        }

        private static void Place(Control label, Control input, int row)
        {
            // Rows are 40 px apart below the title, which spans y 6 to 34. For example, row 4
            // (Filter) puts both controls at y 200, the label at x 6 with width 80 and the input
            // at x 90 with width 90.
            label.Location = new System.Drawing.Point(6, 40 + row * 40);
            label.Size = new System.Drawing.Size(80, 30);
            input.Location = new System.Drawing.Point(90, 40 + row * 40);
            input.Size = new System.Drawing.Size(90, 30);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Burners.Widgets.CustomLabel();
            this.lblAuto = new Burners.Widgets.CustomLabel();
            this.btnAuto = new Burners.Widgets.Data.BooleanSwitch();
            this.lblMax = new Burners.Widgets.CustomLabel();
            this.btnMax = new Burners.Widgets.Data.NumericInput();
            this.lblMin = new Burners.Widgets.CustomLabel();
            this.btnMin = new Burners.Widgets.Data.NumericInput();
            this.lblStep = new Burners.Widgets.CustomLabel();
            this.btnStep = new Burners.Widgets.Data.NumericInput();
            this.lblFilter = new Burners.Widgets.CustomLabel();
            this.btnFilter = new Burners.Widgets.Data.NumericInput();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(6, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(174, 28);
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labels and inputs
            // 
            this.lblAuto.Text = "Auto";
            this.lblMax.Text = "Max";
            this.lblMin.Text = "Min";
            this.lblStep.Text = "Step";
            this.lblFilter.Text = "Filter";
            Place(this.lblAuto, this.btnAuto, 0);
            Place(this.lblMax, this.btnMax, 1);
            Place(this.lblMin, this.btnMin, 2);
            Place(this.lblStep, this.btnStep, 3);
            Place(this.lblFilter, this.btnFilter, 4);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.ValueChangedUI += new System.EventHandler(this.btnAuto_ValueChangedUI);
            this.btnMax.Name = "btnMax";
            this.btnMax.MaxValue = "500000";
            this.btnMax.ValueChangedUI += new System.EventHandler(this.btnLimits_ValueChangedUI);
            this.btnMin.Name = "btnMin";
            this.btnMin.MinValue = "-500000";
            this.btnMin.ValueChangedUI += new System.EventHandler(this.btnLimits_ValueChangedUI);
            this.btnStep.Name = "btnStep";
            this.btnStep.MaxValue = "500000";
            this.btnStep.ValueChangedUI += new System.EventHandler(this.btnLimits_ValueChangedUI);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.MaxValue = "1000";
            this.btnFilter.ValueChangedUI += new System.EventHandler(this.btnLimits_ValueChangedUI);
            // 
            // PencilConfig
            // 
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblAuto);
            this.Controls.Add(this.btnAuto);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.btnMax);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.btnStep);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.btnFilter);
            this.Name = "PencilConfig";
            this.Size = new System.Drawing.Size(186, 250);
            this.ResumeLayout(false);
        }
    }
}
