/*
 * Parses a binary trend log from a seekable stream into the inherited Columns and Samples.
 * ReadHeader reads fixed fields, two epoch-second times, a source string and the trend names. It
 * makes each name a float column, adds one trailing timestamp column and saves the offset where
 * samples begin. ReadData reads each sample's floats, then timestamp records that fill each row's
 * timestamp slot in order, then a trailing 32-bit value. Read runs both, and ReadData runs
 * ReadHeader itself while HeaderRead is false.
 */
using System.Data;
using System.Globalization;
using System;
using System.IO;
using System.Linq;
using System.Text;
using LogProcessor.Core.Configuration;
using System.Data.Common;
using LogProcessor.Core.IO;

namespace LogProcessor.Rph.IO
{
    public class RphLogReader : LogReader
    {       
        uint MAGIC_NUMBER = 0;
        uint ARCHIVE_TYPE = 0;
        uint startIsoTotalSeconds = 0;
        uint endIsoTotalSeconds = 0;
        uint TIME_SCAN = 0;
        string SOURCE = "";

        ushort numberOfTrends = 0;
        ushort timeStampsCount = 0;
        int totals = 0;
        /// <summary>
        /// Stream offset just past the header, so ReadData can start there wherever other reads
        /// left the stream.
        /// </summary>
        long _dataPosition = 0;

        public RphLogReader(string filename)
            : base(File.OpenRead(filename))
        {
        }

        public RphLogReader(Stream stream)
            : base(stream)
        {
        }

        /// <summary>
        /// Set only as the last step of ReadHeader, so a header that fails to parse leaves it
        /// false.
        /// </summary>
        public bool HeaderRead { get; protected set; }

        /// <summary>
        /// Rows hold the float values first and the DateTime at the index equal to the trend count;
        /// that slot stays null when the file has fewer timestamp records than samples.
        /// </summary>
        public object[] this[int idx]
        {
            get { return Samples[idx]; }
        }

        public DateTime StartTime { get; protected set; }

        public DateTime EndTime { get; protected set; }

        public void ReadHeader()
        {
            this.BaseStream.Seek(0, SeekOrigin.Begin);
            MAGIC_NUMBER = ReadUInt32();
            ARCHIVE_TYPE = ReadUInt32();
            startIsoTotalSeconds = ReadUInt32();
            StartTime = GetDateTime(startIsoTotalSeconds, 0);
            endIsoTotalSeconds = ReadUInt32();
            EndTime = GetDateTime(endIsoTotalSeconds, 0);
            TIME_SCAN = ReadUInt32();
            SOURCE = ReadString(this);
            numberOfTrends = ReadUInt16();                      
            int d = 0;

            // Duplicate names get a numeric suffix: with trends A, A, A the second yields A1 and
            // the third A2, because the counter d is shared across all trends and never reset;
            // suffixed names are built from the raw trend name, not re-encoded.
            for (int i = 0; i < numberOfTrends; i++)
            {
                var trendName = ReadString(this);
                var encodedTrendName = SQLEncoding.EncodeName(trendName);
                while (Columns.IndexOfDbColumn(encodedTrendName) != -1)
                {
                    d++;
                    encodedTrendName = trendName + d.ToString(CultureInfo.InvariantCulture);
                }

                Columns.Add(new Core.Configuration.Column(trendName, null, typeof(float), AggregationType.Last, true, encodedTrendName));
            }
            // Added after every trend so its index equals the trend count, the slot where ReadData
            // stores each timestamp.
            Columns.Add(new Core.Configuration.Column(LogProcessorConfiguration.Defaults.TimestampColumn, null, typeof(System.DateTime), AggregationType.Last, true, LogProcessorConfiguration.Defaults.TimestampColumn));

            NumberOfSamples = ReadUInt32();
            _dataPosition = this.BaseStream.Position;
            HeaderRead = true;            
        }

        public void ReadData()
        {

            if (!HeaderRead)
                ReadHeader();

            this.BaseStream.Position = this._dataPosition;
            for (int i = 0; i < NumberOfSamples; i++)
            {
                // Each sample declares its own value count; fewer than the trend count is
                // rejected, and the array gets one extra slot for the timestamp.
                ushort measures_field = ReadUInt16();
                if (measures_field < numberOfTrends)
                    throw new InvalidDataException("Sample holds fewer values than the number of trends.");
                Samples.Add(new object[measures_field + 1]);
                for (int j = 0; j < measures_field; j++)
                {
                    Samples[i][j] = ReadSingle();
                }
            }

            // Timestamp records attach to samples in order, so a count above the sample count
            // would index past the list.
            timeStampsCount = ReadUInt16();
            if (timeStampsCount > Samples.Count)
                throw new InvalidDataException("Timestamp count exceeds the number of samples.");
            for (int i = 0; i < timeStampsCount; i++)
            {
                // Each record is 12 bytes: uint seconds, ushort milliseconds and three shorts. All
                // are copied into a buffer so the stream advances, but GetDateTime uses only the
                // first six bytes.
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    byte[] data = BitConverter.GetBytes(ReadUInt32());
                    memoryStream.Write(data, 0, data.Length);

                    data = BitConverter.GetBytes(ReadUInt16());
                    memoryStream.Write(data, 0, data.Length);

                    data = BitConverter.GetBytes(ReadInt16());
                    memoryStream.Write(data, 0, data.Length);

                    data = BitConverter.GetBytes(ReadInt16());
                    memoryStream.Write(data, 0, data.Length);

                    data = BitConverter.GetBytes(ReadInt16());
                    memoryStream.Write(data, 0, data.Length);

                    Samples[i][numberOfTrends] = GetDateTime(memoryStream);
                }
            }

            totals = ReadInt32();
        }

        public override int Read()
        {
            ReadHeader();
            ReadData();
            return 0;
        }

        /// <summary>
        /// Length prefix: a byte below 255 is the char count; 255 means a ushort follows, used as
        /// the count when below 65534, otherwise a uint count follows. A 300-char name reads as
        /// 255, then 300 as a ushort.
        /// </summary>
        private static string ReadString(BinaryReader reader)
        {
            byte fieldTest = reader.ReadByte();
            char[] field = null;
            if (fieldTest < 255)
                field = ReadChars(reader, fieldTest);
            else
            {
                ushort code2Bytes = reader.ReadUInt16();

                if (code2Bytes < 65534)
                    field = ReadChars(reader, code2Bytes);
                else
                {
                    uint code4Bytes = reader.ReadUInt32();
                    field = ReadChars(reader, code4Bytes);
                }
            }
            return field != null ? new string(field) : String.Empty;
        }

        private static char[] ReadChars(BinaryReader reader, long count)
        {
            Stream stream = reader.BaseStream;
            // Each char takes at least one byte, so on a seekable stream a count beyond the
            // remaining bytes cannot be met and is rejected before any chars are read.
            if (count > int.MaxValue || (stream.CanSeek && count > stream.Length - stream.Position))
                throw new EndOfStreamException("String length exceeds the remaining data.");
            return reader.ReadChars(Convert.ToInt32(count));
        }

        /// <summary>
        /// Adds the seconds and milliseconds to the 1970 epoch; 3600 and 500 give one hour and half
        /// a second past it.
        /// </summary>
        private static DateTime GetDateTime(uint totalSeconds, ushort milliSeconds)
        {
            DateTime dTime = new DateTime(1970, 1, 1);
            dTime = dTime.AddSeconds(totalSeconds);
            dTime = dTime.AddMilliseconds(milliSeconds);
            DateTime.SpecifyKind(dTime, DateTimeKind.Utc);
            return dTime;
        }

        private static DateTime GetDateTime(MemoryStream stream)
        {
            var buffer = stream.ToArray();
            
            DateTime dateTime = new DateTime(1970, 1, 1);
            int idx = 0;

            uint totalSeconds = BitConverter.ToUInt32(buffer, idx);
            idx += sizeof(uint);

            ushort milliSeconds = BitConverter.ToUInt16(buffer, idx);
            idx += sizeof(ushort);

            dateTime = dateTime.AddSeconds(totalSeconds);
            dateTime = dateTime.AddMilliseconds(milliSeconds);
            DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
            return dateTime;
        }
        
    }
}
