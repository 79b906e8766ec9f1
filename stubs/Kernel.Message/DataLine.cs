// Stand-in for the maker's Kernel.Message library: one row of a table.
using System;
using System.Collections.Generic;

namespace Kernel.Message
{
    /// <summary>
    /// Cells are read and written by column name (or position in Columns). A cell never written
    /// reads as null; a name that is not a column throws ArgumentException.
    /// </summary>
    public class DataLine
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public DataLine() { }

        internal DataLine(ColumnSet columns)
        {
            Columns = columns;
        }

        public ColumnSet Columns { get; set; }

        public object this[string column]
        {
            get
            {
                CheckColumn(column);
                object value;
                return _values.TryGetValue(column, out value) ? value : null;
            }
            set
            {
                CheckColumn(column);
                _values[column] = value;
            }
        }

        public object this[int index]
        {
            get { return this[Columns[index].Name]; }
            set { this[Columns[index].Name] = value; }
        }

        public object Copy()
        {
            DataLine copy = new DataLine(Columns);
            foreach (KeyValuePair<string, object> pair in _values)
            {
                copy._values[pair.Key] = FrameBase.CopyValue(pair.Value);
            }
            return copy;
        }

        private void CheckColumn(string column)
        {
            if (Columns == null || !Columns.Contains(column))
            {
                throw new ArgumentException("Column '" + column + "' does not exist.", "column");
            }
        }
    }
}
