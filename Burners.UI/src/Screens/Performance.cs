using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using Burners.Data;
using Burners.DataClient;
using Burners.Model;
using Burners.Widgets;
using Burners.Widgets.Data;
using ZedGraph;
using Burners.Diagnostics;


namespace Burners.UI.Screens
{
  public partial class Performance : BaseScreen, IView, IViewState
  {

    /// <summary>
    /// Print the heat sheet
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void btnPrint_Click(object sender, EventArgs e)
    {
      PrintDialog printDialog = new PrintDialog();
      printDialog.UseEXDialog = true;
      printDialog.Document = printHeatSheetDoc;

      // The document is printed only if the user confirms the dialog.
      DialogResult result = printDialog.ShowDialog();

      // Test that result.
      if (result == DialogResult.OK)
      {
        // Any printing failure is swallowed, so the operator gets no feedback when a print fails.
        try
        {
          printHeatSheetDoc.Print();
        }
        catch (Exception)
        {
        }
      }
      // Dispose runs only on the normal path. If ShowDialog throws, the dialog is not disposed.
      printDialog.Dispose();
    }


    /// <summary>
    /// Gets the panel ident.
    /// </summary>
    /// <param name="g">The g.</param>
    /// <param name="f">The font.</param>
    /// <param name="container">The container.</param>
    /// <returns></returns>
    private float GetPanelIdent(Graphics g, Font f, Control container)
    {
      float maxIdent = 0;
      IDataDisplay dply;
      double actualValue;
      string val;

      // Only direct children implementing IDataDisplay count. The result is the widest
      // integer-part text in the font f, or 0 when there are none.
      foreach (Control ctrl in container.Controls)
      {
        dply = ctrl as IDataDisplay;
        if (dply != null)
        {
          // The width is measured on the integer part only, so every display in the container
          // aligns on its whole-number digits regardless of decimals.
          actualValue = Math.Truncate(Convert.ToDouble(dply.Value));
          val = Convert.ToString(actualValue);
          // Truncating a value between -1 and 0 gives 0 (or -0, which prints as "0"). The minus
          // sign is restored so the measured width matches what is shown, e.g. "-0.4" measures as
          // "-0".
          if (dply.Value.ToString().StartsWith("-") && !val.StartsWith("-")) val = "-" + val;
          SizeF sizeValue = g.MeasureString(val, f);
          if (sizeValue.Width > maxIdent)
          {
            maxIdent = g.MeasureString(val, f).Width;
          }
        }
      }

      return maxIdent;
    }

    // calculate the correct ident according to the col ident.


    /// <summary>
    /// Gets the specific ident.
    /// </summary>
    /// <param name="colIdent">The col ident.</param>
    /// <param name="dply">The DPLY.</param>
    /// <param name="g">The g.</param>
    /// <param name="f">The f.</param>
    /// <returns></returns>
    private float GetSpecificIdent(float colIdent, IDataDisplay dply, Graphics g, Font f)
    {
      // This uses the same integer-part and sign rule as GetPanelIdent, so the offsets agree with
      // the width computed there.
      double actualValue = Math.Truncate(Convert.ToDouble(dply.Value));
      string val = Convert.ToString(actualValue);
      if (dply.Value.ToString().StartsWith("-") && !val.StartsWith("-")) val = "-" + val;
      val = val.Trim();

      // This returns the x offset that right-aligns the value's integer part at colIdent. For
      // example, a colIdent of 120 and a measured width of 30 gives 90.
      return colIdent - g.MeasureString(val, f).Width;
    }


    /// <summary>
    /// Gets the specific ident.
    /// </summary>
    /// <param name="colIdent">The col ident.</param>
    /// <param name="actualValue">The actual value.</param>
    /// <param name="g">The g.</param>
    /// <param name="f">The f.</param>
    /// <returns></returns>
    private float GetSpecificIdent(float colIdent, string actualValue, Graphics g, Font f)
    {
      actualValue = actualValue.Trim();

      return colIdent - g.MeasureString(actualValue, f).Width;
    }


    #region Methods
    /// <summary>
    /// Update the total consumptions under the following conditions:
    /// -MWh gets updated.
    /// -MWh units change.
    /// -Gas units set to SCF.
    /// -O2 units set to SCF.
    /// -Oxygen consumption.
    /// -Natural Gas consumption.
    /// </summary>
    private void dplyConsumption_ValueChanged(object sender, EventArgs e)
    {
      dplyMWhTon.Value = dplyMWh.DoubleValue;
      dplyO2Ton.Value = dplyConsTotO2.DoubleValue;
      dplyGasTon.Value = dplyConsTotGas.DoubleValue;

      double destMWh = dplyMWh.DoubleValue;
      double destO2 = dplyConsTotO2.DoubleValue;
      double destGas = dplyConsTotGas.DoubleValue;

      // convert to standard units.
      if (UIClient.Instance.PackageDefinitionIdx == 0)
      {
        destO2 = ScreenManager.Instance.UOMManager.Convert(destO2,
                            ScreenManager.Instance.UOMManager.GetName(lblTotalO2Units.Text),
                            "scf");
        destGas = ScreenManager.Instance.UOMManager.Convert(destGas,
                                                             ScreenManager.Instance.UOMManager.GetName(lblTotalGasUnits.Text),
                                                             "scf");
      }
      // MWh is always normalised to kWh before dividing, so the spec value is in kWh per heat
      // weight unit. For example, 50 MWh over a heat weight of 100 gives 50000 / 100 = 500.
      destMWh = ScreenManager.Instance.UOMManager.Convert(destMWh,
                                                         ScreenManager.Instance.UOMManager.GetName(lblMWhUnits.Text),
                                                         "kWh");

      // specific values for consumption~
      dplyMWhTonSpec.Value = destMWh / dplyHeatWt.DoubleValue;
      dplyO2TonSpec.Value = destO2 / dplyHeatWt.DoubleValue;
      dplyGasTonSpec.Value = destGas / dplyHeatWt.DoubleValue;

      // values per ton.
      dplyChargeCarbTon.Value = dplyChargeCarb.DoubleValue / dplyHeatWt.DoubleValue;
      dplyCarbonInjTon.Value = dplyCarbonInj.DoubleValue / dplyHeatWt.DoubleValue;
      dplyTopFeedCarbTon.Value = dplyTopFeedCarb.DoubleValue / dplyHeatWt.DoubleValue;
      dplyDoloChargeTon.Value = dplyDoloCharge.DoubleValue / dplyHeatWt.DoubleValue;
      dplyDoloInjTon.Value = dplyDoloInj.DoubleValue / dplyHeatWt.DoubleValue;
      dplyTopFeedDoloTon.Value = dplyTopFeedDolo.DoubleValue / dplyHeatWt.DoubleValue;
      dplyLimeChargeTon.Value = dplyLimeCharge.DoubleValue / dplyHeatWt.DoubleValue;
      dplyLimeInjTon.Value = dplyLimeInj.DoubleValue / dplyHeatWt.DoubleValue;
      dplyTopFeedLimeTon.Value = dplyTopFeedLime.DoubleValue / dplyHeatWt.DoubleValue;

      // calculate resume values for consumption.
      dplyMWhConsResume.Value = destMWh / dplyHeatWt.DoubleValue;
      dplyO2ConsResume.Value = destO2 / dplyHeatWt.DoubleValue;
      dplyGasConsResume.Value = destGas / dplyHeatWt.DoubleValue;
      // Each total is the sum of the charge, injected and top-feed per-ton values computed just
      // above. Those must be assigned first or the sum uses stale values. For example, 2 + 1.5 +
      // 0.5 gives 4 per ton.
      dplyCarbonTon.Value = dplyChargeCarbTon.DoubleValue + dplyCarbonInjTon.DoubleValue + dplyTopFeedCarbTon.DoubleValue;
      dplyCarbonConsResume.Value = dplyCarbonTon.Value;
      dplyDoloTon.Value = dplyDoloChargeTon.DoubleValue + dplyDoloInjTon.DoubleValue + dplyTopFeedDoloTon.DoubleValue;
      dplyDoloConsResume.Value = dplyDoloTon.Value;
      dplyLimeTon.Value = dplyLimeChargeTon.DoubleValue + dplyLimeInjTon.DoubleValue + dplyTopFeedLimeTon.DoubleValue;
      dplyLimeConsResume.Value = dplyLimeTon.Value;
    }

    /// <summary>
    /// Updates the consumption data displays whenever the header unit labels
    /// change.
    /// </summary>
    private void lblConsUnits_TextChanged(object sender, EventArgs e)
    {
      CustomLabel lblUnits = sender as CustomLabel;
      // If the heat weight unit label changes later, labels that already carry the old suffix will
      // not end with the new one, and a second suffix gets appended after the old one.
      string consUnit = "/" + lblHeatWtUnits.Text;
      if (lblUnits != null)
      {
        // The suffix is appended only once. A label that already ends with "/<heat weight unit>"
        // is left alone, so repeated text changes do not stack suffixes.
        if (!lblUnits.Text.EndsWith(consUnit))
        {
          // Detach the handler while appending the "/<heat weight unit>" suffix; setting Text
          // would raise TextChanged again and re-enter this method.
          lblUnits.TextChanged -= lblConsUnits_TextChanged;
          lblUnits.Text = string.Format("{0}{1}", lblUnits.Text, consUnit);
          lblUnits.TextChanged += lblConsUnits_TextChanged;
          UpdateConsumptionUnits();
        }
      }
    }

    /// <summary>
    /// Calculate general costs.
    /// </summary>
    private void dplyCarbonCost_ValueChanged(object sender, EventArgs e)
    {
      dplyCarbonCostResume.Value = dplyChargeCarbCost.DoubleValue + dplyCarbonInjCost.DoubleValue + dplyTopFeedCarbCost.DoubleValue;
      dplyCarbonCost.Value = dplyCarbonCostResume.Value;
      // Per-ton cost is only refreshed when heat weight is positive. Otherwise the previous
      // per-ton value stays displayed.
      if (dplyHeatWt.DoubleValue > 0)
      {
        dplyCarbonCostResumeTon.Value = dplyCarbonCostResume.DoubleValue / dplyHeatWt.DoubleValue;
      }
    }

    private void dplyLimeCost_ValueChanged(object sender, EventArgs e)
    {
      dplyLimeCostResume.Value = dplyLimeChargeCost.DoubleValue + dplyLimeInjCost.DoubleValue + dplyTopFeedLimeCost.DoubleValue;
      dplyLimeCost.Value = dplyLimeCostResume.Value;
      if (dplyHeatWt.DoubleValue > 0)
      {
        dplyLimeCostResumeTon.Value = dplyLimeCostResume.DoubleValue / dplyHeatWt.DoubleValue;
      }
    }

    private void dplyDoloCost_ValueChanged(object sender, EventArgs e)
    {
      dplyDoloCostResume.Value = dplyDoloChargeCost.DoubleValue + dplyDoloInjCost.DoubleValue + dplyTopFeedDoloCost.DoubleValue;
      dplyDoloCost.Value = dplyDoloCostResume.Value;

      // update the resume data for cost.
      if (dplyHeatWt.DoubleValue > 0)
      {
        dplyDoloCostResumeTon.Value = dplyDoloCostResume.DoubleValue / dplyHeatWt.DoubleValue;
      }
    }

    private void dplyCost_ValueChanged(object sender, EventArgs e)
    {
      // update general data.
      dplyTotalCostResume.Value = (dplyMWhCost.DoubleValue + dplyO2Cost.DoubleValue
                                  + dplyGasCost.DoubleValue + dplyCarbonCost.DoubleValue
                                  + dplyDoloCost.DoubleValue + dplyLimeCost.DoubleValue) / dplyHeatWt.DoubleValue;
      dplyTotalCostPerTon.Value = dplyTotalCostResume.Value;

    }

    /// <summary>
    /// Calculate spec cost.
    /// </summary>
    private void dplyMWhCostResume_ValueChanged(object sender, EventArgs e)
    {
      // update the resume data for cost.
      if (dplyHeatWt.DoubleValue > 0)
      {
        dplyMWhCostResumeTon.Value = dplyMWhCostResume.DoubleValue / dplyHeatWt.DoubleValue;
      }
    }

    private void dplyO2CostResume_ValueChanged(object sender, EventArgs e)
    {
      // update the resume data for cost.
      if (dplyHeatWt.DoubleValue > 0)
      {
        dplyO2CostResumeTon.Value = dplyO2CostResume.DoubleValue / dplyHeatWt.DoubleValue;
      }
    }

    private void dplyGasCostResume_ValueChanged(object sender, EventArgs e)
    {
      // update the resume data for cost.
      if (dplyHeatWt.DoubleValue > 0)
      {
        dplyGasCostResumeTon.Value = dplyGasCostResume.DoubleValue / dplyHeatWt.DoubleValue;
      }
    }

    private void dhShowCostPerTon_ValueChanged(object sender, EventArgs e)
    {
      // The cast assumes Value is always a boxed bool; null or another type throws
      // InvalidCastException. Absolute cost and per-ton cost displays are mutually exclusive:
      // exactly one set is visible.
      bool showCostPerTon = (bool)dhShowCostPerTon.Value;
      dplyMWhCostResume.Visible = dplyO2CostResume.Visible = dplyGasCostResume.Visible =
      dplyCarbonCostResume.Visible = dplyDoloCostResume.Visible = dplyLimeCostResume.Visible = !showCostPerTon;
      dplyMWhCostResumeTon.Visible = dplyO2CostResumeTon.Visible = dplyGasCostResumeTon.Visible =
      dplyCarbonCostResumeTon.Visible = dplyDoloCostResumeTon.Visible = dplyLimeCostResumeTon.Visible = showCostPerTon;
    }

    #endregion

    #region Events

    // Performance Estimates.

    /// <summary>
    /// Change the color of the Temperature estimate
    /// display based on the LED value of data quality.
    /// </summary>
    private void ledTempEstimQlty_ValueChanged(object sender, EventArgs e)
    {
      // Bad quality takes precedence over medium. When neither flag is set, the estimate is shown
      // as good in dark green.
      if (ledTempEstimBadQlty.Value)
      {
        dplyTempEstim.NumberColor = Color.Red;
      }
      else
        if (ledTempEstimMedQlty.Value)
        {
          dplyTempEstim.NumberColor = Color.Yellow;
        }
        else
        {
          dplyTempEstim.NumberColor = Color.DarkGreen;
        }
    }

    /// <summary>
    /// Change the color of the PPM estimate
    /// display based on the LED value of data quality.
    /// </summary>
    private void ledPPMEstimQlty_ValueChanged(object sender, EventArgs e)
    {
      if (ledPPMEstimBadQlty.Value)
      {
        dplyPPMEstim.NumberColor = Color.Red;
      }
      else
        if (ledPPMEstimMedQlty.Value)
        {
          dplyPPMEstim.NumberColor = Color.Yellow;
        }
        else
        {
          dplyPPMEstim.NumberColor = Color.DarkGreen;
        }
    }

    private void ledCarbEstimQlty_ValueChanged(object sender, EventArgs e)
    {
      if (ledCarbEstimBadQlty.Value)
      {
        dplyCarbEstim.NumberColor = Color.Red;
      }
      else
        if (ledCarbEstimMedQlty.Value)
        {
          dplyCarbEstim.NumberColor = Color.Yellow;
        }
        else
        {
          dplyCarbEstim.NumberColor = Color.DarkGreen;
        }
    }

    /// <summary>
    /// Toggle the visibility of the data quality LEDs when clicked
    /// with the SHIFT key pressed.
    /// </summary>
    private void pnlCarbEstim_Click(object sender, EventArgs e)
    {
      // The modifier set must be exactly Shift; Ctrl+Shift or Alt+Shift does nothing. Each LED's
      // visibility is flipped independently, so LEDs that start out of sync stay out of sync.
      if (ModifierKeys == Keys.Shift)
      {
        // The LEDs only control visibility. The colouring handlers above still read their Value
        // whether or not they are shown.
        ledTempEstimMedQlty.Visible = !ledTempEstimMedQlty.Visible;
        ledTempEstimBadQlty.Visible = !ledTempEstimBadQlty.Visible;
        ledPPMEstimMedQlty.Visible = !ledPPMEstimMedQlty.Visible;
        ledPPMEstimBadQlty.Visible = !ledPPMEstimBadQlty.Visible;
        ledCarbEstimMedQlty.Visible = !ledCarbEstimMedQlty.Visible;
        ledCarbEstimBadQlty.Visible = !ledCarbEstimBadQlty.Visible;
      }
    }
    #endregion

  }
}
