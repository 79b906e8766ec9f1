// Stand-in for the maker's Kernel.Message library: an ordered container of named frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Kernel.Message
{
    /// <summary>
    /// Children keep their insertion order and are found by the key they were added under, even
    /// when the child is renamed afterwards.
    /// </summary>
    public class Composite : FrameBase, IEnumerable<FrameBase>
    {
        private readonly List<string> _keys = new List<string>();
        private readonly Dictionary<string, FrameBase> _children = new Dictionary<string, FrameBase>();

        public Composite() { }

        public Composite(string name) : base(name) { }

        public int Count
        {
            get { return _keys.Count; }
        }

        internal IList<string> Keys
        {
            get { return _keys.AsReadOnly(); }
        }

        public FrameBase this[string name]
        {
            get
            {
                FrameBase child;
                if (!_children.TryGetValue(name, out child))
                {
                    throw new KeyNotFoundException("Frame '" + name + "' not found in '" + Name + "'.");
                }
                return child;
            }
            set
            {
                if (_children.ContainsKey(name))
                {
                    _children[name] = value;
                }
                else
                {
                    Add(name, value);
                }
            }
        }

        public FrameBase this[int index]
        {
            get { return _children[_keys[index]]; }
        }

        /// <summary>
        /// Adds a child under name, which also becomes the child's Name. A name already present
        /// throws ArgumentException.
        /// </summary>
        public void Add(string name, FrameBase frame)
        {
            if (frame == null)
            {
                throw new ArgumentNullException("frame");
            }
            _children.Add(name, frame);
            _keys.Add(name);
            frame.Name = name;
        }

        public bool ContainsKey(string name)
        {
            return name != null && _children.ContainsKey(name);
        }

        public bool Remove(FrameBase frame)
        {
            for (int i = 0; i < _keys.Count; i++)
            {
                if (ReferenceEquals(_children[_keys[i]], frame))
                {
                    _children.Remove(_keys[i]);
                    _keys.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        public void Clear()
        {
            _keys.Clear();
            _children.Clear();
        }

        public override FrameBase Copy()
        {
            Composite copy = new Composite();
            CopyPropertiesTo(copy);
            foreach (string key in _keys)
            {
                FrameBase child = _children[key].Copy();
                copy._children.Add(key, child);
                copy._keys.Add(key);
            }
            return copy;
        }

        public IEnumerator<FrameBase> GetEnumerator()
        {
            foreach (string key in _keys)
            {
                yield return _children[key];
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
