/*
 * Writes the FinalView data back into one file per entry of the InputFiles list in Metadata. Each
 * file is named after its input file and holds the rows whose timestamps fall within that file's
 * start and end times. A failure on one file is logged and the rest continue; the return value
 * sums rows of completed writes.
 */
namespace LogProcessor.Rph
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    using LogProcessor.Core;
    using LogProcessor.Core.Configuration;
    using LogProcessor.Core.Db;
    using LogProcessor.Core.IO;
    using LogProcessor.Rph.IO;

    public class RphOutputWriter : ILogOutputWriter
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="RphOutputWriter" /> class.
        /// </summary>
        public RphOutputWriter()
            : this(NewRphOutputWriterMetadata())
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="RphOutputWriter" /> class.
        /// </summary>
        /// <param name="metadata">
        ///     The metadata.
        /// </param>
        public RphOutputWriter(OutputWriterMetadata metadata)
        {
            this.Metadata = metadata;
        }

        public static RphOutputWriter NewDefault
        {
            get
            {
                return new RphOutputWriter(NewRphOutputWriterMetadata());
            }
        }

        public OutputWriterMetadata Metadata { get; protected set; }

        public uint WriteOutput(IDbManager dbManager, string outputDir, ColumnsCollection columns)
        {
            uint totalRows = 0;
            using (var data = dbManager.GetData("FinalView"))
            {
                if (data != null)
                {
                    var table = data.Tables[0];
                    // Entries carry FileName, StartTime and EndTime in the shape RphInputReader
                    // fills; the list is read from this writer's own metadata.
                    var inputs = (List<Dictionary<string, object>>)this.Metadata.Properties["InputFiles"];
                    for (int i = 0; i < inputs.Count; i++)
                    {
                        FileStream fs = null;
                        try
                        {
                            // The output takes the input's file name inside outputDir, overwriting
                            // any file already there.
                            fs = File.Create(Path.Combine(outputDir, string.Format(CultureInfo.InvariantCulture, "{0}", inputs[i]["FileName"])));
                            using (var writer = new RphLogWriter(fs))
                            {
                                // Both bounds are inclusive and times compare by ticks regardless
                                // of Kind: with a range of 100 to 200 seconds past the epoch, a
                                // row at 200 is kept, and a row inside two overlapping ranges is
                                // written to both files.
                                var logsInDayRange = from log in table.AsEnumerable()
                                                     where DateTime.SpecifyKind(Convert.ToDateTime(log.Field<object>(LogProcessorConfiguration.Defaults.TimestampColumn), CultureInfo.InvariantCulture), DateTimeKind.Utc) >= (DateTime)inputs[i]["StartTime"] &&
                                                     DateTime.SpecifyKind(Convert.ToDateTime(log.Field<object>(LogProcessorConfiguration.Defaults.TimestampColumn), CultureInfo.InvariantCulture), DateTimeKind.Utc) <= (DateTime)inputs[i]["EndTime"]
                                                     select log;                                                 
                                writer.Write(logsInDayRange.AsDataView(), columns); 
                                // Count reruns the deferred query over the whole table.
                                totalRows += (uint)logsInDayRange.Count();
                                EventLogManager.Logger.Debug(string.Format(CultureInfo.InvariantCulture, "append values succesfully written in {0}", fs.Name));
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing file's rows are not counted, and whatever it had written
                            // stays on disk.
                            EventLogManager.Logger.Error("Error writing output file", string.Format(CultureInfo.InvariantCulture, "File: {0} Error: {1}", fs != null ? fs.Name : outputDir, ex.Message + " " + ex.StackTrace));
                        }
                    }
                }
            }
            return totalRows;
        }

        private static OutputWriterMetadata NewRphOutputWriterMetadata()
        {
            return new OutputWriterMetadata(typeof(RphOutputWriter), "rph", "Rph output writer");
        }
    }
}
