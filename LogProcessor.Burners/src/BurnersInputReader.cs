/*
 * Adapts the Burners binary log reader to the core input-reader contract. ReadInput fully reads
 * each file in turn, pushes its columns and samples to the database manager and sums the sample
 * counts. PopulateColumns reads only headers and merges their column definitions into a shared
 * collection. Both keep the package definition from an earlier file, and a file that fails is
 * logged and skipped rather than ending the loop.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using LogProcessor.Burners.IO;
using LogProcessor.Core;
using LogProcessor.Core.Configuration;
using LogProcessor.Core.Db;

namespace LogProcessor.Burners
{
    public class BurnersInputReader : ILogInputReader
    {
        public BurnersInputReader()
            : this(NewBurnersInputReaderMetadata())
        { }

        public BurnersInputReader(InputReaderMetadata metadata)
        {
            Metadata = metadata;
        }

        public static ILogInputReader NewDefault { get { return new BurnersInputReader(NewBurnersInputReaderMetadata()); } }

        public InputReaderMetadata Metadata { get; protected set; }

        public uint ReadInput(IEnumerable<string> inputPahts, IDbManager dbManager)
        {
            // Holds the definition from the last file read without error, and is handed to each
            // later reader so every following file is decoded with that layout instead of its own
            // header's.
            global::Burners.LogPackage.PackageDefinition definition = null;
            uint numberOfSamples = 0;

            foreach (string file in inputPahts)
            {
                try
                {
                    using (BurnersLogReader reader = new BurnersLogReader(file))
                    {
                        if (definition != null) {
                            reader.Definition = definition;
                        }
                        reader.Read();
                        dbManager.PushLogs(reader);
                        EventLogManager.Logger.Debug(string.Format(CultureInfo.InvariantCulture, "{0} samples read from {1}", reader.NumberOfSamples, file));
                        // A file that throws before this point adds nothing, so the total counts
                        // only samples from files that were read and pushed.
                        numberOfSamples += reader.NumberOfSamples;
                        definition = reader.Definition;
                    }
                }
                catch (Exception ex)
                {
                    // The loop goes on with the next path, and any definition taken from earlier
                    // files is kept.
                    EventLogManager.Logger.Error("Error reading input file", string.Format(CultureInfo.InvariantCulture, "File: {0} Error: {1}", file, ex.Message + " " + ex.StackTrace));
                }
            }

            return numberOfSamples;
        }

        public void PopulateColumns(IEnumerable<string> inputPahts, ColumnsCollection columns)
        {
            global::Burners.LogPackage.PackageDefinition definition = null;

            //read columns
            foreach (string file in inputPahts)
            {
                try
                {
                    using (FileStream fs = File.OpenRead(file))
                    {
                        using (BurnersLogReader reader = new BurnersLogReader(fs))
                        {
                            reader.ReadHeader();
                            if (reader.HeaderRead)
                            {
                                foreach (Column column in reader.Columns)
                                {
                                    // Names that are already present keep their existing
                                    // definition and are not added twice.
                                    if (columns.IndexOfColumn(column.Name) == -1)
                                        columns.Add(column);
                                }
                                definition = reader.Definition;
                            }
                        }
                    }
                    // definition is set only after a header was read, so the loop stops after the
                    // first file that yields columns.
                    if (definition != null)
                        break;
                }
                catch (Exception ex)
                {
                    EventLogManager.Exception(EventLogManager.Logger, "Could not read input file: " + file, ex);
                }
            }
        }
       
        private static InputReaderMetadata NewBurnersInputReaderMetadata()
        {
            // Each call builds new metadata naming this reader type, with "bin" as the only listed
            // extension.
            return new InputReaderMetadata(typeof(BurnersInputReader), "burners", "Burners input reader", "", new string[] { "bin" });
        }
    }
}
