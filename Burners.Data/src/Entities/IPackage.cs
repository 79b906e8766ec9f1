/*
 * Describes a sampled data set that enumerates as pairs of a variable name and its array of
 * values, and carries a version, a definition, a sample count, raw bytes and settable unit and
 * variable managers. Values can be read by name, by sample index, by ranges of indexes or by sets
 * of names and indexes. Packages can be cut with GetPackage, cloned, merged with Add, and
 * disposed.
 */
using System;
using System.Collections.Generic;

using CommonUtilities.UOM;
using Kernel.Message;

namespace Burners.Data.Entities
{
    public interface IPackage : IEnumerable<KeyValuePair<string, double[]>>, ICloneable, IDisposable
    {
        int Version { get; }
        PackageDefinition Definition { get; }
        long TotalSamples { get; }
        byte[] RawData { get; }
        UOMManager UOMManager { get; set; }
        IVarsManager VarsManager { get; set; }

        bool Contains(string name);
        double GetValue(string name, long idx);

        /// <summary>
        /// Each GetValues overload takes an optional BasePackage.ComputeValueDelegate, which is
        /// null unless passed. The overloads return one sample across variables, one variable's
        /// values, or a dictionary keyed by variable name.
        /// </summary>
        double[] GetValues(long idx, BasePackage.ComputeValueDelegate computeDelegate = null);
        double[] GetValues(string name, BasePackage.ComputeValueDelegate computeDelegate = null);
        double[] GetValues(string name, long from, long to, BasePackage.ComputeValueDelegate computeDelegate = null);

        Dictionary<string, double[]> GetValues(long from, long to, BasePackage.ComputeValueDelegate computeDelegate = null);
        Dictionary<string, double[]> GetValues(string[] names, long from, long to, BasePackage.ComputeValueDelegate computeDelegate = null);

        Dictionary<string, double[]> GetValues(string[] names, BasePackage.ComputeValueDelegate computeDelegate = null);
        Dictionary<string, double[]> GetValues(long[] indexes, BasePackage.ComputeValueDelegate computeDelegate = null);
        Dictionary<string, double[]> GetValues(string[] names, long[] indexes, BasePackage.ComputeValueDelegate computeDelegate = null);

        Dictionary<string, double[]> Explode();

        IPackage GetPackage(long from, long to);
        void Add(IPackage package);
        void Add(Composite model);
    }
}
