/*
 * Extends the package contract with a timestamp per sample, so samples, values and sub-packages
 * can be picked by DateTime as well as by index. The time-based overloads that take TimePeekOption
 * values set how each bound of the time range is matched. AddSamples appends raw bytes together
 * with their timestamps.
 */
using System;
using System.Collections.Generic;

namespace Burners.Data.Entities
{
    public interface ITimePackage : IPackage
    {
        DateTime[] Timestamps { get; }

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

        void AddSamples(byte[] rawdata, params DateTime[] timestamps);
        void Add(ITimePackage pack);
    }

    /// <summary>
    /// Its three values are named Exact, LeftNearest and RightNearest, and are numbered 0 to 2. The
    /// time lookups above take one such value for each bound.
    /// </summary>
    public enum TimePeekOption
    {
        Exact = 0,
        LeftNearest = 1,
        RightNearest = 2
    }
}
