/*
 * Loads PX3 log files into a database and finds their columns. ReadInput reads each path fully and
 * pushes its rows through IDbManager. It hands the definition of the last successfully read file
 * to the next reader, so later files reuse its layout. PopulateColumns reads headers only and
 * stops at the first readable file. In both methods, a file that fails is logged and skipped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using LogProcessor.Core;
using LogProcessor.Core.Configuration;
using LogProcessor.Core.Db;
using LogProcessor.PX3Log.IO;
using DigitArcPX3.LogPackage;
using Kernel.Message;
using Column = LogProcessor.Core.Configuration.Column;

namespace LogProcessor.PX3Log
{
	public class PX3InputReader : ILogInputReader
	{
		public static ILogInputReader NewDefault
		{
			get
			{
				// Creates a new reader with the default metadata on each access.
				return new PX3InputReader(NewPX3InputReaderMetadata());
			}
		}

		public InputReaderMetadata Metadata { get; protected set; }

		public PX3InputReader() : this(NewPX3InputReaderMetadata())
		{

		}
		public PX3InputReader(InputReaderMetadata metadata)
		{
			this.Metadata = metadata;
		}

		/// <summary>
		/// Returns the total samples of the files that were read and pushed. With files of 100 and
		/// 50 samples where the second fails, it returns 100.
		/// </summary>
		public uint ReadInput(IEnumerable<string> inputPahts, IDbManager dbManager)
		{
			PackageDefinition definition = null;
			uint totalSamples = 0;

			foreach (var file in inputPahts)
			{
				try
				{
					using (var reader = new PX3LogReader(file))
					{
						if (definition != null)
							reader.Definition = definition;
						reader.Read();

						dbManager.PushLogs(reader);

						EventLogManager.Logger.Debug(String.Format(CultureInfo.InvariantCulture, "{0} samples read from {1}", reader.NumberOfSamples, file));
						totalSamples += reader.NumberOfSamples;
						// Assigned only after a successful push, so a failing file never changes
						// the definition passed on.
						definition = reader.Definition;
					}
				}
				catch (Exception e)
				{
					EventLogManager.Logger.Error("Error reading input file", string.Format(CultureInfo.InvariantCulture, "File: {0} Error: {1}", file, e.Message + " " + e.StackTrace));
				}

			}


			return totalSamples;
		}

		public void PopulateColumns(IEnumerable<string> inputPahts, ColumnsCollection columns)
		{
			PackageDefinition definition = null;

			foreach (var file in inputPahts)
			{
				try
				{
					using (var stream = File.OpenRead(file))
					using (var reader = new PX3LogReader(stream))
					{
						reader.ReadHeader();
						if (reader.HeaderRead)
						{
							foreach (var column in reader.Columns as List<Column>)
							{
								// Columns are matched by name. If a column with the same name
								// already exists, it is kept and the new one is dropped.
								if (columns.IndexOfColumn(column.Name) == -1)
									columns.Add(column);
							}

							definition = reader.Definition;
						}
					}

					// Once one file's header has been read, the remaining paths are not opened.
					if (definition != null)
						break;
				}
				catch (Exception e)
				{
					EventLogManager.Exception(EventLogManager.Logger, "Could not read input file: " + file, e);
				}
			}
		}

		static InputReaderMetadata NewPX3InputReaderMetadata()
		{
			var type = typeof(PX3InputReader);
			var name = "px3";
			var description = "PX3 input reader";
			var inputType = "px3";
			// Files are linked to the single extension "bin", and both the name and the input type
			// are "px3".
			var extensions = new[] { "bin" };

			return new InputReaderMetadata(type, name, description, inputType, extensions);
		}

	}
}
