// Stand-in for the maker's Kernel.Message library: a frame holding rows over a column set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Kernel.Message
{
    public class Table : FrameBase, IEnumerable<DataLine>, ICloneable
    {
        private readonly List<DataLine> _lines = new List<DataLine>();
        private ColumnSet _columns = new ColumnSet();

        public Table() { }

        public Table(string name) : base(name) { }

        public ColumnSet Columns
        {
            get { return _columns; }
            set { _columns = value; }
        }

        public int Count
        {
            get { return _lines.Count; }
        }

        public DataLine this[int index]
        {
            get { return _lines[index]; }
        }

        /// <summary>
        /// A new empty row over this table's columns. It is not part of the table until added.
        /// </summary>
        public DataLine NewDataLine()
        {
            return new DataLine(_columns);
        }

        public void Add(DataLine line)
        {
            if (line.Columns == null)
            {
                line.Columns = _columns;
            }
            _lines.Add(line);
        }

        public void Insert(int index, DataLine line)
        {
            if (line.Columns == null)
            {
                line.Columns = _columns;
            }
            _lines.Insert(index, line);
        }

        public bool Remove(DataLine line)
        {
            return _lines.Remove(line);
        }

        public void RemoveAt(int index)
        {
            _lines.RemoveAt(index);
        }

        public void Clear()
        {
            _lines.Clear();
        }

        /// <summary>
        /// Appends the rows of table after this table's own rows; they now belong to this table.
        /// Columns of table that this table lacks are added to its column set.
        /// </summary>
        public void Union(Table table)
        {
            if (table == null || ReferenceEquals(table, this))
            {
                return;
            }
            foreach (Column column in table.Columns)
            {
                if (!_columns.Contains(column.Name))
                {
                    _columns.Add(column.Name, column.Type);
                }
            }
            foreach (DataLine line in table._lines)
            {
                line.Columns = _columns;
                _lines.Add(line);
            }
        }

        /// <summary>
        /// An empty table with the same name, properties and a copy of the column set.
        /// </summary>
        public object Clone()
        {
            Table clone = new Table();
            CopyPropertiesTo(clone);
            clone._columns = (ColumnSet)_columns.Clone();
            return clone;
        }

        /// <summary>
        /// A deep copy: copied column set and copied rows.
        /// </summary>
        public override FrameBase Copy()
        {
            Table copy = (Table)Clone();
            foreach (DataLine line in _lines)
            {
                DataLine lineCopy = (DataLine)line.Copy();
                lineCopy.Columns = copy._columns;
                copy._lines.Add(lineCopy);
            }
            return copy;
        }

        /// <summary>
        /// Writes this table in the MessageHandler format; Unserialize reads it back.
        /// </summary>
        public void Serialize(Stream stream)
        {
            MessageHandler.WriteFrame(stream, this);
        }

        /// <summary>
        /// Replaces this table's name, properties, columns and rows with the table read from
        /// stream.
        /// </summary>
        public void Unserialize(Stream stream)
        {
            Table read = MessageHandler.ReadFrame(stream) as Table;
            if (read == null)
            {
                throw new InvalidDataException("The stream does not hold a table.");
            }
            Properties.Clear();
            foreach (KeyValuePair<string, object> pair in read.Properties)
            {
                Properties[pair.Key] = pair.Value;
            }
            _columns = read._columns;
            _lines.Clear();
            foreach (DataLine line in read._lines)
            {
                line.Columns = _columns;
                _lines.Add(line);
            }
        }

        public IEnumerator<DataLine> GetEnumerator()
        {
            return _lines.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
