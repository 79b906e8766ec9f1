/*
 * Adds aggregate columns to the append-column panel it derives from. A read-only grid lists the
 * configuration's AggregateColumns. A double click on a row, or the new button, loads the shared
 * column editor in aggregate mode, and the save and remove overrides then change that list. The
 * editor always holds a copy, so the listed columns change only when a save adds or replaces one.
 * After each change the grid is bound to the collection again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LogProcessor.Core.Configuration;
using LogProcessor.GUI.Properties;

namespace LogProcessor.GUI.Configuration
{
	/// <summary>
	/// The full configuration panel: the append columns of PartialConfigurationPanel plus the
	/// aggregate columns, expressions over the aggregated values of the columns (AggregateView),
	/// whose views the validation builds too.
	/// </summary>
	public class ConfigurationPanel : PartialConfigurationPanel
	{
		#region Constructors

		public ConfigurationPanel() : this(new LogProcessorConfiguration())
		{
		}

		public ConfigurationPanel(LogProcessorConfiguration cfg) : base(cfg)
		{
			// The grid only exists after this call, which runs after the base constructor, so the
			// load below is the first one that binds any rows.
			InitializeComponent();

			// Only the two designer columns are shown, bound to the Name and Expression
			// properties.
			dgAggregateColumns.AutoGenerateColumns = false;
			LoadAggregateColumns(Configuration.AggregateColumns);
		}

		#endregion

		protected override bool IncludeAggregateColumns
		{
			get { return true; }
		}

		#region Aggregate columns

		/// <summary>
		/// As for append columns: a new name must not exist among plain, append or aggregate
		/// columns; an existing aggregate column of that name is replaced at its old position.
		/// </summary>
		protected override bool SaveAggregateColumn()
		{
			string name = columnItem.Column.Name.Trim();
			if (Configuration.Columns.IndexOfColumn(name) >= 0 || Configuration.AppendColumns.IndexOfColumn(name) >= 0)
			{
				MessageBox.Show(Resources.VariableAlreadyExist, Resources.LogProcessorVariable);
				return false;
			}

			int index = Configuration.AggregateColumns.IndexOfColumn(name);
			if (index < 0)
			{
				// A copy is stored and the editor gets a blank column, so typing in the editor
				// afterwards cannot change the saved entry.
				Configuration.AggregateColumns.Add(new Column(columnItem.Column));
				columnItem.SetColumn(new Column());
			}
			else
			{
				// Replacing keeps the column at its old position and leaves it in the editor for
				// further edits.
				Configuration.AggregateColumns[index] = new Column(columnItem.Column);
			}
			LoadAggregateColumns(Configuration.AggregateColumns);
			return true;
		}

		protected override void RemoveAggregateColumn()
		{
			// A name that is not listed removes nothing, but the grid is still refreshed and bound
			// again.
			int index = Configuration.AggregateColumns.IndexOfColumn(columnItem.Column.Name.Trim());
			if (index >= 0)
			{
				Configuration.AggregateColumns.RemoveAt(index);
			}
			// As for append columns, so that Mono's list position follows the removal.
			((CurrencyManager)dgAggregateColumns.BindingContext[Configuration.AggregateColumns]).Refresh();
			LoadAggregateColumns(Configuration.AggregateColumns);
		}

		protected override void LoadAggregateColumns(ColumnsCollection columns)
		{
			// The base constructor lists the columns before this panel's grid exists.
			if (dgAggregateColumns == null)
				return;

			// Assigning the same list again would not rebuild the rows, so the source is cleared
			// first.
			dgAggregateColumns.DataSource = null;
			dgAggregateColumns.DataSource = columns;
		}

		private void btnNewAggregateColumn_Click(object sender, EventArgs e)
		{
			columnItem.SetColumn(new Column());
			columnItem.SetType(ColumnItemType.Aggregate);
			// WhiteSmoke marks a new column and LightSteelBlue one loaded from the list. Remove
			// stays off because nothing is stored yet.
			lblProperties.BackColor = Color.WhiteSmoke;
			btnSaveColumn.Enabled = true;
			btnRemoveColumn.Enabled = false;
		}

		private void dgAggregateColumns_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// A row index of -1 is the header row, which holds no column.
			if (e.RowIndex >= 0)
			{
				Column col = dgAggregateColumns.Rows[e.RowIndex].DataBoundItem as Column;
				if (col != null)
				{
					// The editor gets a copy, so the listed column changes only when it is saved.
					columnItem.SetColumn(new Column(col));
					columnItem.SetType(ColumnItemType.Aggregate);
					lblProperties.BackColor = Color.LightSteelBlue;
					btnRemoveColumn.Enabled = true;
					btnSaveColumn.Enabled = true;
				}
			}
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Puts the aggregate panel in a fourth column of the base's pnlMain and the new button in
		/// its pnlControls, within the base's suspended layout.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationPanel));
			this.pnlAggregate = new System.Windows.Forms.Panel();
			this.dgAggregateColumns = new System.Windows.Forms.DataGridView();
			this.colAggregateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAggregateExpression = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblAggregate = new System.Windows.Forms.Label();
			this.btnNewAggregateColumn = new System.Windows.Forms.Button();
			this.pnlMain.SuspendLayout();
			this.pnlControls.SuspendLayout();
			this.pnlAggregate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgAggregateColumns)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlAggregate
			// 
			this.pnlAggregate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlAggregate.Controls.Add(this.dgAggregateColumns);
			this.pnlAggregate.Controls.Add(this.lblAggregate);
			resources.ApplyResources(this.pnlAggregate, "pnlAggregate");
			this.pnlAggregate.Name = "pnlAggregate";
			// 
			// dgAggregateColumns
			// 
			this.dgAggregateColumns.BackgroundColor = System.Drawing.Color.LightSteelBlue;
			this.dgAggregateColumns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgAggregateColumns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.colAggregateName,
				this.colAggregateExpression});
			resources.ApplyResources(this.dgAggregateColumns, "dgAggregateColumns");
			this.dgAggregateColumns.Name = "dgAggregateColumns";
			this.dgAggregateColumns.ReadOnly = true;
			this.dgAggregateColumns.RowHeadersVisible = false;
			this.dgAggregateColumns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgAggregateColumns.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAggregateColumns_CellDoubleClick);
			// 
			// colAggregateName
			// 
			this.colAggregateName.DataPropertyName = "Name";
			resources.ApplyResources(this.colAggregateName, "colAggregateName");
			this.colAggregateName.Name = "colAggregateName";
			// 
			// colAggregateExpression
			// 
			this.colAggregateExpression.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colAggregateExpression.DataPropertyName = "Expression";
			resources.ApplyResources(this.colAggregateExpression, "colAggregateExpression");
			this.colAggregateExpression.Name = "colAggregateExpression";
			// 
			// lblAggregate
			// 
			this.lblAggregate.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.lblAggregate, "lblAggregate");
			this.lblAggregate.Name = "lblAggregate";
			// 
			// btnNewAggregateColumn
			// 
			resources.ApplyResources(this.btnNewAggregateColumn, "btnNewAggregateColumn");
			this.btnNewAggregateColumn.Name = "btnNewAggregateColumn";
			this.btnNewAggregateColumn.UseVisualStyleBackColor = true;
			this.btnNewAggregateColumn.Click += new System.EventHandler(this.btnNewAggregateColumn_Click);
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.btnNewAggregateColumn);
			// 
			// pnlMain
			// 
			this.pnlMain.ColumnCount = 4;
			this.pnlMain.Controls.Add(this.pnlAggregate, 3, 0);
			// 
			// ConfigurationPanel
			// 
			this.Name = "ConfigurationPanel";
			this.pnlAggregate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgAggregateColumns)).EndInit();
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.pnlMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Fields

		private Panel pnlAggregate;
		private DataGridView dgAggregateColumns;
		private DataGridViewTextBoxColumn colAggregateName;
		private DataGridViewTextBoxColumn colAggregateExpression;
		private Label lblAggregate;
		private Button btnNewAggregateColumn;

		#endregion
	}
}
