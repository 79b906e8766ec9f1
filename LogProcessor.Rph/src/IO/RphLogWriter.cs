/*
 * Serializes a DataView into the binary layout RphLogReader parses. Write emits the header fields
 * and one length-prefixed name per non-timestamp column. Then comes one record per row, with a
 * value count and a float per column, followed by the timestamp records and a trailing zero.
 * WriteString produces the length prefix that ReadString decodes.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using LogProcessor.Core;
using LogProcessor.Core.Configuration;
using LogProcessor.Core.IO;

namespace LogProcessor.Rph.IO
{   
    public class RphLogWriter : LogWriter
    {
        public RphLogWriter(Stream stream)
            : base(stream)
        {
        }

        public RphLogWriter(string filename) : base(File.Open(filename, FileMode.OpenOrCreate))
        {
        }

        /// <summary>
        /// Exactly one column is expected to be the timestamp column, since the written value count
        /// is the table column count minus one; values follow table column order, matching the name
        /// order.
        /// </summary>
        public override void Write(DataView view, ColumnsCollection columns)
        {
            // A null or empty view writes nothing at all, not even the header.
            if (view == null || view.Count == 0)
                return;

            DateTime utcReference = new DateTime(1970, 1, 1);

            uint magicNumber = 739182465;
            uint format = 6; //0=terminated with null byte; 6 = length encoded, add timestamp ; 
            
            Write(magicNumber);
            Write(format);
            DateTime[] timestamps = new DateTime[view.Count];
            for (int idx = 0; idx < view.Count; idx++)
            {
                // Values are relabelled UTC without shifting, so each row's clock time is kept as
                // stored.
                timestamps[idx] = Convert.ToDateTime(view[idx].Row.Field<object>(LogProcessorConfiguration.Defaults.TimestampColumn), CultureInfo.InvariantCulture);
                timestamps[idx] = DateTime.SpecifyKind(timestamps[idx], DateTimeKind.Utc);
            }
            // The view has at least one row here, so the first timestamp exists.
            DateTime dateTime = timestamps[0];
            // Header start and end are converted to local time before the epoch is subtracted,
            // unlike the per-row records below; on a UTC+2 machine a row at epoch plus 0 seconds
            // gives 7200 here.
            dateTime = dateTime.ToLocalTime();
            TimeSpan span = dateTime - utcReference;
            Write((uint)span.TotalSeconds);

            // End time comes from the last row in view order, not from the latest timestamp.
            dateTime = timestamps[timestamps.Length - 1];
            dateTime = dateTime.ToLocalTime();

            span = dateTime - utcReference;
            Write((uint)span.TotalSeconds);


            uint timescan = 0;
            Write(timescan);
            
            string source = "";
            WriteString(this, source);

            Write((ushort)(view.Table.Columns.Count - 1));

            foreach (var item in view.Table.Columns)
            {
                var column = (DataColumn)item;

                //timestamp skipping
                if (column.ColumnName.Equals(LogProcessorConfiguration.Defaults.TimestampColumn))
                    continue;

                // Names are decoded and, when the collection has a matching db column, replaced by
                // that column's native Name.
                var columnName = SQLEncoding.DecodeName(column.ColumnName);
                
                var nativeColumnName = columnName;
                var idx = columns.IndexOfDbColumn(columnName);
                if (idx != -1)
                    nativeColumnName = columns[idx].Name;


                WriteString(this, nativeColumnName);
            }
            Write((uint)view.Count);

            for (int idx = 0; idx < view.Count; idx++)
            {
                Write((ushort)(view.Table.Columns.Count - 1));
                foreach (var item in view.Table.Columns)
                {
                    var column = (DataColumn)item;
                    if (!column.ColumnName.Equals(LogProcessorConfiguration.Defaults.TimestampColumn))
                    {
                        // Null cells become NaN; a value that cannot convert to float is logged
                        // and rethrown, leaving the stream holding a partial record.
                        if (!view[idx].Row.IsNull(column))
                        {
                            object value = view[idx].Row[column];
                            try
                            {
                                float f = Convert.ToSingle(value, CultureInfo.InvariantCulture);
                                Write(f);
                            }
                            catch
                            {
                                EventLogManager.Logger.Debug("The invalid value was: " + value);
                                throw;
                            }                            
                        }
                        else
                            Write(float.NaN);
                    }                     
                }
            }

            // Each timestamp record is 12 bytes: seconds from the stored value, milliseconds, an
            // offset in minutes from TimeZone.CurrentTimeZone, a daylight-saving flag and a zero
            // short.
            Write((ushort)timestamps.Length);
            foreach (var dt in timestamps)
            {
                dateTime = dt;
                span = dateTime - utcReference;
                Write((uint)span.TotalSeconds);

                Write((ushort)dateTime.Millisecond);

                TimeSpan ts = TimeZone.CurrentTimeZone.GetUtcOffset(dateTime);
                Write((short)ts.TotalMinutes);//timeZoneOffset

                Write(dateTime.IsDaylightSavingTime() ? (short)1 : (short)0);
                Write((short)0);
            }

            // An int literal, so four zero bytes, matching the reader's trailing ReadInt32.
            Write(0);
        }

        /// <summary>
        /// Lengths below 255 take one byte; up to 65533 take 255 plus a ushort; longer ones take
        /// 255, 65535 and a uint. A 300-char string is written as 255, 300, then its chars.
        /// </summary>
        public static void WriteString(BinaryWriter writer, string content)
        {
            if (content.Length < 255)
            {
                writer.Write((byte)content.Length);
            }
            else if (content.Length < 65534)
            {
                writer.Write((byte)255);
                writer.Write((ushort)content.Length);
            }
            else // it will probably never be this large!
            {
                writer.Write((byte)255);
                writer.Write((ushort)65535);
                writer.Write((uint)content.Length);
            }
            writer.Write(content.ToCharArray());
        }
    }
}
