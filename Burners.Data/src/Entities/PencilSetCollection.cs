using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Burners.Data.Entities
{
    /// <summary>
    /// Pencil sets keyed by id, in the order they were added.
    /// </summary>
    public class PencilSetCollection : IEnumerable<PencilSet>
    {
        private readonly List<PencilSet> _sets = new List<PencilSet>();

        public int Count { get { return _sets.Count; } }

        /// <summary>
        /// The set with this id, or null.
        /// </summary>
        public PencilSet this[string id]
        {
            get { return _sets.Find(s => s.Id == id); }
        }

        /// <summary>
        /// A set with an id already present replaces the old one.
        /// </summary>
        public void Add(PencilSet pencilSet)
        {
            var idx = _sets.FindIndex(s => s.Id == pencilSet.Id);
            if (idx >= 0)
                _sets[idx] = pencilSet;
            else
                _sets.Add(pencilSet);
        }

        public void AddRange(IEnumerable<PencilSet> pencilSets)
        {
            foreach (var pset in pencilSets)
                Add(pset);
        }

        public void Remove(string id)
        {
            _sets.RemoveAll(s => s.Id == id);
        }

        public void Clear()
        {
            _sets.Clear();
        }

        public bool Contains(string id)
        {
            return this[id] != null;
        }

        public bool ContainsPath(string path)
        {
            return GetIdByPath(path) != null;
        }

        /// <summary>
        /// The id of the first set drawing the path, or null.
        /// </summary>
        public string GetIdByPath(string path)
        {
            foreach (var pset in _sets)
                if (pset[path] != null)
                    return pset.Id;
            return null;
        }

        public void CopyTo(PencilSet[] array, int arrayIndex)
        {
            _sets.CopyTo(array, arrayIndex);
        }

        public PencilSet[] ToArray()
        {
            return _sets.ToArray();
        }

        public IEnumerator<PencilSet> GetEnumerator()
        {
            return _sets.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Serialize(Stream stream)
        {
            var writer = new BinaryWriter(stream);
            writer.Write(_sets.Count);
            writer.Flush();
            foreach (var pset in _sets)
                pset.Serialize(stream);
        }

        /// <summary>
        /// Replaces the content with the sets read from the stream.
        /// </summary>
        public void Unserialize(Stream stream)
        {
            _sets.Clear();
            int count = new BinaryReader(stream).ReadInt32();
            for (int i = 0; i < count; i++)
                Add(PencilSet.Unserialize(stream));
        }
    }
}
