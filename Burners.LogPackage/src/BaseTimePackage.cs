using System;
using System.Collections;
using System.Collections.Generic;
using Kernel.Message;

namespace Burners.LogPackage {
    public abstract class BaseTimePackage : BasePackage, ITimePackage {
        public BaseTimePackage(int version, PackageDefinition definition, byte[] rawData) : base(version, definition, rawData) {
        }

        public BaseTimePackage(Composite model) : base(model) {
        }

        public abstract override IPackage GetPackage(long from, long to);

        public abstract override object Clone();


        #region DateTime Getter Methods

        public abstract DateTime[] Timestamps {get;}

        /// <summary>
        /// Busca pelo indice em que o DateTime se encontra na Lista de Timestamp.
        /// </summary>
        /// <param name="timestamps"></param>
        /// <param name="date"></param>
        /// <param name="opt">If the timestamp cannot be found: Exact - return -1;
        /// L/R-Nearest - returns the closest timestamp to the right or to the left,.</param>
        /// <returns></returns>
        protected int GetDateTimeIdx(DateTime[] timestamps, DateTime date, TimePeekOption opt) {
            // The timestamps must be sorted ascending for the binary search to be valid. An exact
            // match is returned whatever the option.
            int idx = Array.BinarySearch(timestamps, date);

            if (idx < 0) {
                idx = ~idx; // The binarysearch returns a negative value when it didn't find any exactly match, so we use its complement (~idx) to get the insertion position.

                switch (opt) {
                    case TimePeekOption.Exact:
                        return -1;
                    case TimePeekOption.LeftNearest: {
                            // A date before the first timestamp is clamped to index 0 with
                            // LeftNearest, so it picks the first sample, not one to its left.
                            idx = idx == 0 ? 0 : idx - 1;
                        }
                        break;

                    case TimePeekOption.RightNearest: {
                            // A date after the last timestamp is clamped to the last index with
                            // RightNearest.
                            idx = idx == timestamps.Length ? timestamps.Length - 1 : idx;
                        }
                        break;
                }
            }

            return idx;
        }

        /// <summary>
        /// Remove from the package the timestamps and values outside of the a time period.
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        protected virtual byte[] CropRawData(DateTime from, DateTime to) {
            return CropRawData(from, to, TimePeekOption.Exact, TimePeekOption.Exact);
        }

        /// <summary>
        /// Remove from the package the timestamps and values outside of the a time period.
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="optFrom">If the value is not found in the BinarySearch table, can peek to Left- or Right-nearest time stamp</param>
        /// <param name="optTo">If the value is not found in the BinarySearch table, can peek to Left- or Right-nearest time stamp</param>
        /// <returns></returns>
        protected virtual byte[] CropRawData(DateTime from, DateTime to, TimePeekOption optFrom, TimePeekOption optTo) {
            // For both dates, a miss with the Exact option throws instead of cropping to a partial
            // range.
            var all_timestamps = Timestamps;
            if (all_timestamps == null) {
                return null;
            }

            int fromIdx = GetDateTimeIdx(all_timestamps, from, optFrom);
            if (fromIdx < 0) {
                throw new InvalidOperationException("From date: " + from.ToString() + " not found in package timestamps.");
            }

            int toIdx = GetDateTimeIdx(all_timestamps, to, optTo);
            if (toIdx < 0) {
                throw new InvalidOperationException("To date: " + to.ToString() + " not found in package timestamps.");
            }

            return base.CropRawData(fromIdx, toIdx);
        }

        #endregion

        #region Status Getter Methods

        /// <param name="timestamp"></param>
        /// <returns></returns>
        public double[] GetValues(DateTime timestamp) {
            return GetValues(timestamp, TimePeekOption.Exact);
        }

        /// <param name="timestamp"></param>
        /// <param name="opt">If the <paramref name="timestamp"/> is not found using a BinarySearch,
        /// declare to try look up to a timestamp at left or right.</param>
        /// <returns></returns>
        public double[] GetValues(DateTime timestamp, TimePeekOption opt) {
            var timestamps = Timestamps;
            if (timestamps == null) {
                return null;
            }

            int idx = GetDateTimeIdx(timestamps, timestamp, opt);

            if (idx < 0) {
                // The message shows the index, always -1 here, not the timestamp that was asked
                // for.
                throw new InvalidOperationException("Timestamp: " + idx + " not found in package timestamps.");
            }

            return GetValues(idx, null);
        }

        public double[] GetValues(string name, DateTime from, DateTime to) {
            return GetValues(name, from, to, TimePeekOption.Exact, TimePeekOption.Exact);
        }

        public double[] GetValues(string name, DateTime from, DateTime to, TimePeekOption optFrom, TimePeekOption optTo) {
            var timestamps = Timestamps;
            if (timestamps == null) {
                return null;
            }

            int fromidx = GetDateTimeIdx(timestamps, from, optFrom);

            if (fromidx < 0) {
                throw new InvalidOperationException("From date: " + from.ToString() + " not found in package timestamps.");
            }

            int toidx = GetDateTimeIdx(timestamps, to, optTo);

            if (toidx < 0) {
                throw new InvalidOperationException("To date: " + to.ToString() + " not found in package timestamps.");
            }

            return GetValues(name, fromidx, toidx);
        }

        public Dictionary<string, double[]> GetValues(DateTime from, DateTime to) {
            return GetValues(from, to, TimePeekOption.Exact, TimePeekOption.Exact);
        }

        public Dictionary<string, double[]> GetValues(DateTime from, DateTime to, TimePeekOption optFrom, TimePeekOption optTo) {
            var timestamps = Timestamps;
            if (timestamps == null) {
                return null;
            }

            int fromidx = GetDateTimeIdx(timestamps, from, optFrom);

            if (fromidx < 0) {
                throw new InvalidOperationException("From date: " + from.ToString() + " not found in package timestamps.");
            }

            int toidx = GetDateTimeIdx(timestamps, to, optTo);

            if (toidx < 0) {
                throw new InvalidOperationException("To date: " + to.ToString() + " not found in package timestamps.");
            }

            return GetValues(fromidx, toidx);
        }

        #endregion


        #region Timestamp Getter Methods

        /// <summary>
        /// The bounds are inclusive at both ends. An index out of range throws
        /// IndexOutOfRangeException.
        /// </summary>
        public DateTime[] GetTimestamps(long from, long to) {
            var all_time = Timestamps;

            List<DateTime> part_time = new List<DateTime>();
            for (long idx = from; idx <= to; idx++) {
                part_time.Add(all_time[idx]);
            }

            return part_time.ToArray();
        }

        public DateTime[] GetTimestamps(DateTime from, DateTime to) {
            return GetTimestamps(from, to, TimePeekOption.Exact, TimePeekOption.Exact);
        }

        /// <summary>
        /// An Exact miss of the from date gives -1 here, and that reaches the index overload, which throws
        /// IndexOutOfRangeException instead of InvalidOperationException.
        /// </summary>
        public DateTime[] GetTimestamps(DateTime from, DateTime to, TimePeekOption optFrom, TimePeekOption optTo) {
            int fromIdx = GetDateTimeIdx(Timestamps, from, optFrom);
            int toIdx = GetDateTimeIdx(Timestamps, to, optTo);
            if (toIdx < 0) {
                throw new InvalidOperationException("To date: " + to.ToString() + " not found in package timestamps.");
            }

            return GetTimestamps(fromIdx, toIdx);
        }

        public DateTime GetTimestamp(long idx) {
            return Timestamps[idx];
        }

        #endregion

        public abstract ITimePackage GetPackage(DateTime from, DateTime to);
        public abstract ITimePackage GetPackage(DateTime from, DateTime to, TimePeekOption optFrom, TimePeekOption optTo);
        public abstract void AddSamples(byte[] rawdata, params DateTime[] timestamps);
        public abstract void Add(ITimePackage pack);

        public IEnumerator GetEnumerator() {
            return base.GetEnumerator();
        }
    }
}
