/*
 * Shows each variable of the client's last log package as one grid row, with its Modbus register
 * address, bit, scaling and values, and refreshes it once a second. On load a timer starts. While
 * the grid is empty, each tick fills the table from the client's last package. After that, each
 * tick starts a background read that copies the client's current package values and register array
 * into _rawValues. When that read completes, the handler rewrites display and raw values only for
 * the rows around the visible area.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Burners.DataClient;
using Burners.LogPackage;

namespace Burners.UI.Compounds
{
    public class PackageGridView : UserControl
    {
        // Thread to run priodically (1sec) to fetch Modbus data.
        private BackgroundWorker _worker = new BackgroundWorker();
        private DataTable _tbl;
        private System.Windows.Forms.Timer _tmr;
        private DataGridView dataGrid;

        // Save last packages values and modbus values.
        private struct RawValues
        {
            public Dictionary<string, double[]> PackValues;
            public short[] ModbusValues;
        }

        /// <summary>
        /// Filled on the worker thread by _worker_DoWork and read by _worker_RunWorkerCompleted.
        /// Both fields hold whatever arrays the client returned.
        /// </summary>
        private RawValues _rawValues = new RawValues();

        public PackageGridView()
        {
            InitializeComponent();
            dataGrid.DoubleBuffered(true);
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
        }

        public void InitView()
        {
            _tbl = CreateDataTable();
            dataGrid.DataSource = _tbl;
        }

        bool FillDataTable(DataTable table, IPackage pack)
        {
            // A null package leaves the table empty and returns false. The timer then retries the
            // fill on its next tick, because the grid still has no rows.
            if (pack == null) return false;
            table.BeginLoadData();
            table.Rows.Clear();
            VariableInfo[] varsInfo = pack.Definition.VariablesInfo;

            // get package values for all variables from 1st sample to last
            Dictionary<string, double[]> values = pack.GetValues(0, pack.TotalSamples - 1);
            // Addresses are incremented before use, so the first variable lands on 40001, which
            // _worker_RunWorkerCompleted maps to register index 0.
            uint address = 40000; // starts address of modbus
            short bitCount = -1;  // bit count
            DataRow row;

            foreach (VariableInfo val in varsInfo)
            {
                row = table.NewRow();

                // Consecutive bools share one register, 16 per word. After a non-bool at 40001,
                // seventeen bools get 40002 bits 0 to 15 and then 40003 bit 0. Any non-bool takes
                // a whole register and ends the current bool group.
                if (val.DataType == "bool")
                {
                    if (bitCount == -1)      // if bitCounter is 1st time...
                        address++;           // increment address
                    else if (bitCount >= 15) // bitCounter is reached at 15
                    {
                        bitCount = -1;
                        address++;           // increment address
                    }

                    bitCount++;
                }
                else
                {
                    bitCount = -1;
                    address++;
                }

                row["Address"] = address;
                // Non-bool rows store bit 0.
                row["Bit"] = bitCount != -1 ? bitCount : 0;
                row["Path"] = val.Name;
                row["Div"] = val.Div;
                row["RawValue"] = "---";
                row["DataType"] = val.DataType;
                // Shows the first sample, which the periodic update later replaces with the last
                // one. Every variable name must be a key in the package values.
                row["DisplayValue"] = values[val.Name][0];
                row["Units"] = val.Units;

                table.Rows.Add(row);
            }

            table.EndLoadData();

            return true;
        }

        /// <summary>
        /// These column names are the keys that FillDataTable and the cell lookups in
        /// _worker_RunWorkerCompleted rely on.
        /// </summary>
        DataTable CreateDataTable()
        {
            DataTable tbl = new DataTable()
            {
                Columns =
                {
                    { "Address", typeof(uint) },
                    { "Bit", typeof(short) },
                    { "Path", typeof(string) },
                    { "Div", typeof(string) },
                    { "RawValue", typeof(string) },
                    { "DataType", typeof(string) },
                    { "DisplayValue", typeof(double) },
                    { "Units", typeof(string) }
                }
            };
            
            return tbl;
        }

        private void PackageGridView_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)   //do not run timer at design time
            {
                _tmr = new System.Windows.Forms.Timer();
                _tmr.Interval = 1000;
                _tmr.Tick += new EventHandler(_tmr_Tick);
                InitView();
                _tmr.Start();
                // InitView must run before this first tick, which fills the table at once instead
                // of after one second.
                _tmr_Tick(_tmr, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Runs after each background read and refreshes only a window around the visible rows,
        /// using the arrays already stored in _rawValues.
        /// </summary>
        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string path = "";
            int packIndex = -1;
            int i = dataGrid.FirstDisplayedScrollingRowIndex;
            int visibleRows = dataGrid.DisplayedRowCount(true);

            // update effective rows +/- 10
            i = i - 10 < 0 ? 0 : i - 10;
            // Example: first displayed row 25 with 20 visible out of 100 rows gives rows 15
            // through 44. When the extended count would reach the row total, the window runs from
            // i to the last row.
            visibleRows = visibleRows + 10 >= dataGrid.Rows.Count ? dataGrid.Rows.Count - i : visibleRows + 10;

            Dictionary<string, double[]> values = _rawValues.PackValues;
            short[] mbValues = _rawValues.ModbusValues;
            // Every row is read at the last sample index of the HeatStatus.SeqNo array, so that
            // key must be present or the dictionary lookup throws.
            packIndex = values["HeatStatus.SeqNo"].Length - 1;
            int lastAdd = -1;            // last address
            short valWord = 0;           // word containing address bits
            Int32 bit = 0;               // bit position

            // update datagrid rows [visible + 10]
            for (int j = i; j < i + visibleRows; j++)
            {
                path = dataGrid.Rows[j].Cells["Path"].Value.ToString();

                // update display value
                dataGrid.Rows[j].Cells["DisplayValue"].Value = values[path][packIndex];

                // update raw value
                int add = Convert.ToInt32(dataGrid.Rows[j].Cells["Address"].Value);
                
                // Rows sharing an address are adjacent and in bit order, as FillDataTable lays
                // them out. The word is read once per address and the bit counter restarts at the
                // row's own bit, which is not 0 when the window starts inside a group of bools.
                if (add != lastAdd)
                {
                    bit = Convert.ToInt32(dataGrid.Rows[j].Cells["Bit"].Value) - 1;
                    // Address 40001 is index 0 of the register array.
                    valWord = mbValues[add - 40001]; // extract word
                    lastAdd = add;
                }

                short rawValue = valWord;
                // Bool rows show one bit of the word, and other rows show the whole word as a
                // signed value. Example: a word of 5 gives rows with bits 0, 1 and 2 the raw
                // values 1, 0 and 1.
                if (dataGrid.Rows[j].Cells["DataType"].Value.ToString().Equals("bool"))
                    rawValue = (short)(((valWord >> ++bit) & 0x1) == 1 ? 1 : 0);
                    
                dataGrid.Rows[j].Cells["RawValue"].Value = rawValue.ToString();
            }
        }

        void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Only copies the client's current references and does not touch the grid.
            _rawValues.PackValues = ModbusClient.Instance.PackValues;
            _rawValues.ModbusValues = ModbusClient.Instance.RawValues;
        }

        void _tmr_Tick(object sender, EventArgs e)
        {
            // initial package values
            if (dataGrid.Rows.Count <= 0)
            {
                dataGrid.SuspendLayout();
                FillDataTable(_tbl, ModbusClient.Instance.LastPackage);
                dataGrid.ResumeLayout();
                return;
            }
            // encapsulate in thread
            if (!_worker.IsBusy) _worker.RunWorkerAsync();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_tmr != null) _tmr.Dispose();
                if (_tbl != null) _tbl.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            dataGrid = new DataGridView();
            ((ISupportInitialize)dataGrid).BeginInit();
            this.SuspendLayout();

            // dataGrid
            dataGrid.AllowUserToAddRows = false;
            dataGrid.AllowUserToDeleteRows = false;
            dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            dataGrid.ColumnHeadersDefaultCellStyle = headerStyle;
            dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.Location = new Point(0, 0);
            dataGrid.Name = "dataGrid";
            dataGrid.ReadOnly = true;
            dataGrid.RowTemplate.DefaultCellStyle.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGrid.RowTemplate.DefaultCellStyle.ForeColor = Color.FromArgb(64, 64, 64);
            dataGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(0, 192, 192);
            dataGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGrid.Size = new Size(800, 600);
            dataGrid.TabIndex = 0;

            // PackageGridView
            this.Controls.Add(dataGrid);
            this.Name = "PackageGridView";
            this.Size = new Size(800, 600);
            this.Load += new EventHandler(PackageGridView_Load);
            ((ISupportInitialize)dataGrid).EndInit();
            this.ResumeLayout(false);
        }
    }
}
