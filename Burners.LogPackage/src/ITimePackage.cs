/*
 * Extends IPackage with one DateTime per sample, so ranges and single reads can be addressed by
 * time as well as by index. Each time-based read or slice comes in a pair of overloads, the second
 * taking TimePeekOption arguments that say how a requested time maps to a sample.
 */
using System;
using System.Collections.Generic;

namespace Burners.LogPackage
{
    /// <summary>
    /// Exact, LeftNearest and RightNearest are the three choices passed as opt, optFrom and optTo.
    /// </summary>
    public enum TimePeekOption { Exact, LeftNearest, RightNearest }
    public interface ITimePackage : IPackage, IEnumerable<KeyValuePair<string, double[]>>, ICloneable, IDisposable
    {
        #region Properties
        DateTime[] Timestamps { get; }
        #endregion

        #region Methods
        double[] GetValues(DateTime timestamp);
        double[] GetValues(DateTime timestamp, TimePeekOption opt);

        double[] GetValues(string name, DateTime from, DateTime to);
        double[] GetValues(string name, DateTime from, DateTime to, TimePeekOption optFrom, TimePeekOption optTo);

        Dictionary<string, double[]> GetValues(DateTime from, DateTime to);
        Dictionary<string, double[]> GetValues(DateTime from, DateTime to, TimePeekOption optFrom, TimePeekOption optTo);

        ITimePackage GetPackage(DateTime from, DateTime to);
        ITimePackage GetPackage(DateTime from, DateTime to, TimePeekOption optFrom, TimePeekOption optTo);

        DateTime[] GetTimestamps(long from, long to);
        DateTime[] GetTimestamps(DateTime from, DateTime to);
        DateTime[] GetTimestamps(DateTime from, DateTime to, TimePeekOption optFrom, TimePeekOption optTo);

        DateTime GetTimestamp(long idx);

        /// <summary>
        /// Samples arrive as raw bytes plus their timestamps, given as a params list.
        /// </summary>
        void AddSamples(byte[] rawdata, params DateTime[] timestamps);

        void Add(ITimePackage pack);
        #endregion
    }
}
