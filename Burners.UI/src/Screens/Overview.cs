/*
 * Drives a screen that shows the live state of the current heat: the heat number, energy balance,
 * additions, carbon estimate, oxygen and slag flux figures. BindData subscribes the top-level
 * controls and the four heat-number holders to ModelManager, OnLoad subscribes the three
 * module-enable holders, and Unload releases all of them. Handlers derive the energy totals from
 * other displays and choose which quality LED shows. They also hide panels whose module is
 * disabled and turn the numeric heat number into a prefixed, zero-padded string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Burners.DataClient;

namespace Burners.UI.Screens
{
    public partial class Overview : BaseScreen, IView
    {
        /// <summary>
        /// Backs Active; only the setter changes it, and it also drives Visible.
        /// </summary>
        private bool _active;
        /// <summary>
        /// Starts at construction time, so IdleTime counts from then until the first activation.
        /// </summary>
        private DateTime _activeStamp = DateTime.Now;

        public Overview()
        {
            InitializeComponent();
            dplyHeatNumber2.ForeColor = Color.Yellow;
            UpdateUOMTags(this);
        }

        public void BindData()
        {
            foreach (Control c in Controls)
            {
                // Only direct children are passed here; the DataHolders below are components, not
                // controls, so they need their own calls.
                ModelManager.Instance.Subscribe(c);    
            }

            ModelManager.Instance.Subscribe(dhHeatNumber1);
            ModelManager.Instance.Subscribe(dhHeatNumber2);
            ModelManager.Instance.Subscribe(dhHeatNumber3);
            ModelManager.Instance.Subscribe(dhHeatNumber4);
        }

        public bool Active
        {
            get { return _active; }
            set 
            { 
                _active = value;

                Visible = value;

                // Only activation resets the stamp, so IdleTime keeps growing while the screen is
                // hidden.
                if (_active)
                {
                    _activeStamp = DateTime.Now;
                }
            }
        }

        public TimeSpan IdleTime
        {
            get { return DateTime.Now.Subtract(_activeStamp); }
        }

        public void Unload()
        {
            ModelManager.Instance.Unsubscribe(this);
            // Unsubscribes the component container, which holds the seven DataHolders created with
            // it.
            ModelManager.Instance.Unsubscribe(components);

            ModelManager.Instance.Unsubscribe(dhHeatNumber1);
            ModelManager.Instance.Unsubscribe(dhHeatNumber2);
            ModelManager.Instance.Unsubscribe(dhHeatNumber3);
            ModelManager.Instance.Unsubscribe(dhHeatNumber4);
            ModelManager.Instance.Unsubscribe(dhModuleSlagAnalysis);
            ModelManager.Instance.Unsubscribe(dhModuleEnergyBalance);
            ModelManager.Instance.Unsubscribe(dhModuleCarbonEstimation);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The module flags bind on load rather than in BindData, so panel visibility follows
            // settings even before live data is bound.
            ModelManager.Instance.Subscribe(dhModuleSlagAnalysis);
            ModelManager.Instance.Subscribe(dhModuleEnergyBalance);
            ModelManager.Instance.Subscribe(dhModuleCarbonEstimation);
        }       

        private void dhHeatNumber_ValueChanged(object sender, EventArgs e)
        {
            // Any of the four heat-number parts changing reloads the combined number, which then
            // fires dplyHeatNumber_ValueChanged.
            dplyHeatNumber.Value = ModelManager.Instance.CurrentHeatNumber;
        }

        private void dplyEnergyIn_ValueChanged(object sender, EventArgs e)
        {
            var electric = dplyElectricalkWhPerTon.DoubleValue;
            var chemical = dplyChemicalkWhPerTon.DoubleValue;
            var unaccIn = dplyUnaccoutableIn.DoubleValue;

            // For example, 420 electrical + 130 chemical + 15 unaccountable gives 565.
            dplyEnergyIn.Value = electric + chemical + unaccIn;
        }

        private void dplyEnergyOut_ValueChanged(object sender, EventArgs e)
        {
            var steel = dplyMetal.DoubleValue;
            var slag = dplySlag.DoubleValue;
            var offgas = dplyOffGasLosseskWhPerTon.DoubleValue;
            var unaccOut = dplyUnaccoutableOut.DoubleValue;
            var water = dplyWaterLosseskWhPerTon.DoubleValue;

            // Five terms are summed, but Side Walls, Roof and Duct are not part of this total.
            dplyEnergyOut.Value = steel + slag + offgas + water + unaccOut;
        }

        private void ledTempEstimQlty_ValueChanged(object sender, EventArgs e)
        {
            // Bad outranks medium, which outranks good: with both bad and medium set, the red LED
            // is brought in front of the stacked others.
            if (ledTempEstimBadQlty.Value)
                ledTempEstimBadQlty.BringToFront();
            else if (ledTempEstimMedQlty.Value)
                ledTempEstimMedQlty.BringToFront();
            else
                ledTempEstimGoodQlty.BringToFront();
        }

        private void ledPPMEstimQlty_ValueChanged(object sender, EventArgs e)
        {
            if (ledPPMEstimBadQlty.Value)
                ledPPMEstimBadQlty.BringToFront();
            else if (ledPPMEstimMedQlty.Value)
                ledPPMEstimMedQlty.BringToFront();
            else
                ledPPMEstimGoodQlty.BringToFront();
        }

        private void ledCarbEstimQlty_ValueChanged(object sender, EventArgs e)
        {
            if (ledCarbEstimBadQlty.Value)
                ledCarbEstimBadQlty.BringToFront();
            else if (ledCarbEstimMedQlty.Value)
                ledCarbEstimMedQlty.BringToFront();
            else
                ledCarbEstimGoodQlty.BringToFront();
        }

        private void dhModuleSlagAnalysis_ValueChanged(object sender, EventArgs e)
        {
            // A null value converts to false, which hides the panel.
            bool active = Convert.ToBoolean(dhModuleSlagAnalysis.Value);

            pnlSlagFluxes.Visible = active;
        }

        private void dhModuleEnergyBalance_ValueChanged(object sender, EventArgs e)
        {
            bool active = Convert.ToBoolean(dhModuleEnergyBalance.Value);

            pnlEnergy.Visible = active;
        }

        private void dhModuleCarbonEstimation_ValueChanged(object sender, EventArgs e)
        {
            bool active = Convert.ToBoolean(dhModuleCarbonEstimation.Value);

            pnlCarbEstim.Visible = active;
        }

        private void dplyHeatNumber_ValueChanged(object sender, EventArgs e)
        {
             // The display's value is converted to a 64-bit integer and padded with the prefix and
             // minimum digit count from user settings.
             string formatedHeat = SYNOLIO.CommonUtilities.Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, (int)UserSettings.Default.HeatNumberMinDigits, Convert.ToInt64(dplyHeatNumber.Value));
            dplyHeatNumber2.Value = formatedHeat;
        }
    }
}
