/*
 * Describes a package of sampled variables that can be enumerated as name-to-double-array pairs,
 * cloned and disposed. Values are read by variable name, by sample index, by an index range or by
 * an explicit index list, and each read can optionally pass a BasePackage.ComputeValueDelegate. A
 * package also carries a PackageDefinition, a version, raw bytes and settable unit and variable
 * managers. It can be sliced with GetPackage or grown with Add.
 */
using System;
using System.Collections.Generic;
using Kernel.Message;
using CommonUtilities.UOM;

namespace Burners.LogPackage
{
    public interface IPackage : IEnumerable<KeyValuePair<string, double[]>>, ICloneable, IDisposable
    {
        #region Properties
        int Version { get; }

        PackageDefinition Definition { get; }

        /// <summary>
        /// Sample counts are long, which is why every index argument in this interface is long too.
        /// </summary>
        long TotalSamples { get; }

        byte[] RawData { get; }

        UOMManager UOMManager { get; set; }

        IVarsManager VarsManager { get; set; }
        #endregion

        #region Methods
        bool Contains(string name);

        double GetValue(string name, long idx);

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

        void SetDefinition(PackageDefinition def);

        void Add(IPackage package);

        void Add(Kernel.Message.Composite model);

        #endregion
    }
}
