/*
 * Draws a one-page heat sheet onto a print page from the values currently shown on the Performance
 * screen. The handler reads each label's text and each display control's value, formats the
 * numbers with the current culture, and draws them row by row at fixed horizontal offsets while
 * moving a vertical cursor down the page. The left column holds heat status, additions and the
 * costs resume. The right column keeps its own cursor, starts at the same top and holds the energy
 * balance and carbon estimation panels, each drawn only when its module flag is on. Under Mono the
 * graphics are rescaled first so both columns share one unit, and a footer rule and message close
 * the page.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using Burners.UI.Dialogs;
using Burners.Widgets.Data;
using ZedGraph;
using System.Drawing;
using Burners.UI.Properties;
using System.Globalization;

// N A M E   S P A C E
namespace Burners.UI.Screens
{
	public partial class Performance : BaseScreen, IView, IViewState
	{
		/// <summary>
		/// PrintPage handler. HasMorePages is never set, so it keeps its default of false and the
		/// document always prints as a single page; every row must therefore fit on that page.
		/// </summary>
		private void printHeatSheetDoc_PrintPage(Object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// All drawing goes through this one Graphics, so the Mono unit and scale set just
			// below apply to every later shape and string.
			var grapics = e.Graphics;
			// This layout and the page bounds are in the printer's Display unit (1/100 inch). Mono's printer
			// graphics draw text in points whatever the page unit, so unscaled the right-hand column (energy
			// balance, carbon estimate) fell past the edge of the page: there, shapes and text both draw in
			// points scaled to 1/100 inch.
			if (Type.GetType("Mono.Runtime") != null)
			{
				grapics.PageUnit = GraphicsUnit.Point;
				// A point is 1/72 inch and a layout unit is 1/100 inch, so one unit is 0.72
				// points. For example, the right column's x of 400 becomes 288 points, which is
				// still 4 inches from the left edge.
				grapics.ScaleTransform(0.72f, 0.72f);
			}
			
			// Every left-column element is placed relative to maxleft, so moving the whole left
			// column means changing only this one value.
			float maxleft = e.PageBounds.Left + 10;
			float maxright = e.PageBounds.Right + 10;
			// With a page top of 0, the header top is 40 and both row cursors start at 60. The
			// title then sits at 15, the rule at 47, the first panel header at 60 and its first
			// data row at 82.
			float posheadertop = e.PageBounds.Top + 40;
			// Only the footer is anchored to the margin. The body rows are positioned from the
			// page top alone.
			float posfooterbottom = e.MarginBounds.Bottom;

			// The right column's x is an absolute 400 and does not depend on PageBounds.Left,
			// unlike maxleft.
			float pos2 = 400;
			// Left-column cursor. Each panel adds 22 below its header, 20 per data row and 40
			// after its last row.
			float posY = posheadertop + 20;

			// Right-column cursor. It starts at the same height as posY and is advanced
			// separately, so the two columns do not push each other down.
			float posY2t1n2 = posheadertop + 20;

			// headerfont and dataFont are used across the whole method, so they are not in using
			// blocks. They are disposed explicitly at the end instead.
			var headerfont = new Font("Royal Society of Chemistry", 11, FontStyle.Bold);
			var dataFont = new Font("Royal Society of Chemistry", 10);
			var maintitle = new Font("Tahoma", 18);

			// The title font is needed only for this one string, so it is disposed right after the
			// title is drawn.
			using (maintitle)
			{
				// The heat number comes from the text of the heat number button, inserted into the
				// localized header format.
				var title = string.Format(Messages.HeatSheetPrintHeader, btnHeatNumber.Text);
				// Drawn 45 units above the first row, so the title sits above the rule that is
				// drawn 13 units above it.
				grapics.DrawString(title, maintitle, Brushes.Black, maxleft, posY - 45);
			}

			// Horizontal rule under the title, spanning from maxleft to maxright.
			var p = new Pen(Color.Black);
			using(p)
				grapics.DrawLine(p, maxleft,posY-13, maxright, posY-13);	
				
			// Computed once per panel and passed to each GetSpecificIdent call for that panel's
			// values. It is measured with the same graphics and dataFont that draw the values, so
			// keep these in step if the font changes.
			var specificidentdp = GetPanelIdent(grapics, dataFont, pnlHeatStatus);
			// Panel headings reuse the on-screen panel titles, so the printed section names follow
			// the screen's localization.
			grapics.DrawString(pnlHeatStatus.Title, headerfont, Brushes.Black, maxleft, posY);
			// A header row takes 22 units and a data row takes 20.
			posY += 22;
			grapics.DrawString(lblMasterProgram.Text + " Program", dataFont, Brushes.Black, maxleft, posY);
			// Values start at maxleft + 200, shifted by the offset GetSpecificIdent returns for
			// that control. The "0" format rounds to a whole number, so 12.6 prints as 13.
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0}", dplyMasterProgram.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentdp,dplyMasterProgram, grapics, dataFont), posY);
			posY += 20;
			grapics.DrawString(lblBurnerProgram.Text + " Program", dataFont, Brushes.Black, maxleft, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0}", dplyBurnerProgram.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentdp,dplyBurnerProgram, grapics, dataFont), posY);
			posY += 20;
			grapics.DrawString(lblCharge.Text, dataFont, Brushes.Black, maxleft, posY);
			// Unlike the other rows, the charge uses the plain "{0}" format, so it prints with the
			// value type's default formatting rather than a fixed number of decimals.
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0}", dplyCharge.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentdp,dplyCharge, grapics, dataFont), posY);
			posY += 20;
			grapics.DrawString(lblPowerOn.Text, dataFont, Brushes.Black, maxleft, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.00}", dplyPowerOn.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentdp,dplyPowerOn, grapics, dataFont), posY);
			// Unit labels sit at a fixed maxleft + 280, after the value column. Rows without a
			// units label leave that space empty.
			grapics.DrawString(lblPowerOnUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblPowerOff.Text, dataFont, Brushes.Black, maxleft, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.00}", dplyPowerOff.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentdp,dplyPowerOff, grapics, dataFont), posY);
			grapics.DrawString(lblPowerOffUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblMWh.Text, dataFont, Brushes.Black, maxleft, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.00}", dplyMWh.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentdp,dplyMWh, grapics, dataFont), posY);
			grapics.DrawString(lblMWhUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblI2H.Text, dataFont, Brushes.Black, maxleft, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.00}", dplyI2H.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentdp,dplyI2H, grapics, dataFont), posY);
			posY += 20;
			grapics.DrawString(lblAvgMW.Text, dataFont, Brushes.Black, maxleft, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.00}", dplyAvgMW.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentdp,dplyAvgMW, grapics, dataFont), posY);
			grapics.DrawString(lblAvgMWUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblOperkWhTon.Text, dataFont, Brushes.Black, maxleft, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.00}", dplyOperkWhTon.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentdp,dplyOperkWhTon, grapics, dataFont), posY);
			grapics.DrawString(lblOperkWhTonUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblAvgSF.Text, dataFont, Brushes.Black, maxleft, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0}", dplyAvgSF.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentdp,dplyAvgSF, grapics, dataFont), posY);
			// Adding 40 here leaves a blank gap of about one row before the next panel.
			posY += 40;
			// Each panel gets its own offset from GetPanelIdent, measured against that panel's
			// controls.
			var specificidentdp3 = GetPanelIdent(grapics, dataFont, pnlAdditions);
			grapics.DrawString(pnlAdditions.Title, headerfont, Brushes.Black, maxleft, posY);
			posY += 22;
			grapics.DrawString(lblHeatWt.Text, dataFont, Brushes.Black, maxleft, posY);
			// "0.0#" shows one or two decimals: 3.1 prints as "3.1" and 3.456 as "3.46".
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.0#}", dplyHeatWt.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentdp3,dplyHeatWt, grapics, dataFont), posY);
			grapics.DrawString(lblHeatWtUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblDRIWt.Text, dataFont, Brushes.Black, maxleft, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.0#}", dplyDRIWt.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentdp3,dplyDRIWt, grapics, dataFont), posY);	
			grapics.DrawString(lblDRIWtUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblSi.Text, dataFont, Brushes.Black, maxleft, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.0}", dplySi.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentdp3,dplySi, grapics, dataFont), posY);
			// Si, Mn and C all print the same lblCUnits text as their unit.
			grapics.DrawString(lblCUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblMn.Text, dataFont, Brushes.Black, maxleft, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.0}", dplyMn.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentdp3,dplyMn, grapics, dataFont), posY);
			grapics.DrawString(lblCUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblC.Text, dataFont, Brushes.Black, maxleft, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.0}", dplyC.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentdp3,dplyC, grapics, dataFont), posY);
			grapics.DrawString(lblCUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 40;
	
			// The costs resume has three columns: name at maxleft, consumption at +200 with units
			// at +280, and cost at +350.
			var specificidentcr = GetPanelIdent(grapics, dataFont, pnlCostsResume);
			grapics.DrawString(pnlCostsResume.Title, headerfont, Brushes.Black, maxleft, posY);
			// The column headings use the header font on the same row as the panel title.
			grapics.DrawString(lblTotalConsumption.Text, headerfont, Brushes.Black, maxleft + 200, posY);
			grapics.DrawString(lblCost.Text, headerfont, Brushes.Black, maxleft + 350, posY);

			posY += 22;
			grapics.DrawString(lblMWhTon.Text, dataFont, Brushes.Black, maxleft, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.0#}", dplyMWhTon.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentcr,dplyMWhTon, grapics, dataFont), posY);			
			// Cost values are right of the units column and are also shifted by GetSpecificIdent,
			// using the same panel offset as the consumption values.
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.00}", dplyMWhCost.Value), dataFont, Brushes.Black, maxleft + 350 + GetSpecificIdent(specificidentcr,dplyMWhCost, grapics, dataFont), posY);
			// Removing "/Ton" turns a per-ton unit label into a total unit for this totals table.
			// A label reading "X/Ton" prints as "X", and a label without "/Ton" prints unchanged.
			grapics.DrawString(lblMWhTonTotUnits.Text.Replace("/Ton",""), dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblO2Ton.Text, dataFont, Brushes.Black, maxleft, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.0#}", dplyO2Ton.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentcr,dplyO2Ton, grapics, dataFont), posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.00}", dplyO2Cost.Value), dataFont, Brushes.Black, maxleft + 350 + GetSpecificIdent(specificidentcr,dplyO2Cost, grapics, dataFont), posY);
			grapics.DrawString(lblO2TonTotUnits.Text.Replace("/Ton", ""), dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblGasTon.Text, dataFont, Brushes.Black, maxleft, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.0#}", dplyGasTon.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentcr, dplyGasTon, grapics, dataFont), posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.00}", dplyGasCost.Value), dataFont, Brushes.Black, maxleft + 350 + GetSpecificIdent(specificidentcr,dplyGasCost, grapics, dataFont), posY);
			grapics.DrawString(lblGasTonTotUnits.Text.Replace("/Ton", ""), dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblCarbonTon.Text, dataFont, Brushes.Black, maxleft, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.0#}", dplyCarbonTon.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentcr,dplyCarbonTon, grapics, dataFont), posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.00}", dplyCarbonCost.Value), dataFont, Brushes.Black, maxleft + 350 + GetSpecificIdent(specificidentcr,dplyCarbonCost, grapics, dataFont), posY);
			grapics.DrawString(lblCarbonConsUnits.Text.Replace("/Ton", ""), dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			// Rows indented by 25 are breakdowns of the carbon row above them (charge, injection,
			// top feed). Their unit labels are printed as they are, without the "/Ton" removal.
			grapics.DrawString(lblChargeCarbTon.Text, dataFont, Brushes.Black, maxleft + 25, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.0#}", dplyChargeCarbTon.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentcr, dplyChargeCarbTon, grapics, dataFont), posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.00}", dplyChargeCarbCost.Value), dataFont, Brushes.Black, maxleft + 350 + GetSpecificIdent(specificidentcr,dplyChargeCarbCost, grapics, dataFont), posY);
			grapics.DrawString(lblChargeCarbTonUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblCarbonInjTon.Text, dataFont, Brushes.Black, maxleft + 25, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.0#}", dplyCarbonInjTon.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentcr,dplyCarbonInjTon, grapics, dataFont), posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.00}", dplyCarbonInjCost.Value), dataFont, Brushes.Black, maxleft + 350 + GetSpecificIdent(specificidentcr,dplyCarbonInjCost, grapics, dataFont), posY);
			grapics.DrawString(lblCarbonInjTonUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblTopFeedCarbTon.Text, dataFont, Brushes.Black, maxleft + 25, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.0#}", dplyTopFeedCarbTon.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentcr, dplyTopFeedCarbTon, grapics, dataFont), posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.00}", dplyTopFeedCarbCost.Value), dataFont, Brushes.Black, maxleft + 350 + GetSpecificIdent(specificidentcr, dplyTopFeedCarbCost, grapics, dataFont), posY);
			grapics.DrawString(lblTopFeedCarbTonUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			// Dolomite and lime repeat the carbon pattern: a main row at maxleft with "/Ton"
			// stripped from its units, followed by three indented breakdown rows.
			grapics.DrawString(lblDoloTon.Text, dataFont, Brushes.Black, maxleft, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.0#}", dplyDoloTon.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentcr,dplyDoloTon, grapics, dataFont), posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.00}", dplyDoloCost.Value), dataFont, Brushes.Black, maxleft + 350 + GetSpecificIdent(specificidentcr,dplyDoloCost, grapics, dataFont), posY);
			grapics.DrawString(lblDoloConsUnits.Text.Replace("/Ton", ""), dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblDoloChargeTon.Text, dataFont, Brushes.Black, maxleft + 25, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.0#}", dplyDoloChargeTon.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentcr,dplyDoloChargeTon, grapics, dataFont), posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.00}", dplyDoloChargeCost.Value), dataFont, Brushes.Black, maxleft + 350 + GetSpecificIdent(specificidentcr,dplyDoloChargeCost, grapics, dataFont), posY);
			grapics.DrawString(lblDoloChargeTonUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblDoloInjTon.Text, dataFont, Brushes.Black, maxleft + 25, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.0#}", dplyDoloInjTon.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentcr,dplyDoloInjTon, grapics, dataFont), posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.00}", dplyDoloInjCost.Value), dataFont, Brushes.Black, maxleft + 350 + GetSpecificIdent(specificidentcr,dplyDoloInjCost, grapics, dataFont), posY);	
			grapics.DrawString(lblDoloInjTonUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblTopFeedDoloTon.Text, dataFont, Brushes.Black, maxleft + 25, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.0#}", dplyTopFeedDoloTon.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentcr, dplyTopFeedDoloTon, grapics, dataFont), posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.00}", dplyTopFeedDoloCost.Value), dataFont, Brushes.Black, maxleft + 350 + GetSpecificIdent(specificidentcr, dplyTopFeedDoloCost, grapics, dataFont), posY);
			grapics.DrawString(lblTopFeedDoloTonUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblLimeTon.Text, dataFont, Brushes.Black, maxleft, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.0#}", dplyLimeTon.Value), dataFont, Brushes.Black, maxleft + 200+ GetSpecificIdent(specificidentcr,dplyLimeTon, grapics, dataFont), posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.00}", dplyLimeCost.Value), dataFont, Brushes.Black, maxleft + 350 + GetSpecificIdent(specificidentcr,dplyLimeCost, grapics, dataFont), posY);
			grapics.DrawString(lblLimeConsUnits.Text.Replace("/Ton", ""), dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblLimeChargeTon.Text, dataFont, Brushes.Black, maxleft + 25, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.0#}", dplyLimeChargeTon.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentcr,dplyLimeChargeTon, grapics, dataFont), posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.00}", dplyLimeChargeCost.Value), dataFont, Brushes.Black, maxleft + 350 + GetSpecificIdent(specificidentcr,dplyLimeChargeCost, grapics, dataFont), posY);
			grapics.DrawString(lblLimeChargeTonUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblLimeInjTon.Text, dataFont, Brushes.Black, maxleft + 25, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.0#}", dplyLimeInjTon.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentcr,dplyLimeInjTon, grapics, dataFont), posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture,"{0:0.00}", dplyLimeInjCost.Value), dataFont, Brushes.Black, maxleft + 350 + GetSpecificIdent(specificidentcr,dplyLimeInjCost, grapics, dataFont), posY);
			grapics.DrawString(lblLimeInjTonUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			grapics.DrawString(lblTopFeedLimeTon.Text, dataFont, Brushes.Black, maxleft + 25, posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.0#}", dplyTopFeedLimeTon.Value), dataFont, Brushes.Black, maxleft + 200 + GetSpecificIdent(specificidentcr, dplyTopFeedLimeTon, grapics, dataFont), posY);
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.00}", dplyTopFeedLimeCost.Value), dataFont, Brushes.Black, maxleft + 350 + GetSpecificIdent(specificidentcr, dplyTopFeedLimeCost, grapics, dataFont), posY);
			grapics.DrawString(lblTopFeedLimeTonUnits.Text, dataFont, Brushes.Black, maxleft + 280, posY);
			posY += 20;
			// The total row has no consumption figure. Only its value is drawn, in the cost column
			// at +350.
			grapics.DrawString(lblTotalCostPerTon.Text, dataFont, Brushes.Black, maxleft, posY);
			// This value uses "0.0#" rather than the "0.00" used for the other costs, so it can
			// print with a single decimal.
			grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.0#}", dplyTotalCostPerTon.Value), dataFont, Brushes.Black, maxleft + 350 + GetSpecificIdent(specificidentcr, dplyTotalCostPerTon, grapics, dataFont), posY);
			posY += 40;

			// A null Value gives false under Convert.ToBoolean, so the panel is skipped. If this
			// panel is skipped, the carbon estimation panel moves up to the top of the right
			// column.
			if (Convert.ToBoolean(dhModuleEnergyBalance.Value))
			{
				var specificidentener = GetPanelIdent(grapics, dataFont, pnlEnergy);
				// The heading includes the electrical unit label in brackets because every row in
				// this panel is printed without its own unit.
				grapics.DrawString(pnlEnergy.Title + " (" + lblElectricalkWhPerTonUnits.Text + ")", headerfont, Brushes.Black, pos2, posY2t1n2);
				posY2t1n2 += 22;
				grapics.DrawString(lblEnergyIn.Text, dataFont, Brushes.Black, pos2, posY2t1n2);
				grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.0}", dplyEnergyIn.Value), dataFont, Brushes.Black, pos2 + 200 + GetSpecificIdent(specificidentener, dplyEnergyIn, grapics, dataFont), posY2t1n2);
				posY2t1n2 += 20;
				// Rows indented by 20 break down the energy-in total above them; the rows after
				// them return to pos2.
				grapics.DrawString(lblElectricalkWhPerTon.Text, dataFont, Brushes.Black, pos2 + 20, posY2t1n2);
				grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.0}", dplyElectricalkWhPerTon.Value), dataFont, Brushes.Black, pos2 + 200 + GetSpecificIdent(specificidentener, dplyElectricalkWhPerTon, grapics, dataFont), posY2t1n2);
				posY2t1n2 += 20;
				grapics.DrawString(lblChemicalkWhPerTon.Text, dataFont, Brushes.Black, pos2 + 20, posY2t1n2);
				grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.0}", dplyChemicalkWhPerTon.Value), dataFont, Brushes.Black, pos2 + 200 + GetSpecificIdent(specificidentener, dplyChemicalkWhPerTon, grapics, dataFont), posY2t1n2);
				posY2t1n2 += 20;
				grapics.DrawString(lblUnaccoutableIn.Text, dataFont, Brushes.Black, pos2 + 20, posY2t1n2);
				grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.0}", dplyUnaccoutableIn.Value), dataFont, Brushes.Black, pos2 + 200 + GetSpecificIdent(specificidentener, dplyUnaccoutableIn, grapics, dataFont), posY2t1n2);
				posY2t1n2 += 20;
				grapics.DrawString(lblMetal.Text, dataFont, Brushes.Black, pos2, posY2t1n2);
				grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.0}", dplyMetal.Value), dataFont, Brushes.Black, pos2 + 200 + GetSpecificIdent(specificidentener, dplyMetal, grapics, dataFont), posY2t1n2);
				posY2t1n2 += 20;
				grapics.DrawString(lblSlag.Text, dataFont, Brushes.Black, pos2, posY2t1n2);
				grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.0}", dplySlag.Value), dataFont, Brushes.Black, pos2 + 200 + GetSpecificIdent(specificidentener, dplySlag, grapics, dataFont), posY2t1n2);
				posY2t1n2 += 20;
				grapics.DrawString(lblOffGasLosseskWhPerTon.Text, dataFont, Brushes.Black, pos2, posY2t1n2);
				grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.0}", dplyOffGasLosseskWhPerTon.Value), dataFont, Brushes.Black, pos2 + 200 + GetSpecificIdent(specificidentener, dplyOffGasLosseskWhPerTon, grapics, dataFont), posY2t1n2);
				posY2t1n2 += 20;
				grapics.DrawString(lblWaterLosseskWhPerTon.Text, dataFont, Brushes.Black, pos2, posY2t1n2);
				grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.0}", dplyWaterLosseskWhPerTon.Value), dataFont, Brushes.Black, pos2 + 200 + GetSpecificIdent(specificidentener, dplyWaterLosseskWhPerTon, grapics, dataFont), posY2t1n2);
				posY2t1n2 += 20;
				grapics.DrawString(lblUnaccoutableOut.Text, dataFont, Brushes.Black, pos2, posY2t1n2);
				grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.0}", dplyUnaccoutableOut.Value), dataFont, Brushes.Black, pos2 + 200 + GetSpecificIdent(specificidentener, dplyUnaccoutableOut, grapics, dataFont), posY2t1n2);
				// The 40-unit gap separates this panel from the carbon estimation panel, which
				// continues on the same cursor.
				posY2t1n2 += 40;
			}

			// Drawn below the energy panel when that panel is present, otherwise from the top of
			// the right column.
			if (Convert.ToBoolean(dhModuleCarbonEstimation.Value))
			{
				var specificidentcrest = GetPanelIdent(grapics, dataFont, pnlCarbEstim);
				grapics.DrawString(pnlCarbEstim.Title, headerfont, Brushes.Black, pos2, posY2t1n2);
				// These two column headings are literal text, unlike the other headings, which
				// come from controls or resources.
				grapics.DrawString("Estimated", headerfont, Brushes.Black, pos2 + 200, posY2t1n2);
				grapics.DrawString("Sample", headerfont, Brushes.Black, pos2 + 300, posY2t1n2);
				posY2t1n2 += 22;
				grapics.DrawString(lblTempSample.Text, dataFont, Brushes.Black, pos2, posY2t1n2);
				// Estimated values are drawn at pos2 + 200 and sample values at pos2 + 300, each
				// shifted by its own GetSpecificIdent offset.
				grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.00}", dplyTempEstim.Value), dataFont, Brushes.Black, pos2 + 200 + GetSpecificIdent(specificidentcrest, dplyTempEstim, grapics, dataFont), posY2t1n2);
				grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.00}", dplyTempSample.Value), dataFont, Brushes.Black, pos2 + 300 + GetSpecificIdent(specificidentcrest, dplyTempSample, grapics, dataFont), posY2t1n2);
				// Units go at pos2 + 380. For example, with x = 400 that is 780 layout units, or
				// 7.8 inches from the left edge.
				grapics.DrawString(lblTempEstimUnits.Text, dataFont, Brushes.Black, pos2 + 380, posY2t1n2);
				posY2t1n2 += 20;
				grapics.DrawString(lblPPMSample.Text, dataFont, Brushes.Black, pos2, posY2t1n2);
				grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.00}", dplyPPMEstim.Value), dataFont, Brushes.Black, pos2 + 200 + GetSpecificIdent(specificidentcrest, dplyPPMEstim, grapics, dataFont), posY2t1n2);
				grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.00}", dplyPPMSample.Value), dataFont, Brushes.Black, pos2 + 300 + GetSpecificIdent(specificidentcrest, dplyPPMSample, grapics, dataFont), posY2t1n2);
				grapics.DrawString(lblPPMEstimUnits.Text, dataFont, Brushes.Black, pos2 + 380, posY2t1n2);
				posY2t1n2 += 20;
				grapics.DrawString(lblCarbSample.Text, dataFont, Brushes.Black, pos2, posY2t1n2);
				grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.00}", dplyCarbEstim.Value), dataFont, Brushes.Black, pos2 + 200 + GetSpecificIdent(specificidentcrest, dplyCarbEstim, grapics, dataFont), posY2t1n2);
				grapics.DrawString(string.Format(CultureInfo.CurrentCulture, "{0:0.00}", dplyCarbSample.Value), dataFont, Brushes.Black, pos2 + 300 + GetSpecificIdent(specificidentcrest, dplyCarbSample, grapics, dataFont), posY2t1n2);
				grapics.DrawString(lblCarbEstimUnits.Text, dataFont, Brushes.Black, pos2 + 380, posY2t1n2);
				posY2t1n2 += 20;
			}
			
			// The footer is placed from the bottom margin, not from either cursor, so it stays in
			// the same place however many rows were drawn above it.
			posY = posfooterbottom + 18;
			posY2t1n2 = posfooterbottom + 18;
			// The footer rule spans the same width as the title rule and is drawn 18 units below
			// the bottom margin.
			var p2 = new Pen(Color.Black);
			using(p2)
				grapics.DrawLine(p2, maxleft,posY, maxright, posY);
			// The footer text starts 8 units below the rule.
			posY += 8;
			posY2t1n2 += 8;
			// The footer font is small and used only here, so it is disposed right after the
			// footer message is drawn.
			var footerfont = new Font("Tahoma", 8);
			using (footerfont)
				grapics.DrawString(Messages.HeatSheetPrintFooter, footerfont, Brushes.Black, maxleft, posY);
			
			// These two fonts were created at the top of the method and are released here, once
			// every string that uses them has been drawn.
			headerfont.Dispose();
			dataFont.Dispose();
		}

	}
}
