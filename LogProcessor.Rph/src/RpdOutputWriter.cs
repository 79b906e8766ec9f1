/*
 * Writes the FinalView data to one .rpd file per local calendar day. Rows are reduced to distinct
 * local dates. For each date, the rows falling on it are written by RphLogWriter into a file named
 * by year, month and day. A failure on one file is logged and the loop goes on; the return value
 * sums rows from files whose write completed.
 */
namespace LogProcessor.Rph
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    using LogProcessor.Core;
    using LogProcessor.Core.Configuration;
    using LogProcessor.Core.Db;
    using LogProcessor.Core.IO;
    using LogProcessor.Rph.IO;

    public class RpdOutputWriter : ILogOutputWriter
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="RpdOutputWriter" /> class.
        /// </summary>
        public RpdOutputWriter()
            : this(NewRphOutputWriterMetadata())
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="RpdOutputWriter" /> class.
        /// </summary>
        /// <param name="metadata">
        ///     The metadata.
        /// </param>
        public RpdOutputWriter(OutputWriterMetadata metadata)
        {
            this.Metadata = metadata;
        }

        /// <summary>
        /// Each access builds a fresh instance with new metadata.
        /// </summary>
        public static RpdOutputWriter NewDefault
        {
            get
            {
                return new RpdOutputWriter(NewRphOutputWriterMetadata());
            }
        }

        public OutputWriterMetadata Metadata { get; protected set; }

        public uint WriteOutput(IDbManager dbManager, string outputDir, ColumnsCollection columns)
        {
            uint totalRows = 0;
            // When GetData returns null no file is written and 0 is returned; only the first table
            // is used.
            using (var data = dbManager.GetData("FinalView"))
            {                
                if (data != null)
                {                  
                    var table = data.Tables[0];
                    // The anonymous type compares by value, so Distinct leaves one entry per local
                    // date, each at midnight with Kind Local.
                    var rows = table.AsEnumerable().Select(row =>
                    {
                        var timestamp = Convert.ToDateTime(row.Field<object>(LogProcessorConfiguration.Defaults.TimestampColumn), CultureInfo.InvariantCulture);
                        timestamp = timestamp.ToLocalTime();
                        int year = timestamp.Year;
                        timestamp = Convert.ToDateTime(row.Field<object>(LogProcessorConfiguration.Defaults.TimestampColumn), CultureInfo.InvariantCulture);
                        timestamp = timestamp.ToLocalTime();
                        int month = timestamp.Month;
                        timestamp = Convert.ToDateTime(row.Field<object>(LogProcessorConfiguration.Defaults.TimestampColumn), CultureInfo.InvariantCulture);
                        timestamp = timestamp.ToLocalTime();
                        return new { Day = DateTime.SpecifyKind(new DateTime(year, month, timestamp.Day), DateTimeKind.Local) };
                    }).Distinct();

                    foreach (var row in rows)
                    {
                        FileStream fs = null;
                        try
                        {
                            // File.Create overwrites an existing file with the same name.
                            fs = File.Create(Path.Combine(outputDir, string.Format(CultureInfo.InvariantCulture, "{0:yyyyMMdd}.rpd", row.Day)));
                            using (var writer = new RphLogWriter(fs))
                            {
                                // The query is deferred and runs twice, once for Write and once
                                // for Count; each timestamp is relabelled UTC, moved to local time
                                // and compared by date with the group's day.
                                var logsInSameDay = from log in table.AsEnumerable()
                                                    where SameDay(DateTime.SpecifyKind(Convert.ToDateTime(log.Field<object>(LogProcessorConfiguration.Defaults.TimestampColumn), CultureInfo.InvariantCulture), DateTimeKind.Utc).ToLocalTime(), row.Day)
                                                    select log;
                                writer.Write(logsInSameDay.AsDataView(), columns);
                                totalRows += (uint)logsInSameDay.Count();
                                EventLogManager.Logger.Debug(string.Format(CultureInfo.InvariantCulture, "aggregation values succesfully written in {0}", fs.Name));
                            }
                        }
                        catch (Exception ex)
                        {
                            EventLogManager.Logger.Error("Error writing output file", string.Format(CultureInfo.InvariantCulture, "File: {0} Error: {1}", fs != null ? fs.Name : outputDir, ex.Message + " " + ex.StackTrace));                            
                        }
                    }
                }
            }
            return totalRows;
        }

        /// <summary>
        /// Only d1 is truncated, so truncD2 must already be midnight; DateTime equality compares
        /// ticks and ignores Kind.
        /// </summary>
        private bool SameDay(DateTime d1, DateTime truncD2)
        {
            DateTime truncD1 = new DateTime(d1.Year, d1.Month, d1.Day);
            return truncD1 == truncD2;
        }

    
        /// <summary>
        /// Registers this writer under the name rpd.
        /// </summary>
        private static OutputWriterMetadata NewRphOutputWriterMetadata()
        {
            return new OutputWriterMetadata(typeof(RpdOutputWriter), "rpd", "Rpd output writer");
        }
    }
}
