/*
 * Shows the filtered series of an IChartDataSource as a read-only grid, one column per serie and
 * one row per sample index, and rebuilds the whole grid each time the source raises DataUpdated.
 * The constructor subscribes and draws once. The handler moves to the UI thread and ignores a
 * disposed control. Dispose unsubscribes, so the source no longer calls into the control.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Burners.Data.Entities;
using Burners.UI.Model;
using ZedGraph;

namespace Burners.UI.Compounds.ProfileAnalysis
{
    /// <summary>
    /// The data of a source as a table: one column per serie (the filtered values), one row per
    /// sample; time series are shown as local times. It follows the source's data updates.
    /// </summary>
    public class ChartDataSourceViewer : UserControl
    {
        private DataGridView grid;
        private System.Windows.Forms.Label lblInfo;
        private readonly IChartDataSource _dataSource;

        public ChartDataSourceViewer(IChartDataSource ds)
        {
            InitializeComponent();
            _dataSource = ds;
            _dataSource.DataUpdated += new EventHandler(DataSource_DataUpdated);
            UpdateView();
        }

        private void UpdateView()
        {
            grid.SuspendLayout();
            grid.Rows.Clear();
            grid.Columns.Clear();
            // The series are copied into a list once, so columns, values and names share one index
            // order.
            List<IFilteredSerie> series = new List<IFilteredSerie>(_dataSource.FilteredSeries.Values);
            int rows = 0;
            foreach (IFilteredSerie serie in series)
            {
                grid.Columns.Add(serie.Name, Burners.UI.Util.Translate(Properties.Variables.ResourceManager, serie.Name));
                // Series can differ in length and the row count is the longest: with lengths 3 and
                // 5 there are 5 rows, and rows 3 and 4 of the shorter column stay empty.
                rows = Math.Max(rows, serie.Count);
            }
            List<double[]> values = series.ConvertAll(s => s.Items);
            for (int row = 0; row < rows; row++)
            {
                object[] cells = new object[series.Count];
                for (int col = 0; col < series.Count; col++)
                {
                    if (row < values[col].Length)
                    {
                        double value = values[col][row];
                        // Names ending in Timestamp or StartTime hold XDate date numbers and are
                        // shown as dates, while other values are shown as numbers in the current
                        // culture.
                        cells[col] = series[col].Name.EndsWith("Timestamp") || series[col].Name.EndsWith("StartTime")
                            ? XDate.XLDateToDateTime(value).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.CurrentCulture)
                            : value.ToString(CultureInfo.CurrentCulture);
                    }
                }
                grid.Rows.Add(cells);
            }
            lblInfo.Text = string.Format("{0}: {1} series, {2} samples", _dataSource, series.Count, rows);
            grid.ResumeLayout();
        }

        private void DataSource_DataUpdated(object sender, EventArgs e)
        {
            // An update posted by BeginInvoke can arrive after the control is disposed, and it is
            // dropped here.
            if (IsDisposed) { return; }
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(DataSource_DataUpdated), sender, e);
                return;
            }
            UpdateView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate to the same method and target compares equal, so this removes the
                // handler added in the constructor.
                _dataSource.DataUpdated -= new EventHandler(DataSource_DataUpdated);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartDataSourceViewer));
            this.grid = new System.Windows.Forms.DataGridView();
            this.lblInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.ReadOnly = true;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            resources.ApplyResources(this.grid, "grid");
            this.grid.Name = "grid";
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // ChartDataSourceViewer
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grid);
            this.Controls.Add(this.lblInfo);
            this.Name = "ChartDataSourceViewer";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
