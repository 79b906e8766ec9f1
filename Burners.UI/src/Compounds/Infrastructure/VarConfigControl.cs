/*
 * Shows one variable's Min, Max, Step, Format and Units in five text boxes, laid out left to
 * right, over a copy of the variable passed in. The numeric boxes are checked in Validating: text
 * that is not a number cancels validation, which keeps the focus in the box, and plays a beep.
 * Format and Units are taken in Validated. Each accepted value that differs from the copy is
 * written into VarConfig and raises ValueChangedUI, so unchanged values raise nothing.
 */
using System;
using System.ComponentModel;
using System.Media;
using System.Windows.Forms;

using Burners.LogPackage;

namespace Burners.UI.Compounds.Infrastructure
{
	/// <summary>
	/// One row of the VarsManagerEditor: Min, Max, Step, Format and Units of one variable, in the
	/// order of the editor's column labels.
	/// </summary>
	public class VarConfigControl : UserControl
	{
		#region Fields
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox txtMin;
		private System.Windows.Forms.TextBox txtMax;
		private System.Windows.Forms.TextBox txtStep;
		private System.Windows.Forms.TextBox txtFormat;
		private System.Windows.Forms.TextBox txtUnits;
		#endregion

		#region Events
		/// <summary>
		/// Raised once for each edit that actually changes a field of the copy.
		/// </summary>
		public event EventHandler ValueChangedUI;
		#endregion

		#region Properties
		/// <summary>
		/// A copy of the variable given, holding the values edited, so the loaded variable is
		/// changed only by what is built from it.
		/// </summary>
		public IVarConfigurable VarConfig
		{
			// Set only by the constructor that takes a variable; the parameterless constructor
			// leaves it null.
			get; private set;
		}
		#endregion

		#region Constructors
		public VarConfigControl()
		{
			InitializeComponent();
		}

		public VarConfigControl(IVarConfigurable varConfig)
			: this()
		{
			VarConfig = varConfig.Copy();
			// ToString and the TryParse in ReadValue both use the current culture, so a value such
			// as 1.5 reads back in the form it was shown.
			txtMin.Text = VarConfig.MinLimit.ToString();
			txtMax.Text = VarConfig.MaxLimit.ToString();
			txtStep.Text = VarConfig.StepValue.ToString();
			txtFormat.Text = VarConfig.Format;
			txtUnits.Text = VarConfig.Units;
		}
		#endregion

		#region Methods
		/// <summary>
		/// A text that is not a number keeps the focus in its box.
		/// </summary>
		private bool ReadValue(TextBox box, CancelEventArgs e, out double value)
		{
			// Empty or non-numeric text fails here, and the box keeps the text so the user can
			// correct it.
			if (!double.TryParse(box.Text, out value))
			{
				e.Cancel = true;
				SystemSounds.Asterisk.Play();
				return false;
			}
			return true;
		}
		#endregion

		#region Event handler methods
		private void RiseValueChangedUI()
		{
			if (ValueChangedUI != null)
			{
				ValueChangedUI(this, EventArgs.Empty);
			}
		}
		#endregion

		#region Private event handler methods
		private void txtMin_Validating(object sender, CancelEventArgs e)
		{
			double value;
			// The comparison is exact, so retyping 10 as "10.0" leaves the limit unchanged and
			// raises no event.
			if (ReadValue(txtMin, e, out value) && value != VarConfig.MinLimit)
			{
				VarConfig.MinLimit = value;
				RiseValueChangedUI();
			}
		}

		private void txtMax_Validating(object sender, CancelEventArgs e)
		{
			double value;
			if (ReadValue(txtMax, e, out value) && value != VarConfig.MaxLimit)
			{
				VarConfig.MaxLimit = value;
				RiseValueChangedUI();
			}
		}

		private void txtStep_Validating(object sender, CancelEventArgs e)
		{
			double value;
			if (ReadValue(txtStep, e, out value) && value != VarConfig.StepValue)
			{
				VarConfig.StepValue = value;
				RiseValueChangedUI();
			}
		}

		private void txtFormat_Validated(object sender, EventArgs e)
		{
			// Format and Units accept any text, including empty, so they have no check and use
			// Validated instead of Validating.
			if (txtFormat.Text != VarConfig.Format)
			{
				VarConfig.Format = txtFormat.Text;
				RiseValueChangedUI();
			}
		}

		private void txtUnits_Validated(object sender, EventArgs e)
		{
			if (txtUnits.Text != VarConfig.Units)
			{
				VarConfig.Units = txtUnits.Text;
				RiseValueChangedUI();
			}
		}
		#endregion

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Boxes step by 126 px, which is 120 wide plus a 6 px gap, and the last one ends at 624,
		/// inside the 626 px row; TabIndex follows the same left-to-right order.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtMin = new System.Windows.Forms.TextBox();
			this.txtMax = new System.Windows.Forms.TextBox();
			this.txtStep = new System.Windows.Forms.TextBox();
			this.txtFormat = new System.Windows.Forms.TextBox();
			this.txtUnits = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// txtMin
			// 
			this.txtMin.Location = new System.Drawing.Point(0, 2);
			this.txtMin.Name = "txtMin";
			this.txtMin.Size = new System.Drawing.Size(120, 22);
			this.txtMin.TabIndex = 0;
			this.txtMin.Validating += new System.ComponentModel.CancelEventHandler(this.txtMin_Validating);
			// 
			// txtMax
			// 
			this.txtMax.Location = new System.Drawing.Point(126, 2);
			this.txtMax.Name = "txtMax";
			this.txtMax.Size = new System.Drawing.Size(120, 22);
			this.txtMax.TabIndex = 1;
			this.txtMax.Validating += new System.ComponentModel.CancelEventHandler(this.txtMax_Validating);
			// 
			// txtStep
			// 
			this.txtStep.Location = new System.Drawing.Point(252, 2);
			this.txtStep.Name = "txtStep";
			this.txtStep.Size = new System.Drawing.Size(120, 22);
			this.txtStep.TabIndex = 2;
			this.txtStep.Validating += new System.ComponentModel.CancelEventHandler(this.txtStep_Validating);
			// 
			// txtFormat
			// 
			this.txtFormat.Location = new System.Drawing.Point(378, 2);
			this.txtFormat.Name = "txtFormat";
			this.txtFormat.Size = new System.Drawing.Size(120, 22);
			this.txtFormat.TabIndex = 3;
			this.txtFormat.Validated += new System.EventHandler(this.txtFormat_Validated);
			// 
			// txtUnits
			// 
			this.txtUnits.Location = new System.Drawing.Point(504, 2);
			this.txtUnits.Name = "txtUnits";
			this.txtUnits.Size = new System.Drawing.Size(120, 22);
			this.txtUnits.TabIndex = 4;
			this.txtUnits.Validated += new System.EventHandler(this.txtUnits_Validated);
			// 
			// VarConfigControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.txtMin);
			this.Controls.Add(this.txtMax);
			this.Controls.Add(this.txtStep);
			this.Controls.Add(this.txtFormat);
			this.Controls.Add(this.txtUnits);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "VarConfigControl";
			this.Size = new System.Drawing.Size(626, 26);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
