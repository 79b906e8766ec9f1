/*
 * Collects the raw data records of one heat in memory, each stamped with its millisecond offset
 * from the start time, and packs them into a "HeatLog" Composite, either as plain bytes (GetLog)
 * or deflate-compressed (GetZippedLog). Add takes its offset from the current Timestamp, so the
 * caller moves Timestamp forward before each Add. Both export methods write the same properties, a
 * Timespan block of doubles and a RawData block of concatenated records. Serialization stores the
 * records and offsets, and deserialization rebuilds Timestamp from the last stored offset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Burners.LogPackage;
using Kernel.Message;
using System.IO;
using System.Runtime.Serialization;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace Burners.DataServer
{
    [System.Serializable()]
    public sealed class HeatLogState : IDisposable, ISerializable
    {
        private int _version;
        private PackageDefinition _definition;
        private DateTime _utcTimestamp;
        private DateTime _utcStartTime;
        /// <summary>
        /// Byte[] records in arrival order; null until the first Add.
        /// </summary>
        private ArrayList _array;
        /// <summary>
        /// Parallel to _array: entry i is the millisecond offset of record i from _utcStartTime.
        /// </summary>
        private List<double> _steps;
        private bool _wld_in_heat;
        /// <summary>
        /// Counts Add calls and is the divisor for the exported Increment.
        /// </summary>
        private int _count;

        public int Count { get { return _count; } }
		/// <summary>
		/// Stored as "wlDetected"; it is restored only for objects whose version is 2 or higher.
		/// </summary>
		public bool AVD_InHeat { get { return _wld_in_heat; } set { _wld_in_heat = value; } }
        public Package LastPackage
        {
            get
            {
                if (_array != null && _array.Count>0)
                {
                    // Builds a new Package from the newest record on every read, passing 2 as the
                    // first argument; before the first Add this returns null.
                    Package package = new Package(2, _definition, (byte[])_array[_array.Count-1]);
                    return package;
                }
                return null;
            }
        }

        public HeatLogState(int version, PackageDefinition definition, DateTime utcStartTime)
        {
            _version = version;
            _definition = definition;
            // Both begin at the same instant, so a record added before Timestamp is moved gets
            // offset 0.
            _utcStartTime = _utcTimestamp = utcStartTime;
        }

        public DateTime Timestamp { get { return _utcTimestamp; } set { _utcTimestamp = value; } }
        public DateTime StartTime { get { return _utcStartTime; } }

        /// <summary>
        /// BinaryWriter writes each UInt16 as two little-endian bytes, so {0x0102, 3} becomes the
        /// bytes 02 01 03 00.
        /// </summary>
        public void Add(UInt16[] data)
        {
            var ms = new MemoryStream();
            var bw = new BinaryWriter(ms);
            
            foreach (var d in data)
            {
                bw.Write(d);
               
            }
            Add(ms.ToArray());
        }

        public void Add(Byte[] buffer)
        {
            if (_array == null)
            {
                _array = new ArrayList();
                _steps = new List<double>();
            }

            _array.Add(buffer); // bytes
            // Example: start 10:00:00.000 and Timestamp 10:00:01.500 store 1500.
            _steps.Add(Timestamp.Subtract(_utcStartTime).TotalMilliseconds); 
            _count++;
        }

        /// <summary>
        /// Needs at least one Add first, because _steps and _array stay null until then.
        /// </summary>
        public bool GetLog(out Composite log)
        {
            log = new Composite("HeatLog");
            log.Properties.Add("Version", _version);
            log.Properties.Add("Definition", _definition.XmlDefinition);
            log.Properties.Add("StartTime", _utcStartTime);
            System.TimeSpan diff1 = Timestamp - _utcStartTime; // timestamp of last packet recieved
            log.Properties.Add("Duration", diff1.TotalSeconds);
            // Mean spacing between records, for example 60 s over 120 records gives 500 ms; with
            // _count 0 the double division yields NaN or infinity rather than throwing.
            double increment = diff1.TotalMilliseconds / _count;
            log.Properties.Add("Increment", increment);

            Binary timespan = new Binary();

            MemoryStream ms = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(ms);
            // Eight bytes per record, in record order, so n records give 8n bytes.
            foreach (double ind in _steps) // load time span for each chunk of data
            {
                double ms_time = ind;
                writer.Write(ms_time);
            }
            timespan.Memory = ms.ToArray();

            log.Add("Timespan", timespan);

            Binary data = new Binary();
            MemoryStream mb = new MemoryStream();

            // Records are joined with no separators or length prefixes.
            foreach (Object item in _array) // convert to byte array
            {
                Byte[] b = (Byte[])item;
                mb.Write(b, 0, b.Length);
            }

            data.Memory = mb.ToArray();
            log.Add("RawData", data);

            return true;
        }


         /// <summary>
         /// Same layout as GetLog, except that only RawData is deflated; Timespan stays
         /// uncompressed.
         /// </summary>
         public bool GetZippedLog(out Composite log)
        {
            log = new Composite("HeatLog");
            log.Properties.Add("Version", _version);
            log.Properties.Add("Definition", _definition.XmlDefinition);
            log.Properties.Add("StartTime", _utcStartTime);
            System.TimeSpan diff1 = Timestamp - _utcStartTime;
            log.Properties.Add("Duration", diff1.TotalSeconds);
            double increment = diff1.TotalMilliseconds / _count;
            log.Properties.Add("Increment", increment);

            Binary timespan = new Binary();

            MemoryStream ms = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(ms);
            foreach (double ind in _steps) // load time span for each chunk of data
            {
                double ms_time = ind;
                writer.Write(ms_time);
            }
            timespan.Memory = ms.ToArray();

            log.Add("Timespan", timespan);

            Binary data = new Binary();
            MemoryStream mb = new MemoryStream();

            foreach (Object item in _array) // convert to byte array
            {
                Byte[] b = (Byte[])item;
                mb.Write(b, 0, b.Length);
            }
            using (MemoryStream destinationArchive = new MemoryStream())
            {
                // SharpZipLib compression level 3 on its 0 to 9 scale.
                Deflater deflater = new Deflater(3);
                {
                    using (DeflaterOutputStream deflaterOutputStream = new DeflaterOutputStream(destinationArchive, deflater))
                    {
                        try
                        {
                            deflaterOutputStream.Write(mb.ToArray(), 0, (int)mb.Length);
                            deflaterOutputStream.Flush();
                            // Finish flushes the remaining compressed output and the stream
                            // trailer, so destinationArchive holds a complete deflate stream
                            // before it is read.
                            deflaterOutputStream.Finish();
                        }
                        catch
                        {
                            // If compression throws, the uncompressed bytes are stored instead and
                            // false tells the caller that RawData is not deflated.
                            data.Memory = mb.ToArray();
                            log.Add("RawData", data);
                            return false;
                        }
                        data.Memory = destinationArchive.ToArray();
                        log.Add("RawData", data);
                        return true;
                    }
                }
            }
        }

        #region IDisposable Members

        private bool disposed = false;
     
     
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.//убираем из списка на удаление
            GC.SuppressFinalize(this);
        }
     
     
        /// <summary>
        /// Releases only the record list; _steps and the other fields are kept.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    _array = null;
                }
            }
        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Timestamp is not stored, so it is rebuilt as start plus the last offset; for example, a
        /// last step of 90000 ms gives start plus 90 s.
        /// </summary>
        public HeatLogState(SerializationInfo info, StreamingContext context)
        {
            _definition = (PackageDefinition) info.GetValue("definition", typeof(PackageDefinition));
            _version = info.GetInt32("version");
            _utcStartTime = info.GetDateTime("startTime");
            _count = info.GetInt32("count");
            _array = (ArrayList) info.GetValue("array", typeof (ArrayList));
            _steps = (List<double>) info.GetValue("steps", typeof (List<double>));
            _utcTimestamp = _utcStartTime;
            if (_steps != null && _steps.Count > 0)
                _utcTimestamp = _utcStartTime.AddMilliseconds(_steps[_steps.Count - 1]);
            if (_version >= 2)
            {
                _wld_in_heat = info.GetBoolean("wlDetected");
            }
        }

        /// <summary>
        /// wlDetected is written for every version, but the serialization constructor reads it back
        /// only when version is 2 or higher.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("definition", _definition);
            info.AddValue("version", _version);
            info.AddValue("startTime", _utcStartTime);
            info.AddValue("count", _count);
            info.AddValue("array", _array, typeof(ArrayList));
            info.AddValue("steps", _steps, typeof(List<double>));
            info.AddValue("wlDetected", _wld_in_heat);
        }

        #endregion
    }
}
