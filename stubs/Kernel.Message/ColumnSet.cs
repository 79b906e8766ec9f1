// Stand-in for the maker's Kernel.Message library: the ordered columns of a table or collection.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Kernel.Message
{
    public class ColumnSet : IEnumerable<Column>, ICloneable
    {
        private readonly List<Column> _columns = new List<Column>();
        private readonly Dictionary<string, int> _index = new Dictionary<string, int>();

        public ColumnSet() { }

        public int Count
        {
            get { return _columns.Count; }
        }

        public Column this[int index]
        {
            get { return _columns[index]; }
        }

        /// <summary>
        /// Appends a column; a name already present throws ArgumentException.
        /// </summary>
        public Column Add(string name, Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            _index.Add(name, _columns.Count);
            Column column = new Column(name, type);
            _columns.Add(column);
            return column;
        }

        public bool Contains(string name)
        {
            return name != null && _index.ContainsKey(name);
        }

        public object Clone()
        {
            ColumnSet clone = new ColumnSet();
            foreach (Column column in _columns)
            {
                clone.Add(column.Name, column.Type);
            }
            return clone;
        }

        public IEnumerator<Column> GetEnumerator()
        {
            return _columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
