/*
 * Keeps a list of timestamps alongside the raw sample bytes held by the base package, one
 * timestamp per sample. The model constructor rebuilds the list from a start time plus a stream of
 * millisecond offsets. AddSamples and Add append bytes and timestamps together under _syncObj, and
 * GetPackage copies an index range of both into a new package.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Kernel.Message;
using System.Security.Permissions;

namespace Burners.LogPackage {
    public class TimePackage : BaseTimePackage {
        /// <summary>
        /// Holds one entry per sample, in the same order as the raw data.
        /// </summary>
        protected List<DateTime> _timestamps;

        public TimePackage(int version, PackageDefinition definition) : base(version, definition, new byte[] { }) {
            _timestamps = new List<DateTime>();
        }

        public TimePackage(Composite model) : base(model) {
            _timestamps = new List<DateTime>();

            if (!model.Properties.ContainsKey("StartTime")) {
                throw new ArgumentException("StartTime property did not found in model.");
            }

            if (!model.ContainsKey("Timespan")) {
                throw new ArgumentException("Timespan Binary submodel did not found in model.");
            }

            DateTime startTime = (DateTime)model.Properties["StartTime"];

            Binary timespanModel = model["Timespan"] as Binary;

            BinaryReader br = new BinaryReader(new MemoryStream(timespanModel.Memory));

            // Reads TotalSamples doubles, each a millisecond offset from StartTime; a shorter
            // stream throws EndOfStreamException.
            for (long cnt = 0; cnt < TotalSamples; cnt++) {
                double msecs = br.ReadDouble();
                DateTime day = startTime.AddMilliseconds(msecs);
                _timestamps.Add(day);
            }
        }

        public override object Clone() {
            return GetPackage(0, TotalSamples - 1);
        }

        public override DateTime[] Timestamps {
            get {
                lock (_syncObj) {
                    // Returns a copy taken under the lock, so callers can search it while samples
                    // are being added.
                    return _timestamps.ToArray();
                }
            }
        }

        public override IPackage GetPackage(long from, long to) {
            var pkg = new TimePackage(Version, Definition);

            var timestamps = GetTimestamps(from, to);
            var rawdata = base.CropRawData(from, to);

            pkg.AddSamples(rawdata, timestamps);

            return pkg;
        }

        public override ITimePackage GetPackage(DateTime from, DateTime to) {
            return GetPackage(from, to, TimePeekOption.Exact, TimePeekOption.Exact);
        }

        public override ITimePackage GetPackage(DateTime from, DateTime to, TimePeekOption optFrom, TimePeekOption optTo) {
            int fromIdx = GetDateTimeIdx(Timestamps, from, optFrom);
            int toIdx = GetDateTimeIdx(Timestamps, to, optTo);

            return (TimePackage)GetPackage(fromIdx, toIdx);
        }

        public override void AddSamples(byte[] rawdata, params DateTime[] timestamps) {
            var fields_count = timestamps.Length;
            // Each sample takes two bytes per field. With FieldsCount 10, three timestamps need 60
            // bytes, and since the division truncates, 61 bytes also pass.
            if (fields_count != rawdata.Length / (Definition.FieldsCount * 2)) {
                throw new ArgumentException("rawdata lenght do not match with number of timestamps.");
            }

            lock (_syncObj) {
                // New bytes always go at the end, whatever position an earlier read left.
                _rawData.Position = _rawData.Length;
                _rawData.Write(rawdata, 0, rawdata.Length);
                _timestamps.AddRange(timestamps);
            }
        }

        public override void Add(ITimePackage pack) {
            // Timestamps are added after the base data under the same lock but with no sort, so a
            // pack that starts earlier breaks the order that the binary search relies on.
            lock (_syncObj) {
                base.Add((IPackage)pack);
                _timestamps.AddRange(pack.Timestamps);
            }
        }
    }
}
