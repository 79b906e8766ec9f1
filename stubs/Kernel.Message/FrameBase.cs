// Stand-in for the maker's Kernel.Message library: the base node of the message tree.
using System.Collections.Generic;

namespace Kernel.Message
{
    /// <summary>
    /// A named node of a message tree. The name is kept in Properties["Name"], so a rename through
    /// either Name or the property bag is the same thing.
    /// </summary>
    public abstract class FrameBase
    {
        private readonly Dictionary<string, object> _properties = new Dictionary<string, object>();
        private readonly object _syncRoot = new object();

        protected FrameBase() { }

        protected FrameBase(string name)
        {
            Name = name;
        }

        public string Name
        {
            get
            {
                object name;
                return _properties.TryGetValue("Name", out name) ? name as string : null;
            }
            set { _properties["Name"] = value; }
        }

        public Dictionary<string, object> Properties
        {
            get { return _properties; }
        }

        public object SyncRoot
        {
            get { return _syncRoot; }
        }

        /// <summary>
        /// A deep copy: the copy shares no node, row or array with this frame.
        /// </summary>
        public abstract FrameBase Copy();

        protected void CopyPropertiesTo(FrameBase target)
        {
            foreach (KeyValuePair<string, object> pair in _properties)
            {
                target._properties[pair.Key] = CopyValue(pair.Value);
            }
        }

        internal static object CopyValue(object value)
        {
            if (value is FrameBase)
            {
                return ((FrameBase)value).Copy();
            }
            if (value is System.Array)
            {
                return ((System.Array)value).Clone();
            }
            return value;
        }
    }
}
