/*
 * Edits the derived "append" columns of a log-processing configuration: one grid lists the
 * configuration's plain columns, another its append columns, and a ColumnItem editor between them
 * saves, replaces or removes an append column by name. Both grids bind directly to the
 * configuration's collections, so saves and removals are shown by rebinding them, and a debounced
 * search box swaps those sources for filtered copies until the placeholder text brings the full
 * lists back. Columns reach the editor's expression by dragging a row or double-clicking it in the
 * plain grid. Validation builds the table and views in a throwaway SQLite manager. Virtual hooks
 * let a derived panel add aggregate columns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using LogProcessor.Core;
using LogProcessor.Core.Configuration;
using LogProcessor.Core.Db;
using LogProcessor.Core.Db.SQLite;
using LogProcessor.GUI.Properties;

namespace LogProcessor.GUI.Configuration
{
	public class PartialConfigurationPanel : UserControl
	{
		/// <summary>
		/// Stays null until the quick guide is first opened; it is kept so a visible guide window
		/// is reused.
		/// </summary>
		private Help _helpWindow = null;

		#region Constructors

		/// <summary>
		/// Starts with a new, empty configuration; LoadConfiguration can swap in another later.
		/// </summary>
		public PartialConfigurationPanel():this(new LogProcessorConfiguration())
		{
		}

		/// <summary>
		/// A Windows Forms timer raises Tick on the UI thread, so DoSearch can touch the grids and
		/// the text box directly.
		/// </summary>
		System.Windows.Forms.Timer _tmrSearch = new System.Windows.Forms.Timer();

		/// <summary>
		/// Created in InitializeComponent; Dispose checks it before releasing the panel's database
		/// manager.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public PartialConfigurationPanel(LogProcessorConfiguration cfg)
		{
			Configuration = cfg;

			// Configuration is assigned first, and the designer controls exist only after this
			// call, so LoadColumns at the end has both.
			InitializeComponent();

			_tmrSearch.Tick += new EventHandler(TimerSearch_Tick);
			// 500 ms is the pause in typing that txtSearch_TextChanged waits for before a search
			// runs.
			_tmrSearch.Interval = 500;

			// Runs after InitializeComponent, so it overrides the Append type the designer sets.
			columnItem.ItemType = ColumnItemType.Column;
			columnItem.ItemChanged += new EventHandler(columnItem_ItemChanged);
			columnItem.cmbAggr.Visible = true;

			// Without this the grids would add a column for every public property of Column; only
			// the designer's name and aggregation columns are wanted.
			dgColumns.AutoGenerateColumns = false;
			dgColumns.ReadOnly = false;

			dgAppendColumns.AutoGenerateColumns = false;
			dgAppendColumns.ReadOnly = false;

			//Aggregate columns
			Dictionary<string, AggregationType> aggrs = new Dictionary<string, AggregationType>();
			// Maps each AggregationType name to its value; the combo box shows the name and writes
			// the value into the bound Aggregation property.
			foreach (AggregationType aggr in Enum.GetValues(typeof(AggregationType)))
				aggrs.Add(Enum.GetName(typeof(AggregationType), aggr), aggr);

			DataGridViewComboBoxColumn ddl_col = dgColumns.Columns["colAggr"] as DataGridViewComboBoxColumn;
			ddl_col.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
			// Both combo box columns get their own BindingSource over the same name-to-value
			// dictionary.
			ddl_col.DataSource = new BindingSource(aggrs, null);
			ddl_col.DisplayMember = "Key";
			ddl_col.ValueMember = "Value";
			ddl_col.DataPropertyName = "Aggregation";

			// Its DataPropertyName, Aggregation, comes from the designer, so only the item source
			// is set here.
			dataGridViewComboBoxColumn2.DataSource = new BindingSource(aggrs, null);
			dataGridViewComboBoxColumn2.DisplayMember = "Key";
			dataGridViewComboBoxColumn2.ValueMember = "Value";

			LoadColumns();
		}

		#endregion

		#region Public

		/// <summary>
		/// Builds the table and views in a fresh SQLiteDbManager that is disposed on return; any
		/// exception becomes false with its message and stack trace.
		/// </summary>
		public bool ValidateSyntaxis(out string message)
		{
			message = null;
			try
			{
				using (IDbManager dbManager = new SQLiteDbManager())
				{
					// This fresh manager is separate from _dbManager, so validating never alters
					// the panel's own database.
					dbManager.CreateTable(Configuration.Columns);

					SchemaViewsBuilder builder = new SQLiteSchemaViewsBuilder(Configuration);
					SchemaViewsDefinition def = builder.BuildSchemaDefinition(IncludeAggregateColumns);
					// RecreateViews decides the result and fills message; the using block disposes
					// the manager before the value reaches the caller.
					return dbManager.RecreateViews(def, out message);
				}
			}
			catch (Exception ex)
			{
				message = ex.Message + " " + ex.StackTrace;
				return false;
			}
		}

		/// <summary>
		/// Besides recreating the views, queries FinalView so errors that appear only when the
		/// views run are also reported.
		/// </summary>
		public bool FullValidation(out string message)
		{
			message = null;
			try
			{
				using (IDbManager dbManager = new SQLiteDbManager())
				{
					dbManager.CreateTable(Configuration.Columns);

					SchemaViewsBuilder builder = new SQLiteSchemaViewsBuilder(Configuration);
					SchemaViewsDefinition def = builder.BuildSchemaDefinition(IncludeAggregateColumns);
					if (dbManager.RecreateViews(def, out message))
					{
						// The returned data is discarded; only whether the query throws matters,
						// and a throw is caught below.
						dbManager.GetData("FinalView");
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				message = ex.Message + " " + ex.StackTrace;
			}
			// Reached when RecreateViews fails, keeping its message, or after an exception.
			return false;
		}

		/// <summary>
		/// A null configuration is ignored. The old manager is disposed before a new one is
		/// created, so the panel holds at most one.
		/// </summary>
		public void LoadConfiguration(LogProcessorConfiguration cfg)
		{
			if (cfg != null)
			{
				Configuration = cfg;
				if (_dbManager != null)
				{
					_dbManager.Dispose();
					_dbManager = null;
				}
				_dbManager = new SQLiteDbManager();
				// The table is created before the grids are rebound to the new configuration.
				_dbManager.CreateTable(Configuration.Columns);
				LoadColumns();
			}
		}

		/// <summary>
		/// The grids bind straight to its collections, so edits in the grids are written into this
		/// object without a separate save.
		/// </summary>
		public LogProcessorConfiguration Configuration { get; protected set; }

		/// <summary>
		/// Shows the aggregation of each column in the grids.
		/// </summary>
		public bool ShowOptions
		{
			get { return colAggr.Visible; }
			// The getter reads only colAggr, so it reports the plain grid even though the setter
			// changes both grids.
			set { colAggr.Visible = dataGridViewComboBoxColumn2.Visible = value; }
		}

		/// <summary>
		/// This panel edits append columns only; a panel that edits aggregate columns validates
		/// their views too.
		/// </summary>
		protected virtual bool IncludeAggregateColumns
		{
			get { return false; }
		}

		#endregion

		protected void ShowQuickGuide()
		{
			// A hidden help window is replaced by a new one; a visible one is reused and only
			// brought to front.
			if (_helpWindow == null || _helpWindow.Visible == false)
				_helpWindow = new Help();

			// The guide is looked up in Resources next to the assembly's CodeBase location.
			string location = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
			// The URL is set again on every call, so a reused window also goes back to the guide.
			_helpWindow.Url = new Uri(Path.Combine(location, "Resources\\SQLite Quick Guide.html"));

			if (_helpWindow.Visible == false)
				_helpWindow.Show();

			_helpWindow.Focus();
		}

		#region Events

		#region General

		private void pictureBox1_Click(object sender, EventArgs e)
		{
			ShowQuickGuide();
		}

		private void lnkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ShowQuickGuide();
		}

		/// <summary>
		/// Setting Text here raises TextChanged, so the timer later runs DoSearch with the
		/// placeholder, reloading the full lists and greying the box.
		/// </summary>
		private void txtSearch_Enter(object sender, EventArgs e)
		{
			// Entering an empty box shows the placeholder; entering while it shows clears it.
			if (string.IsNullOrEmpty(txtSearch.Text))
			{
				txtSearch.Text = Resources.TypeFilterText;
			}
			else if (txtSearch.Text == Resources.TypeFilterText)
				txtSearch.Text = "";
		}

		private void txtSearch_Leave(object sender, EventArgs e)
		{
			// Whitespace-only text counts as empty and is replaced by the placeholder.
			if (txtSearch.Text.Trim() == string.Empty)
			{
				txtSearch.Text = Resources.TypeFilterText;
			}
		}

		private void txtSearch_TextChanged(object sender, EventArgs e)
		{
			// Each keystroke restarts the countdown, so the search runs only once typing pauses:
			// three keys 200 ms apart give one search 500 ms after the third.
			if (_tmrSearch.Enabled)
			{
				_tmrSearch.Stop();
				_tmrSearch.Interval = 500;
			}
			_tmrSearch.Start();
		}

		private void TimerSearch_Tick(object sender, EventArgs e)
		{
			// DoSearch compares its argument with the lowercased placeholder, so the text is
			// lowercased here.
			DoSearch(txtSearch.Text.ToLowerInvariant());
		}

		protected void DoSearch(string text)
		{
			// The placeholder text means no filter, so the full lists are shown again and the box
			// is greyed.
			if (text == Resources.TypeFilterText.ToLowerInvariant())
			{
				txtSearch.ForeColor = Color.Gray;
				txtSearch.SelectAll();
				LoadColumns();
				// The timer is stopped after every search so Tick does not repeat until the text
				// changes again.
				_tmrSearch.Stop();
				return;
			}
			else
			{
				Dictionary<string, int> added = new Dictionary<string, int>();
				txtSearch.ForeColor = Color.Black;
				// Words are split on single spaces; the empty entries left by repeated spaces are
				// skipped below. A name matches if it contains any word, ignoring case.
				var filters = txtSearch.Text.ToLowerInvariant().Split(' ');
				// Filtered results go into new collections, so the configuration's own lists are
				// left unchanged while a filter is shown.
				ColumnsCollection col = new ColumnsCollection();
				ColumnsCollection app = new ColumnsCollection();
				ColumnsCollection aggrs = new ColumnsCollection();
				ColumnsCollection aggrCalc = new ColumnsCollection();

				foreach (Column c in Configuration.Columns)
				{
					foreach (string filter in filters)
					{
						// Example: the text "user" keeps a column named "UserName" and drops
						// "Host".
						if (!string.IsNullOrEmpty(filter) && c.Name.ToLowerInvariant().Contains(filter))
						{
							col.Add(c);
							if (c.Aggregation != AggregationType.None)
								aggrs.Add(new Column(c));
						}
					}
				}

				foreach (Column c in Configuration.AppendColumns)
				{
					foreach (string filter in filters)
					{
						if (!string.IsNullOrEmpty(filter) && c.Name.ToLowerInvariant().Contains(filter))
						{
							app.Add(c);
							if (c.Aggregation != AggregationType.None)
								aggrs.Add(new Column(c));
						}
					}
				}

				foreach (Column c in Configuration.AggregateColumns)
				{
					foreach (string filter in filters)
					{
						if (!string.IsNullOrEmpty(filter) && c.Name.ToLowerInvariant().Contains(filter))
						{
							aggrCalc.Add(c);
						}
					}
				}

				// The grids now show the filtered collections; picking the placeholder again, or
				// LoadColumns, rebinds them to the configuration.
				dgColumns.DataSource = col;
				dgAppendColumns.DataSource = app;
				LoadAggregateColumns(aggrCalc);
				_tmrSearch.Stop();
			}
		}

		#endregion

		#region Drag & Drop

		void dgColumnsControl_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			ComboBox ddl = e.Control as ComboBox;
			if (ddl != null)
			{
				// The grid edits on enter, so sending F4 as soon as the combo box editor appears
				// opens its drop-down and an aggregation can be picked with one click.
				ddl.SelectedValue = dgColumns.CurrentCell.Value;
				SendKeys.Send("{F4}");
			}
		}

		void columnItem_ItemChanged(object sender, EventArgs e)
		{
			// Any edit in the editor makes Save available again, including after a failed save
			// disabled it.
			btnSaveColumn.Enabled = true;
		}

		private void dgColumnsControl_MouseDown(object sender, MouseEventArgs e)
		{
			// Both grids share this handler's logic; the sender decides which grid's row is used.
			DataGridView dg = sender as DataGridView;

			// Only a single left click on a bound row starts a drag, and only while the editor is
			// in Append mode; other clicks on the append grid open that row for editing.
			if (e.Clicks == 1)
			{
				if (e.Button == MouseButtons.Left)
				{
					DataGridView.HitTestInfo ht = dg.HitTest(e.X, e.Y);

					if (ht.RowIndex >= 0)
					{
						Column col = dg.Rows[ht.RowIndex].DataBoundItem as Column;
						if (col != null)
						{
							if (columnItem.ItemType != ColumnItemType.Column)
							{
								if (dg == dgColumns || dg == dgAppendColumns)
								{
									// The Column object itself is dragged; colControl_DragDrop
									// reads it back by type and appends its SQL name to the editor.
									dg.DoDragDrop(col, DragDropEffects.All);
								}
							}
						}
					}
				}
			}
			else
			{
				DataGridView.HitTestInfo ht = dg.HitTest(e.X, e.Y);
				if (dg == dgAppendColumns)
				{
					// A header or empty area gives RowIndex -1, which the double-click handler
					// ignores.
					dgAppendColumns_CellDoubleClick(sender, new DataGridViewCellEventArgs(ht.ColumnIndex, ht.RowIndex));
				}
			}
		}

		private void colControl_DragEnter(object sender, DragEventArgs e)
		{
			// Every drag is accepted on entry; DragDrop below acts only when the data holds a
			// Column.
			e.Effect = DragDropEffects.Copy;
		}

		private void colControl_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(Column)))
			{
				// The sender is the ColumnItem editor this handler is attached to, so the column's
				// SQL name is inserted into its expression.
				Column col = (Column)e.Data.GetData(typeof(Column));
				((ColumnItem)sender).AppendColumn(col.SqlName);
			}
		}

		#endregion

		#region Columns

		#region Controls

		private void btnSaveColumn_Click(object sender, EventArgs e)
		{
			// The editor's ItemType decides which collection is changed; a type matched by no case
			// leaves isok false.
			bool isok = false;
			// An empty expression is rejected before any list or button is touched.
			if (string.IsNullOrEmpty(columnItem.Column.Expression))
			{
				MessageBox.Show(Resources.ExpressionRequired, Resources.LogProcessorVariable);
				return;
			}

			switch (columnItem.ItemType)
			{
				case ColumnItemType.Append:
					{
						// A new append column's trimmed name must not exist among plain, append or
						// aggregate columns; an existing append column of that name is replaced at
						// its old position.
						if (Configuration.Columns.IndexOfColumn(columnItem.Column.Name.Trim()) < 0)
						{
							// Example: saving "Total" when an append column "Total" sits at index
							// 2 removes it and inserts the edited copy at index 2.
							int index = Configuration.AppendColumns.IndexOfColumn(columnItem.Column.Name.Trim());
							if (index < 0)
							{
								if (Configuration.AggregateColumns.IndexOfColumn(columnItem.Column.Name.Trim()) < 0)
								{
									// A copy is stored and the editor cleared for the next column.
									Configuration.AppendColumns.Add(new Column(columnItem.Column));
									columnItem.SetColumn(new Column());
									isok = true;
								}
							}
							else
							{
								//Editing column
								Configuration.AppendColumns.RemoveAt(index);
								Configuration.AppendColumns.Insert(index, new Column(columnItem.Column));
								isok = true;
							}
						}
						if (isok)
						{
							// Clearing DataSource first makes the grid rebind, because assigning
							// the same collection again would not refresh its rows.
							dgAppendColumns.DataSource = null;
							dgAppendColumns.DataSource = Configuration.AppendColumns;
						}
						else
						{
							MessageBox.Show(Resources.VariableAlreadyExist, Resources.LogProcessorVariable);
						}
						break;
					}

				case ColumnItemType.Aggregate:
					{
						// The base class returns false, so here an aggregate save leaves Save
						// disabled and shows no message.
						isok = SaveAggregateColumn();
						break;
					}
			}

			// After a failed save, Save stays disabled until the editor raises ItemChanged again.
			btnSaveColumn.Enabled = isok;
			// Success enables Save and disables Remove; a rejected name shows the message,
			// disables Save and enables Remove.
			btnRemoveColumn.Enabled = !isok;
		}

		private void btnRemoveColumn_Click(object sender, EventArgs e)
		{
			int index = -1;
			switch(columnItem.ItemType)
			{
				case ColumnItemType.Append: 
					{
						// A name not found leaves the list unchanged, but the grid is still
						// rebound.
						index = Configuration.AppendColumns.IndexOfColumn(columnItem.Column.Name.Trim());
						if (index >= 0)
						{
							Configuration.AppendColumns.RemoveAt(index);
						}
						// Mono's list position stays on a removed last row, and rebinding then throws.
						((CurrencyManager)dgAppendColumns.BindingContext[Configuration.AppendColumns]).Refresh();
						dgAppendColumns.DataSource = null;
						dgAppendColumns.DataSource = Configuration.AppendColumns;
						break;
					}

				case ColumnItemType.Aggregate:
					{
						RemoveAggregateColumn();
						break;
					}
			}

			// The editor is cleared whether or not a matching column was removed.
			columnItem.SetColumn(new Column());

			btnSaveColumn.Enabled = true;
			btnRemoveColumn.Enabled = false;
		}

		private void btnNewAppendColumn_Click(object sender, EventArgs e)
		{
			// Starts a new append column; the WhiteSmoke header marks a new column, and PaleGreen,
			// set on double-click, marks editing an existing one.
			columnItem.SetColumn(new Column());
			columnItem.SetType(ColumnItemType.Append);
			lblProperties.BackColor = Color.WhiteSmoke;
			btnSaveColumn.Enabled = true;
			btnRemoveColumn.Enabled = false;
		}

		void dgAppendColumns_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				// Rows with no bound Column are ignored.
				Column col = dgAppendColumns.Rows[e.RowIndex].DataBoundItem as Column;
				if (col != null)
				{
					// The editor works on a copy, so changes reach the configuration only through
					// Save.
					columnItem.SetColumn(new Column(col));
					columnItem.SetType(ColumnItemType.Append);
					lblProperties.BackColor = Color.PaleGreen;
					btnRemoveColumn.Enabled = true;
					btnSaveColumn.Enabled = true;
				}
			}
		}

		void dgAppendColumns_KeyDown(object sender, KeyEventArgs e)
		{
			if ((e.KeyCode & Keys.Back) == Keys.Back)
			{
				foreach (DataGridViewRow row in dgAppendColumns.SelectedRows)
				{
					Column col = (Column)row.DataBoundItem;
					if (col != null)
					{
						int index = Configuration.AppendColumns.IndexOfColumn(col.Name);
						Configuration.AppendColumns.RemoveAt(index);
					}
				}
				dgAppendColumns.DataSource = null;
				dgAppendColumns.DataSource = Configuration.AppendColumns;
			}
		}

		#endregion

		#region Grids

		void dgColumns_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if(e.RowIndex >= 0)
			{
				Column col = dgColumns.Rows[e.RowIndex].DataBoundItem as Column;
				if(col != null && columnItem.ItemType != ColumnItemType.Column)
				{
					// In Column mode nothing is inserted, since that mode has no expression to
					// build.
					columnItem.AppendColumn(col.SqlName);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
				if (_dbManager != null)
				{
					// The manager created by LoadConfiguration is released along with the designer
					// components.
					_dbManager.Dispose();
					_dbManager = null;
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Helpers

		private void LoadColumns()
		{
			// Selection is cleared before rebinding so a previously selected row is not carried
			// into the new source.
			dgColumns.ClearSelection();
			dgColumns.DataSource = Configuration.Columns;

			dgAppendColumns.DataSource = Configuration.AppendColumns;
			// Goes through the virtual hook, so a derived panel shows the full aggregate list too.
			LoadAggregateColumns(Configuration.AggregateColumns);
		}

		/// <summary>
		/// Aggregate columns are saved, removed and listed by a panel that edits them; this one
		/// has none.
		/// </summary>
		protected virtual bool SaveAggregateColumn()
		{
			// Returning false leaves the Save button disabled after an aggregate save.
			return false;
		}

		protected virtual void RemoveAggregateColumn()
		{
		}

		protected virtual void LoadAggregateColumns(ColumnsCollection columns)
		{
		}

		#endregion

		#endregion

		#endregion

		private void RiseConfigurationChanged()
		{
			// Raised only when there are subscribers.
			if (ConfigurationChanged != null)
				ConfigurationChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Raised by RiseConfigurationChanged.
		/// </summary>
		public event EventHandler ConfigurationChanged;

		#region Component Designer generated code

		/// <summary>
		/// Designer layout: pnlMain holds the plain columns in cell 0, the editor and buttons in
		/// cell 1 and the append grid in cell 2, with the search bar docked above; the help image,
		/// both info icons and the help link all open the quick guide.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartialConfigurationPanel));
			this.pnlTop = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblSearch = new System.Windows.Forms.Label();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.pnlProperties = new System.Windows.Forms.Panel();
			this.columnItem = new ColumnItem();
			this.btnSaveColumn = new System.Windows.Forms.Button();
			this.btnRemoveColumn = new System.Windows.Forms.Button();
			this.lblProperties = new System.Windows.Forms.Label();
			this.pnlAvailable = new System.Windows.Forms.Panel();
			this.dgColumns = new System.Windows.Forms.DataGridView();
			this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAggr = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.picInfoColumns = new System.Windows.Forms.PictureBox();
			this.lnlColumns = new System.Windows.Forms.Label();
			this.pnlCalculated = new System.Windows.Forms.Panel();
			this.dgAppendColumns = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnNewAppendColumn = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.lnkHelp = new System.Windows.Forms.LinkLabel();
			this.pnlControls = new System.Windows.Forms.Panel();
			this.pnlMain = new System.Windows.Forms.TableLayoutPanel();
			this.pnlTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pnlProperties.SuspendLayout();
			this.pnlAvailable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgColumns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picInfoColumns)).BeginInit();
			this.pnlCalculated.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgAppendColumns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.pnlControls.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			this.pnlTop.BackColor = System.Drawing.Color.Gray;
			this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlTop.Controls.Add(this.pictureBox1);
			this.pnlTop.Controls.Add(this.lblSearch);
			this.pnlTop.Controls.Add(this.txtSearch);
			resources.ApplyResources(this.pnlTop, "pnlTop");
			this.pnlTop.Name = "pnlTop";
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox1.Image = Resources.help_48x48;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// lblSearch
			// 
			resources.ApplyResources(this.lblSearch, "lblSearch");
			this.lblSearch.ForeColor = System.Drawing.Color.White;
			this.lblSearch.Name = "lblSearch";
			// 
			// txtSearch
			// 
			resources.ApplyResources(this.txtSearch, "txtSearch");
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
			this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
			this.txtSearch.Leave += new System.EventHandler(this.txtSearch_Leave);
			// 
			// pnlProperties
			// 
			resources.ApplyResources(this.pnlProperties, "pnlProperties");
			this.pnlProperties.BackColor = System.Drawing.SystemColors.Control;
			this.pnlProperties.Controls.Add(this.columnItem);
			this.pnlProperties.Controls.Add(this.btnSaveColumn);
			this.pnlProperties.Controls.Add(this.btnRemoveColumn);
			this.pnlProperties.Controls.Add(this.lblProperties);
			this.pnlProperties.Name = "pnlProperties";
			// 
			// columnItem
			// 
			this.columnItem.AllowDrop = true;
			resources.ApplyResources(this.columnItem, "columnItem");
			this.columnItem.BackColor = System.Drawing.Color.PaleGreen;
			this.columnItem.ItemType = ColumnItemType.Append;
			this.columnItem.Name = "columnItem";
			this.columnItem.ItemChanged += new System.EventHandler(this.columnItem_ItemChanged);
			this.columnItem.DragDrop += new System.Windows.Forms.DragEventHandler(this.colControl_DragDrop);
			this.columnItem.DragEnter += new System.Windows.Forms.DragEventHandler(this.colControl_DragEnter);
			// 
			// btnSaveColumn
			// 
			resources.ApplyResources(this.btnSaveColumn, "btnSaveColumn");
			this.btnSaveColumn.Name = "btnSaveColumn";
			this.btnSaveColumn.UseVisualStyleBackColor = true;
			this.btnSaveColumn.Click += new System.EventHandler(this.btnSaveColumn_Click);
			// 
			// btnRemoveColumn
			// 
			resources.ApplyResources(this.btnRemoveColumn, "btnRemoveColumn");
			this.btnRemoveColumn.Name = "btnRemoveColumn";
			this.btnRemoveColumn.UseVisualStyleBackColor = true;
			this.btnRemoveColumn.Click += new System.EventHandler(this.btnRemoveColumn_Click);
			// 
			// lblProperties
			// 
			this.lblProperties.BackColor = System.Drawing.Color.WhiteSmoke;
			resources.ApplyResources(this.lblProperties, "lblProperties");
			this.lblProperties.Name = "lblProperties";
			// 
			// pnlAvailable
			// 
			this.pnlAvailable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlAvailable.Controls.Add(this.dgColumns);
			this.pnlAvailable.Controls.Add(this.picInfoColumns);
			this.pnlAvailable.Controls.Add(this.lnlColumns);
			resources.ApplyResources(this.pnlAvailable, "pnlAvailable");
			this.pnlAvailable.Name = "pnlAvailable";
			// 
			// dgColumns
			// 
			this.dgColumns.BackgroundColor = System.Drawing.Color.LightGray;
			this.dgColumns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgColumns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.colName,
				this.colAggr});
			resources.ApplyResources(this.dgColumns, "dgColumns");
			this.dgColumns.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgColumns.MultiSelect = false;
			this.dgColumns.Name = "dgColumns";
			this.dgColumns.RowHeadersVisible = false;
			this.dgColumns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgColumns.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgColumns_CellDoubleClick);
			this.dgColumns.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgColumnsControl_EditingControlShowing);
			this.dgColumns.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgColumnsControl_MouseDown);
			// 
			// colName
			// 
			this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colName.DataPropertyName = "Name";
			resources.ApplyResources(this.colName, "colName");
			this.colName.Name = "colName";
			this.colName.ReadOnly = true;
			// 
			// colAggr
			// 
			this.colAggr.DataPropertyName = "Aggregation";
			this.colAggr.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
			resources.ApplyResources(this.colAggr, "colAggr");
			this.colAggr.Items.AddRange(new object[] {
				"Avg,",
				"Count,",
				"Max,",
				"Min,",
				"Sum"});
			this.colAggr.Name = "colAggr";
			// 
			// picInfoColumns
			// 
			this.picInfoColumns.Image = Resources.info_24x24;
			resources.ApplyResources(this.picInfoColumns, "picInfoColumns");
			this.picInfoColumns.Name = "picInfoColumns";
			this.picInfoColumns.TabStop = false;
			this.picInfoColumns.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// lnlColumns
			// 
			this.lnlColumns.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.lnlColumns, "lnlColumns");
			this.lnlColumns.Name = "lnlColumns";
			// 
			// pnlCalculated
			// 
			this.pnlCalculated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlCalculated.Controls.Add(this.dgAppendColumns);
			this.pnlCalculated.Controls.Add(this.pictureBox3);
			this.pnlCalculated.Controls.Add(this.label2);
			resources.ApplyResources(this.pnlCalculated, "pnlCalculated");
			this.pnlCalculated.Name = "pnlCalculated";
			// 
			// dgAppendColumns
			// 
			this.dgAppendColumns.BackgroundColor = System.Drawing.Color.Silver;
			this.dgAppendColumns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgAppendColumns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.dataGridViewTextBoxColumn2,
				this.dataGridViewComboBoxColumn2});
			resources.ApplyResources(this.dgAppendColumns, "dgAppendColumns");
			this.dgAppendColumns.Name = "dgAppendColumns";
			this.dgAppendColumns.RowHeadersVisible = false;
			this.dgAppendColumns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgAppendColumns.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAppendColumns_CellDoubleClick);
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn2.DataPropertyName = "Name";
			resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			// 
			// dataGridViewComboBoxColumn2
			// 
			this.dataGridViewComboBoxColumn2.DataPropertyName = "Aggregation";
			this.dataGridViewComboBoxColumn2.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
			resources.ApplyResources(this.dataGridViewComboBoxColumn2, "dataGridViewComboBoxColumn2");
			this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = Resources.info_24x24;
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// btnNewAppendColumn
			// 
			resources.ApplyResources(this.btnNewAppendColumn, "btnNewAppendColumn");
			this.btnNewAppendColumn.Name = "btnNewAppendColumn";
			this.btnNewAppendColumn.UseVisualStyleBackColor = true;
			this.btnNewAppendColumn.Click += new System.EventHandler(this.btnNewAppendColumn_Click);
			// 
			// lnkHelp
			// 
			resources.ApplyResources(this.lnkHelp, "lnkHelp");
			this.lnkHelp.Name = "lnkHelp";
			this.lnkHelp.TabStop = true;
			this.lnkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHelp_LinkClicked);
			// 
			// pnlControls
			// 
			resources.ApplyResources(this.pnlControls, "pnlControls");
			this.pnlControls.Controls.Add(this.lnkHelp);
			this.pnlControls.Controls.Add(this.btnNewAppendColumn);
			this.pnlControls.Controls.Add(this.pnlProperties);
			this.pnlControls.Name = "pnlControls";
			// 
			// pnlMain
			// 
			resources.ApplyResources(this.pnlMain, "pnlMain");
			this.pnlMain.Controls.Add(this.pnlAvailable, 0, 0);
			this.pnlMain.Controls.Add(this.pnlCalculated, 2, 0);
			this.pnlMain.Controls.Add(this.pnlControls, 1, 0);
			this.pnlMain.Name = "pnlMain";
			// 
			// PartialConfigurationPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.pnlTop);
			this.Name = "PartialConfigurationPanel";
			resources.ApplyResources(this, "$this");
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.pnlProperties.ResumeLayout(false);
			this.pnlAvailable.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgColumns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picInfoColumns)).EndInit();
			this.pnlCalculated.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgAppendColumns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.pnlMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Fields

		/// <summary>
		/// Created only by LoadConfiguration; disposed and replaced there on each load, and finally
		/// in Dispose.
		/// </summary>
		private IDbManager _dbManager;
		private Panel pnlTop;
		private PictureBox pictureBox1;
		private Label lblSearch;
		private TextBox txtSearch;
		private Panel pnlProperties;
		/// <summary>
		/// Protected so a derived panel can drive the editor, its buttons and the header label.
		/// </summary>
		protected ColumnItem columnItem;
		protected Button btnSaveColumn;
		protected Button btnRemoveColumn;
		protected Label lblProperties;
		private Panel pnlAvailable;
		private DataGridView dgColumns;
		private DataGridViewTextBoxColumn colName;
		private DataGridViewComboBoxColumn colAggr;
		private PictureBox picInfoColumns;
		private Label lnlColumns;
		private Panel pnlCalculated;
		private DataGridView dgAppendColumns;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
		private PictureBox pictureBox3;
		private Label label2;
		private Button btnNewAppendColumn;
		private ToolTip toolTip;
		private LinkLabel lnkHelp;
		/// <summary>
		/// Protected so a derived panel can change the layout containers.
		/// </summary>
		protected Panel pnlControls;
		protected TableLayoutPanel pnlMain;

		#endregion

	}
}
