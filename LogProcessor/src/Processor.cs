namespace LogProcessor
{
    using System;
    using System.Collections.Generic;
    using LogProcessor.Burners;
    using LogProcessor.Core;
    using LogProcessor.Core.Db.SQLite;
    using LogProcessor.PX3Log;
    using LogProcessor.Rph;

    /// <summary>
    /// The registry of the input readers and output writers the program can use, looked up by
    /// name or by file extension, and the factory of the log processor.
    /// </summary>
    public static class Processor
    {
        private static readonly List<Func<ILogInputReader>> Readers = new List<Func<ILogInputReader>>
        {
            () => RphInputReader.NewDefault,
            () => BurnersInputReader.NewDefault,
            () => PX3InputReader.NewDefault,
        };

        private static readonly List<Func<ILogOutputWriter>> Writers = new List<Func<ILogOutputWriter>>
        {
            () => RphOutputWriter.NewDefault,
            () => RpdOutputWriter.NewDefault,
        };

        /// <summary>
        /// The first reader that lists the extension (with or without its dot, any case; "bin" gives
        /// the burners reader), or null.
        /// properties, when given, are added to the reader's metadata properties.
        /// </summary>
        public static ILogInputReader GetReaderByExtension(string extension, IDictionary<string, object> properties)
        {
            string ext = extension.TrimStart('.');
            foreach (Func<ILogInputReader> create in Readers)
            {
                ILogInputReader reader = create();
                if (reader.Metadata.SupportedExts.Exists(e => string.Equals(e, ext, StringComparison.OrdinalIgnoreCase)))
                {
                    return SetProperties(reader, reader.Metadata.Properties, properties);
                }
            }

            return null;
        }

        public static ILogInputReader GetReader(string name, IDictionary<string, object> properties)
        {
            foreach (Func<ILogInputReader> create in Readers)
            {
                ILogInputReader reader = create();
                if (string.Equals(reader.Metadata.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return SetProperties(reader, reader.Metadata.Properties, properties);
                }
            }

            throw new ArgumentException("No input reader named " + name);
        }

        public static ILogOutputWriter GetWriter(string name, IDictionary<string, object> properties)
        {
            foreach (Func<ILogOutputWriter> create in Writers)
            {
                ILogOutputWriter writer = create();
                if (string.Equals(writer.Metadata.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return SetProperties(writer, writer.Metadata.Properties, properties);
                }
            }

            // No writer is not an error: px3's default target "px3" names none, and the run keeps
            // only the database.
            EventLogManager.Logger.Warnning("No output writer named " + name + "; no output files are written.");
            return null;
        }

        public static ILogProcessor CreateLogProcessor(ILogInputReader reader, ILogOutputWriter writer, bool transformLog)
        {
            return new SQLiteLogProcessor(reader, writer, transformLog);
        }

        private static T SetProperties<T>(T item, IDictionary<string, object> target, IDictionary<string, object> properties)
        {
            if (properties != null)
            {
                foreach (KeyValuePair<string, object> property in properties)
                {
                    target[property.Key] = property.Value;
                }
            }

            return item;
        }
    }
}
