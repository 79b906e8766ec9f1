/*
 * Loads RPH log files for the pipeline. ReadInput fully parses each file, pushes its columns and
 * samples to the database and returns the total sample count. PopulateColumns reads only headers
 * and merges new columns into a collection by name. Both first clear the shared InputFiles list in
 * Metadata, then add one FileName, StartTime and EndTime entry per file read; RphOutputWriter
 * later uses that list to split its output. Files that fail are logged and skipped.
 */
namespace LogProcessor.Rph
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    using LogProcessor.Core;
    using LogProcessor.Core.Configuration;
    using LogProcessor.Core.Db;
    using LogProcessor.Core.IO;
    using LogProcessor.Rph.IO;

    public class RphInputReader : ILogInputReader
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="RphInputReader" /> class.
        /// </summary>
        public RphInputReader()
            : this(NewRphInputReaderMetadata())
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="RphInputReader" /> class.
        /// </summary>
        /// <param name="metadata">
        ///     The metadata.
        /// </param>
        public RphInputReader(InputReaderMetadata metadata)
        {
            this.Metadata = metadata;
        }

        public static RphInputReader NewDefault
        {
            get
            {
                return new RphInputReader(NewRphInputReaderMetadata());
            }
        }

        public InputReaderMetadata Metadata { get; protected set; }

        public uint ReadInput(IEnumerable<string> inputPahts, IDbManager dbManager)
        {
            uint totalSamples = 0;

            // Clearing means the list describes only the files of the latest call.
            var inputFilesProperty = this.GetInputFilesProperty();
            inputFilesProperty.Clear();            
            foreach (var inputPath in inputPahts)
            {
                try
                {
                    using (var reader = new RphLogReader(inputPath))
                    {
                        // The file entry is added before PushLogs, so a push failure still leaves
                        // it listed while its samples are not counted.
                        reader.Read();                        
                        var m = new Dictionary<string, object>();
                        m.Add("FileName", Path.GetFileName(inputPath));
                        m.Add("StartTime", reader.StartTime);
                        m.Add("EndTime", reader.EndTime);
                        inputFilesProperty.Add(m);
                        dbManager.PushLogs(reader);
                        EventLogManager.Logger.Debug(string.Format(CultureInfo.InvariantCulture, "{0} samples read from {1}", reader.NumberOfSamples, inputPath));
                        // NumberOfSamples is the count declared in the header.
                        totalSamples += reader.NumberOfSamples;
                    }
                }
                catch (Exception ex)
                {
                    EventLogManager.Logger.Error("Error reading input file", string.Format(CultureInfo.InvariantCulture, "File: {0} Error: {1}", inputPath, ex.Message + " " + ex.StackTrace));
                }
            }
            return totalSamples;
        }

        /// <summary>
        /// No sample data is read here, so only column definitions and file time ranges are
        /// gathered.
        /// </summary>
        public void PopulateColumns(IEnumerable<string> inputPahts, ColumnsCollection columns)
        {
            var inputFilesProperty = this.GetInputFilesProperty();
            inputFilesProperty.Clear();
            foreach (var inputPath in inputPahts)
            {
                try
                {
                    using (var stream = File.OpenRead(inputPath))
                    using (var reader = new RphLogReader(stream))
                    {
                        reader.ReadHeader();
                        // ReadHeader either sets HeaderRead or throws, so this branch is taken
                        // whenever the header parsed.
                        if (reader.HeaderRead)
                        {
                            var m = new Dictionary<string, object>();
                            m.Add("FileName", Path.GetFileName(inputPath));
                            m.Add("StartTime", reader.StartTime);
                            m.Add("EndTime", reader.EndTime);
                            inputFilesProperty.Add(m);

                            foreach (Column column in reader.Columns)
                            {
                                // Matching is by Name, so a trend or the timestamp column seen in
                                // several files is added once, and the first file's definition
                                // wins.
                                if (columns.IndexOfColumn(column.Name) == -1)
                                {
                                    columns.Add(column);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    EventLogManager.Exception(EventLogManager.Logger, "Could not read input file: " + inputPath, e);
                }
            }
        }

        /// <summary>
        /// Registers this reader under the name rph with an rph extension list.
        /// </summary>
        private static InputReaderMetadata NewRphInputReaderMetadata()
        {
            return new InputReaderMetadata(typeof(RphInputReader), "rph", "Rph input reader", "rpd", new[] { "rph" });
        }
    }
}
