/*
 * Groups the pencils of one axis with that axis' settings, held in a VarConfig this set owns. The
 * constructors copy the given settings into it rather than keeping the given object, and its
 * ConfigurationChange is raised again with the set as sender. Pencils are matched by path, so
 * adding one for an existing path replaces it in place. Serialize writes the settings line and
 * then each pencil, and Unserialize rebuilds a set in that same order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Burners.LogPackage;

namespace Burners.Data.Entities
{
    /// <summary>
    /// The pencils drawn on one axis, with the axis' display settings. The settings members
    /// forward to VarConfig; the pencils are kept in the order they were added, one per path.
    /// </summary>
    public class PencilSet : IVarConfigurable, IEnumerable<Pencil>
    {
        private readonly VarConfig _varConfig;
        private readonly List<Pencil> _pencils = new List<Pencil>();

        public PencilSet(string id)
            : this(id, (IVarConfigurable)null)
        {
        }

        public PencilSet(string id, IVarConfigurable varConfig)
        {
            // VarConfig's constructor copies the settings when varConfig is not null; with null
            // the set starts from VarConfig's defaults.
            _varConfig = new VarConfig(id, varConfig);
            _varConfig.ConfigurationChange += delegate(object sender, EventArgs e)
            {
                // Re-raised with the set as sender, so listeners see the PencilSet rather than its
                // inner VarConfig.
                if (ConfigurationChange != null)
                    ConfigurationChange(this, e);
            };
        }

        public PencilSet(IVarConfigurable varConfig, params Pencil[] pencils)
            : this(varConfig.Id, varConfig)
        {
            foreach (var pencil in pencils)
                Add(pencil);
        }

        public PencilSet(string id, PencilSet pencilSet)
            : this(id, pencilSet.VarConfig)
        {
            // Each pencil is rebuilt through the Pencil constructor instead of adding the same
            // instance.
            foreach (var pencil in pencilSet.Pencils)
                Add(new Pencil(pencil.Path, pencil));
        }

        public IVarConfigurable VarConfig { get { return _varConfig; } }

        /// <summary>
        /// ToArray returns a new array, so changing it does not change the set.
        /// </summary>
        public Pencil[] Pencils { get { return _pencils.ToArray(); } }

        public int Count { get { return _pencils.Count; } }

        public string[] Paths
        {
            get { return _pencils.ConvertAll(p => p.Path).ToArray(); }
        }

        /// <summary>
        /// The pencil of the path, or null.
        /// </summary>
        public Pencil this[string path]
        {
            get { return _pencils.Find(p => p.Path == path); }
        }

        /// <summary>
        /// A pencil for a path already in the set replaces the old one.
        /// </summary>
        public void Add(Pencil pencil)
        {
            var idx = _pencils.FindIndex(p => p.Path == pencil.Path);
            // Replacing at the found index keeps the pencil's place in the drawing order.
            if (idx >= 0)
                _pencils[idx] = pencil;
            else
                _pencils.Add(pencil);
        }

        public void Remove(string path)
        {
            // RemoveAll removes every match; since Add keeps one pencil per path, that is at most
            // one.
            _pencils.RemoveAll(p => p.Path == path);
        }

        public bool Contains(string path)
        {
            return _pencils.Exists(p => p.Path == path);
        }

        public IEnumerator<Pencil> GetEnumerator()
        {
            // Enumerates the live list; adding or removing pencils during the loop makes List
            // throw InvalidOperationException.
            return _pencils.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #region IVarConfigurable

        public event EventHandler ConfigurationChange;

        public string Id { get { return _varConfig.Id; } }
        public int Version { get { return _varConfig.Version; } }
        public bool Auto { get { return _varConfig.Auto; } set { _varConfig.Auto = value; } }
        public double MinLimit { get { return _varConfig.MinLimit; } set { _varConfig.MinLimit = value; } }
        public double MaxLimit { get { return _varConfig.MaxLimit; } set { _varConfig.MaxLimit = value; } }
        public double StepValue { get { return _varConfig.StepValue; } set { _varConfig.StepValue = value; } }
        public string Format { get { return _varConfig.Format; } set { _varConfig.Format = value; } }
        public string Units { get { return _varConfig.Units; } set { _varConfig.Units = value; } }
        public double FreqFilter { get { return _varConfig.FreqFilter; } set { _varConfig.FreqFilter = value; } }
        public bool IsY2Axis { get { return _varConfig.IsY2Axis; } set { _varConfig.IsY2Axis = value; } }
        public bool ShowInAxis { get { return _varConfig.ShowInAxis; } set { _varConfig.ShowInAxis = value; } }
        public double LES { get { return _varConfig.LES; } set { _varConfig.LES = value; } }
        public double LEI { get { return _varConfig.LEI; } set { _varConfig.LEI = value; } }
        public bool ShowLimits { get { return _varConfig.ShowLimits; } set { _varConfig.ShowLimits = value; } }
        public double L2SL { get { return _varConfig.L2SL; } set { _varConfig.L2SL = value; } }
        public double U2SL { get { return _varConfig.U2SL; } set { _varConfig.U2SL = value; } }

        public void SetConfiguration(IVarConfigurable varConfig)
        {
            _varConfig.SetConfiguration(varConfig);
        }

        public IVarConfigurable SetConfiguration(string name, object value)
        {
            // Returns the set, not the inner VarConfig, so chained calls keep working on the set.
            _varConfig.SetConfiguration(name, value);
            return this;
        }

        public void SuspendNotifications()
        {
            _varConfig.SuspendNotifications();
        }

        public void ResumeNotifications()
        {
            _varConfig.ResumeNotifications();
        }

        public IVarConfigurable Copy()
        {
            // Goes through the copying constructor, so the copy has its own VarConfig and rebuilt
            // pencils.
            return new PencilSet(Id, this);
        }

        public override string ToString()
        {
            return Id;
        }

        #endregion

        #region Serialize

        /// <summary>
        /// Writes the settings line of VarConfig, then the pencils with Pencil.Serialize.
        /// </summary>
        public void Serialize(Stream stream)
        {
            var writer = new BinaryWriter(stream);
            // The VarConfig line has no L2SL or U2SL field, so those two settings are not written.
            writer.Write(_varConfig.ToString());
            writer.Write(_pencils.Count);
            // Flushed before the pencils write to the same stream, so the count comes before them.
            writer.Flush();
            foreach (var pencil in _pencils)
                pencil.Serialize(stream);
        }

        public static PencilSet Unserialize(Stream stream)
        {
            var reader = new BinaryReader(stream);
            // Qualified because inside this class the simple name VarConfig means the property.
            var config = Entities.VarConfig.Parse(reader.ReadString());
            var pset = new PencilSet(config.Id, config);
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
                pset.Add(Pencil.Unserialize(stream));
            return pset;
        }

        #endregion
    }
}
