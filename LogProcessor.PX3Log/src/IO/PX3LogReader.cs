/*
 * Reads a PX3 log from a stream in two steps. ReadHeader deserializes the message model, wraps it
 * in a LogPackage and adds one column per variable plus a trailing timestamp column. ReadData then
 * fills one row per sample in that same column order, and Read runs both steps. A Definition
 * assigned before the header is read replaces the package's own, so several files can share one
 * column layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kernel.Message;
using Column = LogProcessor.Core.Configuration.Column;
using DigitArcPX3.LogPackage;
using LogProcessor.Core.IO;
using LogProcessor.Core.Configuration;
using LogProcessor.Core;

namespace LogProcessor.PX3Log.IO
{
	public class PX3LogReader : LogReader
	{
		
		/// <summary>
		/// Set only at the end of ReadHeader, so it stays false if deserialization throws.
		/// </summary>
		public bool HeaderRead { get; protected set; }
		public object[] this[int idx] { get { return (Samples as List<object[]>)[idx]; } }

		public Composite Model { get; protected set; }
		public LogPackage Package { get; protected set; }
		public PackageDefinition Definition { get; set; }

		public PX3LogReader(string filename) : base(File.OpenRead(filename))
		{
			
		}
		public PX3LogReader(Stream stream) : base(stream)
		{

		}


		public void ReadHeader()
		{
			Model = MessageHandler.Unserialize(BaseStream);
			Package = new LogPackage(Model, "RegStatus.RegulationMode", "RegStatus.ExtMultiplier", "RegStatus.IntMultiplier");

			if (Definition == null)
				Definition = Package.Definition;

			foreach (var info in Definition.VariablesInfo)
				this.Columns.Add(new Column(info.Name, GetVariableType(info.DataType)));

			this.Columns.Add(new Column(LogProcessorConfiguration.Defaults.TimestampColumn, null, typeof(DateTime), AggregationType.Last, true, LogProcessorConfiguration.Defaults.TimestampColumn));
			
			// Convert.ToUInt32 throws an OverflowException if the package total is negative or
			// above uint.MaxValue.
			NumberOfSamples = Convert.ToUInt32(Package.TotalSamples);

			HeaderRead = true;
		}

		public void ReadData()
		{
			// ReadData can be called on its own because it reads the header first when needed.
			if (!HeaderRead)
				ReadHeader();

			var ts = Package.Timestamps;
			
			for (long rowIndex = 0; rowIndex < NumberOfSamples; rowIndex++)
			{
				(Samples as List<object[]>).Add(new object[Definition.Count + 1]);
				Array.Copy(Package.GetValues(rowIndex), 0, (Samples as List<object[]>)[(int)rowIndex], 0, Definition.Count);
				(Samples as List<object[]>)[(int)rowIndex][Definition.Count] = ts[(int)rowIndex];
			}
		}

		public override int Read()
		{
			ReadHeader();
			ReadData();
			return 0;
		}

		Type GetVariableType(string value)
		{
			switch (value)
			{
				case "object":
					return typeof(object);
				case "string":
					return typeof(string);
				case "bool":
					return typeof(bool);
				case "byte":
					return typeof(byte);
				case "char":
					return typeof(char);
				case "decimal":
					return typeof(decimal);
				case "double":
					return typeof(double);
				case "short":
					return typeof(short);
				case "int":
					return typeof(int);
				case "long":
					return typeof(long);
				case "sbyte":
					return typeof(sbyte);
				case "float":
					return typeof(float);
				case "ushort":
					return typeof(ushort);
				case "uint":
					return typeof(uint);
				case "ulong":
					return typeof(ulong);
				default:
					// Names other than these keywords are resolved with Type.GetType, which
					// returns null when no type matches.
					return Type.GetType(value);
			}
		}
	}

}
