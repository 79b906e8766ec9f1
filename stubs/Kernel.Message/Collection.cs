// Stand-in for the maker's Kernel.Message library: a record of named, typed fields.
using System;
using System.Collections.Generic;

namespace Kernel.Message
{
    /// <summary>
    /// Fields keep their declaration order. Columns holds each field's declared type; a value is
    /// stored as given, so it keeps its own boxed type.
    /// </summary>
    public class Collection : FrameBase
    {
        private readonly ColumnSet _columns = new ColumnSet();
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public Collection() { }

        public Collection(string name) : base(name) { }

        public ColumnSet Columns
        {
            get { return _columns; }
        }

        public IEnumerable<string> Keys
        {
            get
            {
                foreach (Column column in _columns)
                {
                    yield return column.Name;
                }
            }
        }

        internal int Count
        {
            get { return _columns.Count; }
        }

        /// <summary>
        /// Reading a field that was never added throws KeyNotFoundException; writing one adds it,
        /// typed by the value.
        /// </summary>
        public object this[string name]
        {
            get
            {
                if (!_columns.Contains(name))
                {
                    throw new KeyNotFoundException("Field '" + name + "' not found in '" + Name + "'.");
                }
                return _values[name];
            }
            set
            {
                if (_columns.Contains(name))
                {
                    _values[name] = value;
                }
                else
                {
                    Add(name, value);
                }
            }
        }

        /// <summary>
        /// Adds a field holding the default of type (null for reference types).
        /// </summary>
        public void Add(string name, Type type)
        {
            Add(name, type, type.IsValueType ? Activator.CreateInstance(type) : null);
        }

        /// <summary>
        /// Adds a field; a name already present throws ArgumentException.
        /// </summary>
        public void Add(string name, Type type, object value)
        {
            _columns.Add(name, type);
            _values[name] = value;
        }

        public void Add(string name, object value)
        {
            Add(name, value == null ? typeof(object) : value.GetType(), value);
        }

        public bool ContainsKey(string name)
        {
            return _columns.Contains(name);
        }

        public override FrameBase Copy()
        {
            Collection copy = new Collection();
            CopyPropertiesTo(copy);
            foreach (Column column in _columns)
            {
                copy.Add(column.Name, column.Type, CopyValue(_values[column.Name]));
            }
            return copy;
        }
    }
}
