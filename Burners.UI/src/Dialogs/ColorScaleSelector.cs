/*
 * Runs a small modal dialog that asks for the minimum and maximum of a colour scale. SelectScale
 * builds the form, fills in the title and both numeric inputs, and shows it modally. After the
 * form closes, it copies both numbers into a ScaleSelectorResult. Clicking either numeric input
 * opens a keypad whose allowed range depends on the other input, so values entered through the
 * keypad keep the minimum at least 0.001 below the maximum, within ±500000.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZedGraph;
using Burners.Widgets;
using Burners.Widgets.Data;
using Label = System.Windows.Forms.Label;

namespace Burners.UI.Dialogs
{
    /// <summary>
    /// Shows a form to select values to show a color scale
    /// </summary>
    public class ColorScaleSelector : Form
    {
        private IContainer components;
        private CustomButton btnOK;
        private CustomButton btnCancel;
        private CustomPanel pnlPencil;
        private BevelControl bvlMinColor;
        private BevelControl bvlMaxColor;
        private Label lblTitle;
        private Label label3;
        private NumericInput btnMax;
        private NumericInput btnMin;
        private Label label1;

        /// <summary>
        /// Initializes a new instance of the ColorScaleSelector class. 
        /// </summary>
        public ColorScaleSelector()
        {
            InitializeComponent();
        }

        #region Event handlers

        /// <summary>
        /// Setting DialogResult on a modal form closes it, so ShowDialog in SelectScale returns OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Wired only to btnMin's Click, so sender is btnMin and the chosen value goes back into it
        /// through IDataDisplay.
        /// </summary>
        private void btnMin_Click(object sender, EventArgs e)
        {
            // The upper bound follows the current maximum; for example, with a maximum of 100 the
            // keypad accepts minimums from -500000 up to 99.999.
            KeypadResult r = Keypad.CaptureDouble(-500000, btnMax.DoubleValue - 0.001, btnMin.Text);
            // A cancelled keypad leaves the input unchanged.
            if (r.DialogResult == DialogResult.OK)
            {
                (sender as IDataDisplay).Value = r.DoubleValue;
            }
        }

        private void btnMax_Click(object sender, EventArgs e)
        {
            // Mirror of the minimum case: with a minimum of 20, the keypad accepts maximums from
            // 20.001 to 500000.
            KeypadResult r = Keypad.CaptureDouble(btnMin.DoubleValue + 0.001, 500000, btnMax.Text);
            if (r.DialogResult == DialogResult.OK)
            {
                (sender as IDataDisplay).Value = r.DoubleValue;
            }
        }

        #endregion Event handlers

        #region Public methods

        /// <summary>
        /// Shows the dialog
        /// </summary>
        /// <param name="title">text to show above</param>
        /// <param name="min">minimum value of range</param>
        /// <param name="max">maximum value of range</param>
        /// <returns>result dialog</returns>
        public static ScaleSelectorResult SelectScale(string title, double min, double max)
        {
            ScaleSelectorResult res = new ScaleSelectorResult();
            using (ColorScaleSelector dlg = new ColorScaleSelector())
            {
                dlg.lblTitle.Text = title;
                dlg.btnMin.Value = min;
                dlg.btnMax.Value = max;
                // The swatches show the first and last colours of the Z colour scale (Blue to Red,
                // see Pencil.CreateZFillSymbol) so they match the ends of the scale.
                dlg.bvlMinColor.BackColor = System.Drawing.Color.Blue;
                dlg.bvlMaxColor.BackColor = System.Drawing.Color.Red;

                // ShowDialog blocks until a button sets DialogResult or Escape triggers the cancel
                // button.
                res.DialogResult = dlg.ShowDialog();
                // Both values are read inside the using block, before disposal, and even when the
                // dialog was cancelled, so callers must check DialogResult before using Min and
                // Max.
                res.Min = dlg.btnMin.DoubleValue;
                res.Max = dlg.btnMax.DoubleValue;
            }
            return res;
        }

        #endregion Public methods

        #region Inner classes

        /// <summary>
        /// Represents the result of a scale selection
        /// </summary>
        public class ScaleSelectorResult
        {
            /// <summary>
            /// Gets or sets the dialog result
            /// </summary>
            public DialogResult DialogResult { get; set; }

            /// <summary>
            /// Gets or sets the minimum value of range
            /// </summary>
            public double Min { get; set; }

            /// <summary>
            /// Gets or sets the maximum value of range
            /// </summary>
            public double Max { get; set; }
        }

        #endregion Inner classes

        #region Disposable

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose and only when one exists; the
            // base call still disposes the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Disposable

        #region Auto-generated code

        /// <summary>
        /// Every NumericInput here uses the format "0.0##" and is clicked to edit rather than typed
        /// into.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorScaleSelector));
            this.btnOK = new Burners.Widgets.CustomButton();
            this.btnCancel = new Burners.Widgets.CustomButton();
            this.pnlPencil = new Burners.Widgets.CustomPanel();
            this.bvlMinColor = new Burners.Widgets.BevelControl();
            this.bvlMaxColor = new Burners.Widgets.BevelControl();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnMax = new Burners.Widgets.Data.NumericInput();
            this.btnMin = new Burners.Widgets.Data.NumericInput();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlPencil.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.VisualStyle = Burners.Widgets.ButtonStyle.Ok;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.VisualStyle = Burners.Widgets.ButtonStyle.Cancel;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlPencil
            // 
            resources.ApplyResources(this.pnlPencil, "pnlPencil");
            this.pnlPencil.AllowDrop = true;
            this.pnlPencil.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPencil.Controls.Add(this.bvlMinColor);
            this.pnlPencil.Controls.Add(this.bvlMaxColor);
            this.pnlPencil.Controls.Add(this.lblTitle);
            this.pnlPencil.Controls.Add(this.label3);
            this.pnlPencil.Controls.Add(this.btnMax);
            this.pnlPencil.Controls.Add(this.btnMin);
            this.pnlPencil.Controls.Add(this.label1);
            this.pnlPencil.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pnlPencil.Name = "pnlPencil";
            this.pnlPencil.Tag = "1";
            // 
            // bvlMinColor
            // 
            resources.ApplyResources(this.bvlMinColor, "bvlMinColor");
            this.bvlMinColor.BackColor = System.Drawing.Color.DarkBlue;
            this.bvlMinColor.BevelStyle = Burners.Widgets.BevelStyle.Outset;
            this.bvlMinColor.BevelType = Burners.Widgets.BevelType.Rectangle;
            this.bvlMinColor.Name = "bvlMinColor";
            // 
            // bvlMaxColor
            // 
            resources.ApplyResources(this.bvlMaxColor, "bvlMaxColor");
            this.bvlMaxColor.BackColor = System.Drawing.Color.DarkRed;
            this.bvlMaxColor.BevelStyle = Burners.Widgets.BevelStyle.Outset;
            this.bvlMaxColor.BevelType = Burners.Widgets.BevelType.Rectangle;
            this.bvlMaxColor.Name = "bvlMaxColor";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.AllowDrop = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblTitle.Name = "lblTitle";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.label3.Name = "label3";
            // 
            // btnMax
            // 
            resources.ApplyResources(this.btnMax, "btnMax");
            this.btnMax.Format = "0.0##";
            this.btnMax.ManualInputUI = true;
            this.btnMax.Name = "btnMax";
            this.btnMax.Click += new System.EventHandler(this.btnMax_Click);
            // 
            // btnMin
            // 
            resources.ApplyResources(this.btnMin, "btnMin");
            this.btnMin.Format = "0.0##";
            this.btnMin.ManualInputUI = true;
            this.btnMin.Name = "btnMin";
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.Name = "label1";
            // 
            // ColorScaleSelector
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.pnlPencil);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ColorScaleSelector";
            this.pnlPencil.ResumeLayout(false);
            this.pnlPencil.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Auto-generated code

    }
}
