/*
 * Shows operation costs by multiplying consumption readings by unit prices the user can edit.
 * Data-bound displays receive raw consumption from the model, and dplyConsumption_ValueChanged
 * copies the carbon, dolo and lime readings into per-ton displays whose ValueChanged events, like
 * the price inputs' events, are wired to the matching cost handler. BindData subscribes the
 * panel's controls and the toolbar with ModelManager, and Unload removes the subscriptions. A
 * one-second timer, started on Load, enables the recalculate button only while the model's
 * "Operation Costs" process status is not busy, waiting or pausing.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Burners.DataClient;
using Burners.UI.Properties;
using Burners.Model;
using Burners.Widgets.Data;
using Burners.UI.Dialogs;

namespace Burners.UI.Compounds.Configuration
{
    public partial class OperationCost : UserControl
    {
        /// <summary>
        /// Backing flag for Active; it is always set together with Visible.
        /// </summary>
        private bool _active;

        /// <summary>
        /// Last activation time. It starts at construction, so IdleTime has a value before the
        /// first activation.
        /// </summary>
        private DateTime _activeStamp = DateTime.Now;

        public OperationCost()
        {
            InitializeComponent();
            // Replaces the title set in InitializeComponent with the resource string, so this must
            // run after InitializeComponent.
            toolBarOperationCosts.Title = Resources.OperationCost;
        }

        #region Properties

            
            public bool Editable { 
                get { return toolBarOperationCosts.Editable; }
                set
                {
                    toolBarOperationCosts.Editable = value;

                    // Only direct children of pnlRoot that are NumericInput are toggled; nested
                    // controls, such as those inside pnlRawConsumption, are not visited.
                    foreach (Control ctrl in pnlRoot.Controls)
                    { 
                        if( ctrl is NumericInput)
                        { 
                            ctrl.Enabled = value;
                        }
                    }
                } 
            }

        #endregion

        #region Events

            private void btn_ValueChangedUI(object sender, EventArgs e)
            {
                // Runs for user edits on the price inputs and the per-ton check box, and reports
                // the edit to the toolbar.
                toolBarOperationCosts.ModelModified();
            }

            private void MWh_ValueChanged(object sender, EventArgs e)
            {
                // Each cost is consumption times unit price, e.g. 2.5 × 40.00 shows 100.00 with
                // the "0.00" format. The handler is wired to both the consumption display and the
                // price input (its ValueChanged and, for a keypad entry, ValueChangedUI), so a change on
                // either side refreshes the cost.
                dplyMWhCost.Value = dplyMWhCons.DoubleValue * btnMWh.DoubleValue;
            }


            private void O2_ValueChanged(object sender, EventArgs e)
            {
                // O2 and gas use the burner totals shown with the "0" format, e.g. 1200 × 0.15
                // gives 180.00.
                dplyO2Cost.Value = dplyO2Cons.DoubleValue * btnO2.DoubleValue;
            }
            private void Gas_ValueChanged(object sender, EventArgs e)
            {
                dplyGasCost.Value = dplyGasCons.DoubleValue * btnGas.DoubleValue;
            }

            /// <summary>
            /// Material costs read the per-ton display, not the bound raw display, so they only
            /// change after dplyConsumption_ValueChanged has copied the raw value across.
            /// </summary>
            private void ChargeCarb_ValueChanged(object sender, EventArgs e)
            {
                dplyChargeCarbCost.Value = dplyChargeCarbTon.DoubleValue * btnChargeCarb.DoubleValue;
            }

            private void CarbonInj_ValueChanged(object sender, EventArgs e)
            {
                dplyCarbonInjCost.Value = dplyCarbonInjTon.DoubleValue * btnCarbInj.DoubleValue;
            }

            private void TopFeedCarb_ValueChanged(object sender, EventArgs e)
            {
                dplyTopFeedCarbCost.Value = dplyTopFeedCarbTon.DoubleValue * btnTopFeedCarb.DoubleValue;
            }

            private void DoloCharge_ValueChanged(object sender, EventArgs e)
            {
                dplyDoloChargeCost.Value = dplyDoloChargeTon.DoubleValue * btnDoloCharge.DoubleValue;
            }

            private void DoloInj_ValueChanged(object sender, EventArgs e)
            {
                dplyDoloInjCost.Value = dplyDoloInjTon.DoubleValue * btnDoloInj.DoubleValue;
            }

            private void TopFeedDolo_ValueChanged(object sender, EventArgs e)
            {
                dplyTopFeedDoloCost.Value = dplyTopFeedDoloTon.DoubleValue * btnTopFeedDolo.DoubleValue;
            }

            private void LimeCharge_ValueCahnged(object sender, EventArgs e)
            {
                dplyLimeChargeCost.Value = dplyLimeChargeTon.DoubleValue * btnLimeCharge.DoubleValue;
            }

            private void LimeInj_ValueChanged(object sender, EventArgs e)
            {
                dplyLimeInjCost.Value = dplyLimeInjTon.DoubleValue * btnLimeInj.DoubleValue;
            }

            private void TopFeedLime_ValueChanged(object sender, EventArgs e)
            {
                dplyTopFeedLimeCost.Value = dplyTopFeedLimeTon.DoubleValue * btnTopFeedLime.DoubleValue;
            }

            private void dplyConsumption_ValueChanged(object sender, EventArgs e)
            {
                // A change in any one raw reading refreshes all nine per-ton displays. The gas, O2
                // and MWh raw displays also route here, but their costs come from the separately
                // bound consumption displays.
                dplyChargeCarbTon.Value = dplyChargeCarb.DoubleValue;
                dplyCarbonInjTon.Value = dplyCarbonInj.DoubleValue;
                dplyTopFeedCarbTon.Value = dplyTopFeedCarb.DoubleValue;

                dplyDoloChargeTon.Value = dplyDoloCharge.DoubleValue;
                dplyDoloInjTon.Value = dplyDoloInj.DoubleValue;
                dplyTopFeedDoloTon.Value = dplyTopFeedDolo.DoubleValue;

                dplyLimeChargeTon.Value = dplyLimeCharge.DoubleValue;
                dplyLimeInjTon.Value = dplyLimeInj.DoubleValue;
                dplyTopFeedLimeTon.Value = dplyTopFeedLime.DoubleValue;
            }

        #endregion

        #region Methods

            public void BindData()
            {
                // Only direct children of pnlRoot are passed here. The toolbar sits outside
                // pnlRoot, so it is subscribed on its own.
                foreach (Control ctrl in pnlRoot.Controls)
                    ModelManager.Instance.Subscribe(ctrl);

                ModelManager.Instance.Subscribe(toolBarOperationCosts);
            }

            public bool Active {
                get { return _active; }
                set
                {
                    // Activation restarts the idle clock; deactivation leaves the stamp untouched,
                    // so IdleTime keeps growing.
                    _active = value;
                    Visible = value;

                    if (_active)
                    {
                        _activeStamp = DateTime.Now;
                    }
                }
            }

            public TimeSpan IdleTime
            {
                // Measured from construction or the last activation, e.g. an activation 90 seconds
                // ago gives 00:01:30.
                get { return DateTime.Now.Subtract(_activeStamp); }
            }


            public void Unload()
            {
                ModelManager.Instance.Unsubscribe(this);
                ModelManager.Instance.Unsubscribe(this.components);
                ModelManager.Instance.Unsubscribe(toolBarOperationCosts);
            }

        #endregion

        private void pnlRoot_Click(object sender, EventArgs e)
        {
            // Only a Shift-click toggles the raw-consumption panel and the heat weight display; a
            // plain click does nothing.
            if (ModifierKeys == Keys.Shift)
            {
                pnlRawConsumption.Visible = !pnlRawConsumption.Visible;
                dplyHeatWt.Visible = !dplyHeatWt.Visible;
            }
        }

        private void btnRecalculateCosts_Click(object sender, EventArgs e)
        {
            // The dialog is modal and is disposed once it closes.
            using (RecalculateCostsDialog dialog = new RecalculateCostsDialog())
            {
                dialog.ShowDialog();
            }
        }

        private void tmrStatus_Tick(object sender, EventArgs e)
        {
            // When the status path is missing from the model, the button stays enabled.
            if (ModelManager.Instance.Contains("ProcessManager.Status.[Name=Operation Costs].Status"))
            {
                // The boxed value is unboxed as short before the enum cast; a boxed value of any
                // other type throws InvalidCastException.
                short status = (short)ModelManager.Instance.GetValue("ProcessManager.Status.[Name=Operation Costs].Status");
                AsyncProcessStatus value = (AsyncProcessStatus)status;
                btnRecalculateCosts.Enabled = value != AsyncProcessStatus.Busy && value != AsyncProcessStatus.Waiting && value != AsyncProcessStatus.BurnersPausing;
            }
            else
            {
                btnRecalculateCosts.Enabled = true;
            }
        }

        private void OperationCost_Load(object sender, EventArgs e)
        {
            // Polling starts on Load, so the button keeps its designer state until the first tick,
            // 1000 ms later.
            tmrStatus.Start();
        }
    }
}
