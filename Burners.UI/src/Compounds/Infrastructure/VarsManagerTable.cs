/*
 * Binds a DataGridView to copies of a loaded IVarsManager's variables, one row per variable, with
 * each column tied to a property by DataPropertyName. Numeric cells are checked as doubles on
 * validation and raise ValueChangedUI. Clicking a Units cell fills that cell's list from the UOM
 * manager, and hovering the Variable cell shows the variable's Items strings.
 * SetTrendingProcessorState copies U2SL and L2SL from trending states into matching rows.
 * GetVarsManager builds a new manager from the bound rows plus each id's paths from the loaded
 * manager. LoadVarsManager must run first, since the other methods cast the grid's DataSource and
 * read VarsManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Media;
using System.ComponentModel;

using CommonUtilities.UOM;

using Burners.LogPackage;
using Burners.Data.Entities;
using Burners.Diagnostics;

namespace Burners.UI.Compounds.Infrastructure
{
	public class VarsManagerTable : UserControl
	{
		#region Fields
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.DataGridView dgVariables;
		private System.Windows.Forms.DataGridViewTextBoxColumn colVariable;
		private System.Windows.Forms.DataGridViewComboBoxColumn colUnits;
		private System.Windows.Forms.DataGridViewTextBoxColumn colMin;
		private System.Windows.Forms.DataGridViewTextBoxColumn colMax;
		private System.Windows.Forms.DataGridViewTextBoxColumn colStep;
		private System.Windows.Forms.DataGridViewTextBoxColumn Format;
		private System.Windows.Forms.DataGridViewTextBoxColumn colLEI;
		private System.Windows.Forms.DataGridViewTextBoxColumn colLES;
		private System.Windows.Forms.DataGridViewCheckBoxColumn colIsWarnable;
		private System.Windows.Forms.DataGridViewTextBoxColumn colL2SL;
		private System.Windows.Forms.DataGridViewTextBoxColumn colU2SL;
		private System.Windows.Forms.DataGridViewTextBoxColumn colLCL;
		private System.Windows.Forms.DataGridViewTextBoxColumn colUCL;
		#endregion

		#region Events
		public event EventHandler ValueChangedUI;
		#endregion

		#region Properties
		/// <summary>
		/// Works on the column found by name; if none matches, the getter returns false and the
		/// setter does nothing.
		/// </summary>
		[Browsable(true)]
		public bool ShowUnits
		{
			get
			{
				DataGridViewColumn col = dgVariables.Columns["colUnits"];
				return (col != null && col.Visible);
			}
			set
			{
				DataGridViewColumn col = dgVariables.Columns["colUnits"];
				if (col != null)
					col.Visible = value;
			}
		}

		/// <summary>
		/// The getter reports only the IsWarnable column, while the setter shows or hides five
		/// columns together: IsWarnable, U2SL, L2SL, UCL and LCL.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(true)]
		public bool ShowWarnableAndLimits
		{
			get
			{
				DataGridViewColumn col = dgVariables.Columns["colIsWarnable"];
				return (col != null && col.Visible);
			}
			set
			{
				Action<DataGridViewColumn> colAction = delegate(DataGridViewColumn col)
				{
					if (col != null)
						col.Visible = value;
				};
				DataGridViewColumn col1 = dgVariables.Columns["colIsWarnable"];
				colAction(col1);
				DataGridViewColumn col2 = dgVariables.Columns["colU2SL"];
				colAction(col2);
				DataGridViewColumn col3 = dgVariables.Columns["colL2SL"];
				colAction(col3);
				DataGridViewColumn col4 = dgVariables.Columns["colUCL"];
				colAction(col4);
				DataGridViewColumn col5 = dgVariables.Columns["colLCL"];
				colAction(col5);
			}
		}

		/// <summary>
		/// Kept so that GetVarsManager and the cell tooltips can look up each id's Items.
		/// </summary>
		private IVarsManager VarsManager
		{
			get;
			set;
		}
		#endregion

		#region Constructors
		public VarsManagerTable()
		{
			InitializeComponent();
			// Without this, binding a list would add a column for every public property of the
			// rows; only the designer columns are wanted.
			dgVariables.AutoGenerateColumns = false;
		}
		#endregion

		#region Methods
		public void LoadVarsManager(IVarsManager varsManager)
		{
			this.VarsManager = varsManager;
			// A null manager throws here, since Variables is read on it.
			IVarConfigurable[] vConfigs = VarsManager.Variables;

			List<IVarConfigurable> source = new List<IVarConfigurable>();
			// Holds the distinct units in first-seen order, so units bar, C, bar give bar, C, and
			// every bound Units value is one of the column's items.
			List<string> units = new List<string>();
			foreach (IVarConfigurable item in vConfigs)
			{
				// Rows are bound to VarConfig copies, so grid edits reach the loaded variables
				// only through GetVarsManager.
				source.Add(new VarConfig(item.Id, item));

				if (!units.Contains(item.Units))
					units.Add(item.Units);
			}
			DataGridViewComboBoxColumn col = (DataGridViewComboBoxColumn)dgVariables.Columns["colUnits"];
			// The list is cleared first so the column rebinds to the new unit list instead of
			// keeping the old binding.
			if (col.DataSource != null)
				col.DataSource = null;
			col.DataSource = units;

			dgVariables.SuspendLayout();

			if (dgVariables.DataSource != null)
				dgVariables.DataSource = null;
			dgVariables.DataSource = source;

			dgVariables.Refresh();
			dgVariables.ResumeLayout();
		}

		public void SetTrendingProcessorState(TrendingProcessorState state)
		{
			// Expects LoadVarsManager to have run first, otherwise the data source is null and the
			// loop fails.
			List<IVarConfigurable> source = (List<IVarConfigurable>)dgVariables.DataSource;
			IVarConfigurable vConf;
			foreach (VariableState var in state)
			{
				// If an id occurs more than once, only the last matching row gets the limits.
				vConf = source.FindLast(v => v.Id == var.Config.Id);
				if (vConf != null)
				{
					vConf.U2SL = var.Config.U2SL;
					vConf.L2SL = var.Config.L2SL;
				}
			}

			// A List raises no change notifications, so assigning it again and refreshing is what
			// redraws the rows with the new limits.
			dgVariables.DataSource = source;
			dgVariables.Refresh();
			dgVariables.ResumeLayout();
		}

		#region Event handler methods
		private void RiseValueChangedUI()
		{
			if (ValueChangedUI != null)
			{
				ValueChangedUI(this, EventArgs.Empty);
			}
		}
		#endregion

		public IVarsManager GetVarsManager()
		{
			IVarsManager vmCfg = new VarsManager();
			// Like SetTrendingProcessorState, this needs LoadVarsManager to have bound a list;
			// each row id must also be a key in the loaded manager's Items.
			List<IVarConfigurable> configList = (List<IVarConfigurable>)dgVariables.DataSource;
			foreach (IVarConfigurable config in configList)
			{
				vmCfg.Add(config);
				// The rows hold the configurations only; each keeps the paths it was loaded with.
				vmCfg.AddPaths(config.Id, VarsManager.Items[config.Id].ToArray());
			}
			return vmCfg;
		}

		#region EventHandlers
		private void dgVariables_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Columns 2 to 7 are Min, Max, Step, Format, LEI and LES in designer order; reordering
			// the columns shifts this range.
			if (e.ColumnIndex > 1 && e.ColumnIndex < 8)
			{
				double doubleValue;
				// Parsing uses the current culture, and empty text fails, so a numeric cell cannot
				// be left blank.
				if (!double.TryParse(Convert.ToString(e.FormattedValue), out doubleValue))
				{
					// Cancelling keeps the focus in the cell until an accepted value is entered.
					e.Cancel = true;
					SystemSounds.Asterisk.Play();
				}
				else
				{
					// Index 5 is the Format column, which only accepts 0 here. The event is still
					// raised after the cancel.
					if (e.ColumnIndex == 5 && doubleValue != 0)
					{
						e.Cancel = true;
						SystemSounds.Asterisk.Play();
					}
					RiseValueChangedUI();
				}
			}
		}

		private void dgVariables_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// A negative row index is the header row, which has no combo cell.
			if (e.ColumnIndex == dgVariables.Columns.IndexOf(colUnits) && e.RowIndex >= 0)
			{
				SetUnitItems((List<IVarConfigurable>)dgVariables.DataSource, e.RowIndex);
			}
		}

		private void dgVariables_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// The tooltip is built once per cell, on the first mouse entry, and cached in
			// ToolTipText.
			if (VarsManager != null && e.ColumnIndex == dgVariables.Columns.IndexOf(colVariable) && e.RowIndex >= 0
				&& string.IsNullOrEmpty(dgVariables.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText))
			{
				List<IVarConfigurable> source = (List<IVarConfigurable>)dgVariables.DataSource;
				string tagName = source[e.RowIndex].Id;
				StringBuilder sbTooltip = new StringBuilder(tagName);
				sbTooltip.AppendLine(": ");
				// Ids missing from Items get no tooltip, so the text is built again on the next
				// entry.
				if (VarsManager.Contains(tagName))
				{
					foreach (string f in VarsManager.Items[tagName])
					{
						sbTooltip.AppendLine(f);
					}

					dgVariables.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = sbTooltip.ToString();
				}
			}
		}
		#endregion

		/// <summary>
		/// Example: unit bar whose scale lists bar and psi gives the cell the items "", bar, bar
		/// and psi.
		/// </summary>
		private void SetUnitItems(List<IVarConfigurable> source, int row)
		{
			// Each cell gets its own list, so it offers only units that match this variable's
			// scale.
			DataGridViewComboBoxCell cell = ((DataGridViewComboBoxCell)dgVariables.Rows[row].Cells[dgVariables.Columns.IndexOf(colUnits)]);
			string varUnits = source[row].Units;

			// A row with no unit keeps the column-wide list set in LoadVarsManager.
			if (!string.IsNullOrEmpty(varUnits))
			{
				// The empty entry and the current unit always come first, so the cell's value
				// stays valid even if the lookup fails.
				List<string> cellUnits = new List<string>() { "", varUnits };
				// Falls back to a bare unit when the lookup below throws; the fallback is not used
				// after that.
				Unit unit = new Unit(varUnits);
				try
				{
					unit = ScreenManager.Instance.UOMManager.GetUnit(varUnits);

					string[] uomUnits = ScreenManager.Instance.UOMManager.GetUnits(unit.Scale);
					// A null result leaves the cell with only the empty entry and the current
					// unit.
					if (uomUnits != null)
						cellUnits.AddRange(uomUnits);
				}
				catch(UnitNotFoundException)
				{
					// Only a missing unit is handled here; any other exception from the UOM
					// manager leaves the method before the cell list is set.
					Logger.Instance.Publish(Burners.Diagnostics.Priority.High, DateTime.UtcNow, "UI.VarsManager","Units not defined: " + varUnits);
				}
				
				cell.DataSource = cellUnits;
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
		/// The order of AddRange fixes the column indexes that CellValidating relies on. The four
		/// cell styles show limits with at most four decimals, so 1.234567 shows as 1.2346 and 2.0
		/// as 2.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VarsManagerTable));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgVariables = new System.Windows.Forms.DataGridView();
			this.colVariable = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colUnits = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colStep = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Format = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colLEI = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colLES = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colIsWarnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colL2SL = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colU2SL = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colLCL = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colUCL = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgVariables)).BeginInit();
			this.SuspendLayout();
			// 
			// dgVariables
			// 
			resources.ApplyResources(this.dgVariables, "dgVariables");
			this.dgVariables.AllowUserToAddRows = false;
			this.dgVariables.AllowUserToDeleteRows = false;
			this.dgVariables.AllowUserToResizeRows = false;
			this.dgVariables.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgVariables.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colVariable,
			this.colUnits,
			this.colMin,
			this.colMax,
			this.colStep,
			this.Format,
			this.colLEI,
			this.colLES,
			this.colIsWarnable,
			this.colL2SL,
			this.colU2SL,
			this.colLCL,
			this.colUCL});
			this.dgVariables.Name = "dgVariables";
			this.dgVariables.RowHeadersVisible = false;
			this.dgVariables.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgVariables_CellClick);
			this.dgVariables.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgVariables_CellEnter);
			this.dgVariables.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgVariables_CellValidating);
			// 
			// colVariable
			// 
			this.colVariable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colVariable.DataPropertyName = "Id";
			resources.ApplyResources(this.colVariable, "colVariable");
			this.colVariable.Name = "colVariable";
			this.colVariable.ReadOnly = true;
			// 
			// colUnits
			// 
			this.colUnits.DataPropertyName = "Units";
			resources.ApplyResources(this.colUnits, "colUnits");
			this.colUnits.Name = "colUnits";
			// 
			// colMin
			// 
			this.colMin.DataPropertyName = "MinLimit";
			resources.ApplyResources(this.colMin, "colMin");
			this.colMin.Name = "colMin";
			// 
			// colMax
			// 
			this.colMax.DataPropertyName = "MaxLimit";
			resources.ApplyResources(this.colMax, "colMax");
			this.colMax.Name = "colMax";
			// 
			// colStep
			// 
			this.colStep.DataPropertyName = "StepValue";
			resources.ApplyResources(this.colStep, "colStep");
			this.colStep.Name = "colStep";
			// 
			// Format
			// 
			this.Format.DataPropertyName = "Format";
			resources.ApplyResources(this.Format, "Format");
			this.Format.Name = "Format";
			// 
			// colLEI
			// 
			this.colLEI.DataPropertyName = "LEI";
			resources.ApplyResources(this.colLEI, "colLEI");
			this.colLEI.Name = "colLEI";
			// 
			// colLES
			// 
			this.colLES.DataPropertyName = "LES";
			resources.ApplyResources(this.colLES, "colLES");
			this.colLES.Name = "colLES";
			// 
			// colIsWarnable
			// 
			this.colIsWarnable.DataPropertyName = "IsWarnable";
			resources.ApplyResources(this.colIsWarnable, "colIsWarnable");
			this.colIsWarnable.Name = "colIsWarnable";
			// 
			// colL2SL
			// 
			this.colL2SL.DataPropertyName = "L2SL";
			dataGridViewCellStyle1.Format = "0.####";
			this.colL2SL.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.colL2SL, "colL2SL");
			this.colL2SL.Name = "colL2SL";
			this.colL2SL.ReadOnly = true;
			// 
			// colU2SL
			// 
			this.colU2SL.DataPropertyName = "U2SL";
			dataGridViewCellStyle2.Format = "0.####";
			this.colU2SL.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.colU2SL, "colU2SL");
			this.colU2SL.Name = "colU2SL";
			this.colU2SL.ReadOnly = true;
			// 
			// colLCL
			// 
			this.colLCL.DataPropertyName = "LCL";
			dataGridViewCellStyle3.Format = "0.####";
			this.colLCL.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(this.colLCL, "colLCL");
			this.colLCL.Name = "colLCL";
			// 
			// colUCL
			// 
			this.colUCL.DataPropertyName = "UCL";
			dataGridViewCellStyle4.Format = "0.####";
			this.colUCL.DefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(this.colUCL, "colUCL");
			this.colUCL.Name = "colUCL";
			// 
			// VarsManagerTable
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.dgVariables);
			this.Name = "VarsManagerTable";
			((System.ComponentModel.ISupportInitialize)(this.dgVariables)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
