/*
 * Shows one VarConfigControl row per variable of a loaded IVarsManager inside a flow panel, each
 * with a tooltip listing the strings stored under its id in Items, and re-raises any row's
 * ValueChangedUI as its own. LoadVarsManager replaces all rows by going through CleanControls,
 * which unhooks and disposes the old ones. GetVarsManager then reads the configurations back from
 * whatever rows the panel holds.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Burners.LogPackage;
using Burners.Data.Entities;

namespace Burners.UI.Compounds.Infrastructure
{
	public class VarsManagerEditor : UserControl
	{
		#region Fields
		private System.ComponentModel.IContainer components = null;
		private Burners.Widgets.CustomGroupBox gpVarsConfig;
		private System.Windows.Forms.FlowLayoutPanel fpnlVarsConfig;
		private Burners.Widgets.CustomLabel lblUnits;
		private Burners.Widgets.CustomLabel lblFormat;
		private Burners.Widgets.CustomLabel lblStep;
		private Burners.Widgets.CustomLabel lblMax;
		private Burners.Widgets.CustomLabel lblMin;
		private System.Windows.Forms.ToolTip toolTip;
		#endregion

		#region Events
		public event EventHandler ValueChangedUI;
		#endregion

		#region Properties
		/// <summary>
		/// Set only by LoadVarsManager and may be null; the rows, not this manager, hold the edited
		/// values.
		/// </summary>
		public IVarsManager VarsManager
		{
			get; private set;
		}

		public string Title
		{
			get { return gpVarsConfig.Title; }
			set { gpVarsConfig.Title = value; }
		}
		#endregion

		#region Constructors
		public VarsManagerEditor()
		{
			InitializeComponent();
		}
		#endregion

		#region Methods
		private void CleanControls()
		{
			fpnlVarsConfig.SuspendLayout();
			// The list is copied first because the loop disposes controls, which removes them from
			// the panel's collection while it is being walked.
			foreach (Control item in fpnlVarsConfig.Controls.Cast<Control>().ToList())
			{
				// The cast assumes the panel holds only VarConfigControl children, which
				// LoadVarsManager ensures.
				VarConfigControl ctl = (VarConfigControl)item;
				// Unhooking before Dispose leaves the disposed row with no handler pointing back
				// at this editor.
				ctl.ValueChangedUI -= new EventHandler(VarConfig_ValueChangedUI);
				ctl.Dispose();
			}
			fpnlVarsConfig.Controls.Clear();
			fpnlVarsConfig.ResumeLayout();
		}

		public void LoadVarsManager(IVarsManager varsManager)
		{
			VarsManager = varsManager;

			// Old rows are removed even when the new manager is null, so passing null leaves the
			// panel empty.
			CleanControls();

			if (VarsManager != null)
			{
				fpnlVarsConfig.SuspendLayout();
				int count = 0;
				foreach (IVarConfigurable item in VarsManager.Variables)
				{
					VarConfigControl ctl = new VarConfigControl(item);
					ctl.ValueChangedUI += new EventHandler(VarConfig_ValueChangedUI);

					// AppendLine adds a line break after each piece, so id T1 with Items entries a
					// and b gives "T1: ", "a" and "b" on three lines.
					StringBuilder sbTooltip = new StringBuilder(item.Id);
					sbTooltip.AppendLine(": ");
					// Every variable id must be a key in Items, or the indexer fails here for that
					// variable.
					foreach (string f in VarsManager.Items[item.Id])
					{
						sbTooltip.AppendLine(f);
					}
					toolTip.SetToolTip(ctl, sbTooltip.ToString());

					// Alternates row colours so that the first row is WhiteSmoke, the second
					// White, and so on.
					if ((++count % 2) == 0)
					{
						ctl.BackColor = System.Drawing.Color.White;
					}
					else
					{
						ctl.BackColor = System.Drawing.Color.WhiteSmoke;
					}

					fpnlVarsConfig.Controls.Add(ctl);
				}
				fpnlVarsConfig.ResumeLayout();
			}
		}
		
		/// <summary>
		/// Builds a new manager from the current row controls in panel order, so the manager that
		/// was loaded is not returned.
		/// </summary>
		public IVarsManager GetVarsManager()
		{
			IVarsManager vmCfg = new VarsManager();
			foreach (Control item in fpnlVarsConfig.Controls)
			{
				VarConfigControl ctl = item as VarConfigControl;
				if (ctl != null)
				{
					// Only the configurations are added; nothing is added to the new manager's
					// paths here.
					vmCfg.Add(ctl.VarConfig);
				}
			}
			return vmCfg;
		}
		#endregion

		#region Event handler methods
		private void RiseChangedUI()
		{
			if (ValueChangedUI != null)
			{
				// The sender is this editor, not the row that changed, so listeners cannot tell
				// which variable was edited.
				ValueChangedUI(this, EventArgs.Empty);
			}
		}
		#endregion

		#region Private event handler methods
		private void VarConfig_ValueChangedUI(object sender, EventArgs e)
		{
			RiseChangedUI();
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// components owns the ToolTip created in InitializeComponent, so disposing it releases the
		/// tooltip too.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the group box holding the flow panel and the five labels; their texts and layout
		/// come from the resource file through ApplyResources.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VarsManagerEditor));
			this.gpVarsConfig = new Burners.Widgets.CustomGroupBox();
			this.fpnlVarsConfig = new System.Windows.Forms.FlowLayoutPanel();
			this.lblUnits = new Burners.Widgets.CustomLabel();
			this.lblFormat = new Burners.Widgets.CustomLabel();
			this.lblStep = new Burners.Widgets.CustomLabel();
			this.lblMax = new Burners.Widgets.CustomLabel();
			this.lblMin = new Burners.Widgets.CustomLabel();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.gpVarsConfig.SuspendLayout();
			this.SuspendLayout();
			// 
			// gpVarsConfig
			// 
			resources.ApplyResources(this.gpVarsConfig, "gpVarsConfig");
			this.gpVarsConfig.Controls.Add(this.fpnlVarsConfig);
			this.gpVarsConfig.Controls.Add(this.lblUnits);
			this.gpVarsConfig.Controls.Add(this.lblFormat);
			this.gpVarsConfig.Controls.Add(this.lblStep);
			this.gpVarsConfig.Controls.Add(this.lblMax);
			this.gpVarsConfig.Controls.Add(this.lblMin);
			this.gpVarsConfig.Name = "gpVarsConfig";
			this.toolTip.SetToolTip(this.gpVarsConfig, resources.GetString("gpVarsConfig.ToolTip"));
			// 
			// fpnlVarsConfig
			// 
			resources.ApplyResources(this.fpnlVarsConfig, "fpnlVarsConfig");
			this.fpnlVarsConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fpnlVarsConfig.Name = "fpnlVarsConfig";
			this.toolTip.SetToolTip(this.fpnlVarsConfig, resources.GetString("fpnlVarsConfig.ToolTip"));
			// 
			// lblUnits
			// 
			resources.ApplyResources(this.lblUnits, "lblUnits");
			this.lblUnits.BackColor2 = System.Drawing.Color.Gainsboro;
			this.lblUnits.Name = "lblUnits";
			this.lblUnits.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.toolTip.SetToolTip(this.lblUnits, resources.GetString("lblUnits.ToolTip"));
			// 
			// lblFormat
			// 
			resources.ApplyResources(this.lblFormat, "lblFormat");
			this.lblFormat.BackColor2 = System.Drawing.Color.Gainsboro;
			this.lblFormat.Name = "lblFormat";
			this.lblFormat.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.toolTip.SetToolTip(this.lblFormat, resources.GetString("lblFormat.ToolTip"));
			// 
			// lblStep
			// 
			resources.ApplyResources(this.lblStep, "lblStep");
			this.lblStep.BackColor2 = System.Drawing.Color.Gainsboro;
			this.lblStep.Name = "lblStep";
			this.lblStep.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.toolTip.SetToolTip(this.lblStep, resources.GetString("lblStep.ToolTip"));
			// 
			// lblMax
			// 
			resources.ApplyResources(this.lblMax, "lblMax");
			this.lblMax.BackColor2 = System.Drawing.Color.Gainsboro;
			this.lblMax.Name = "lblMax";
			this.lblMax.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.toolTip.SetToolTip(this.lblMax, resources.GetString("lblMax.ToolTip"));
			// 
			// lblMin
			// 
			resources.ApplyResources(this.lblMin, "lblMin");
			this.lblMin.BackColor2 = System.Drawing.Color.Gainsboro;
			this.lblMin.Name = "lblMin";
			this.lblMin.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.toolTip.SetToolTip(this.lblMin, resources.GetString("lblMin.ToolTip"));
			// 
			// VarsManagerEditor
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.gpVarsConfig);
			this.Name = "VarsManagerEditor";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.gpVarsConfig.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
