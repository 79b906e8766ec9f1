// Stand-in for the maker's Kernel.Message library: reads and writes tree values by path.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Kernel.Message
{
    /// <summary>
    /// A path is a dot-separated list of segments from a frame: Composite child keys, then a
    /// Collection field or a Properties key. A Table row is "[i]" (position), "[Col=v]" or
    /// "[A=x&amp;B=y]" (first row whose cells, in invariant text, equal the values; "{dot}" in a value
    /// stands for a dot, as the HMI writes "[Path=Burners{dot}B1]"), followed by ".Column". A path may also end at a frame or a row. A path naming nothing throws
    /// PathNotFoundException.
    /// </summary>
    public static class KernelMessageUtils
    {
        public static object GetValue(this FrameBase frame, string path)
        {
            return Locate(frame, path).Get();
        }

        public static void SetValue(this FrameBase frame, string path, object value)
        {
            Locate(frame, path).Set(value);
        }

        public static bool PathExist(this FrameBase frame, string path)
        {
            object value;
            return TryGetValue(frame, path, out value);
        }

        public static bool TryGetValue(this FrameBase frame, string path, out object value)
        {
            try
            {
                value = Locate(frame, path).Get();
                return true;
            }
            catch (PathNotFoundException)
            {
                value = null;
                return false;
            }
        }

        private static Slot Locate(FrameBase root, string path)
        {
            if (root == null)
            {
                throw new ArgumentNullException("root");
            }
            List<string> segments = Split(path);
            object node = root;
            Slot slot = new Slot(null, null, root);
            for (int i = 0; i < segments.Count; i++)
            {
                string segment = segments[i];
                bool last = i == segments.Count - 1;
                slot = Step(node, segment, last, path);
                node = slot.Get();
            }
            return slot;
        }

        private static Slot Step(object node, string segment, bool last, string path)
        {
            Composite composite = node as Composite;
            if (composite != null && composite.ContainsKey(segment))
            {
                return new Slot(composite, segment, composite[segment]);
            }
            Collection collection = node as Collection;
            if (last && collection != null && collection.ContainsKey(segment))
            {
                return new Slot(collection, segment, null);
            }
            Table table = node as Table;
            if (table != null && segment.StartsWith("[") && segment.EndsWith("]"))
            {
                int index = FindLine(table, segment.Substring(1, segment.Length - 2));
                if (index >= 0)
                {
                    return new Slot(table, index, table[index]);
                }
            }
            DataLine line = node as DataLine;
            if (last && line != null && line.Columns != null && line.Columns.Contains(segment))
            {
                return new Slot(line, segment, null);
            }
            FrameBase frame = node as FrameBase;
            if (last && frame != null && frame.Properties.ContainsKey(segment))
            {
                return new Slot(frame.Properties, segment, null);
            }
            throw new PathNotFoundException("Path '" + path + "' not found at '" + segment + "'.");
        }

        private static int FindLine(Table table, string key)
        {
            if (key.IndexOf('=') < 0)
            {
                int index;
                if (int.TryParse(key, NumberStyles.Integer, CultureInfo.InvariantCulture, out index) && index >= 0 && index < table.Count)
                {
                    return index;
                }
                return -1;
            }
            string[] conditions = key.Split('&');
            for (int i = 0; i < table.Count; i++)
            {
                DataLine line = table[i];
                bool match = true;
                foreach (string condition in conditions)
                {
                    int eq = condition.IndexOf('=');
                    string column = eq < 0 ? null : condition.Substring(0, eq);
                    if (eq < 0 || line.Columns == null || !line.Columns.Contains(column)
                        || Convert.ToString(line[column], CultureInfo.InvariantCulture) != condition.Substring(eq + 1).Replace("{dot}", "."))
                    {
                        match = false;
                        break;
                    }
                }
                if (match)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Splits on dots outside brackets, so "[Value=1.5]" stays one segment. An empty path has
        /// no segment and names the frame itself.
        /// </summary>
        private static List<string> Split(string path)
        {
            List<string> segments = new List<string>();
            if (string.IsNullOrEmpty(path))
            {
                return segments;
            }
            StringBuilder current = new StringBuilder();
            int depth = 0;
            foreach (char c in path)
            {
                if (c == '[') { depth++; }
                else if (c == ']') { depth--; }
                if (c == '.' && depth == 0)
                {
                    segments.Add(current.ToString());
                    current.Length = 0;
                }
                else
                {
                    current.Append(c);
                }
            }
            segments.Add(current.ToString());
            return segments;
        }

        /// <summary>
        /// Where a path ends: a child of a composite, a field of a collection, a property, a row
        /// of a table or a cell of a row.
        /// </summary>
        private sealed class Slot
        {
            private readonly object _owner;
            private readonly object _key;
            private readonly object _node;

            public Slot(object owner, object key, object node)
            {
                _owner = owner;
                _key = key;
                _node = node;
            }

            public object Get()
            {
                if (_owner is Collection) { return ((Collection)_owner)[(string)_key]; }
                if (_owner is DataLine) { return ((DataLine)_owner)[(string)_key]; }
                if (_owner is Dictionary<string, object>) { return ((Dictionary<string, object>)_owner)[(string)_key]; }
                return _node;
            }

            public void Set(object value)
            {
                if (_owner is Collection) { ((Collection)_owner)[(string)_key] = value; }
                else if (_owner is DataLine) { ((DataLine)_owner)[(string)_key] = value; }
                else if (_owner is Dictionary<string, object>) { ((Dictionary<string, object>)_owner)[(string)_key] = value; }
                else if (_owner is Composite && value is FrameBase)
                {
                    ((Composite)_owner)[(string)_key] = (FrameBase)value;
                    ((FrameBase)value).Name = (string)_key;
                }
                else if (_owner is Table && value is DataLine)
                {
                    Table table = (Table)_owner;
                    int index = (int)_key;
                    table.RemoveAt(index);
                    table.Insert(index, (DataLine)value);
                }
                else
                {
                    throw new PathNotFoundException("No value can be set at this path.");
                }
            }
        }
    }
}
