// Stand-in for the px3 log package library (DigitArcPX3.LogPackage): reads a px3 log Composite.
// Layout of this stand-in: property "Definition" (PackageDefinition XML), property "StartTime"
// (DateTime), Binary "Timespan" (one double per sample: milliseconds after StartTime) and Binary
// "RawData" (per sample, one little-endian double per variable, in definition order).
using System;
using System.IO;
using Kernel.Message;

namespace DigitArcPX3.LogPackage
{
	public class LogPackage
	{
		private readonly double[][] _values;

		/// <summary>
		/// The three paths name the regulation mode and its external/internal multiplier variables;
		/// the stand-in leaves the logged values as they are.
		/// </summary>
		public LogPackage(Composite model, string regulationModePath, string extMultiplierPath, string intMultiplierPath)
		{
			Definition = new PackageDefinition((string)model.Properties["Definition"]);
			DateTime start = (DateTime)model.Properties["StartTime"];
			byte[] timespan = ((Binary)model["Timespan"]).Memory;
			TotalSamples = timespan.Length / sizeof(double);
			Timestamps = new DateTime[TotalSamples];
			_values = new double[TotalSamples][];
			using (BinaryReader times = new BinaryReader(new MemoryStream(timespan)))
			using (BinaryReader raw = new BinaryReader(new MemoryStream(((Binary)model["RawData"]).Memory)))
			{
				for (int i = 0; i < TotalSamples; i++)
				{
					Timestamps[i] = start.AddMilliseconds(times.ReadDouble());
					_values[i] = new double[Definition.Count];
					for (int j = 0; j < Definition.Count; j++)
					{
						_values[i][j] = raw.ReadDouble();
					}
				}
			}
		}

		public PackageDefinition Definition { get; private set; }

		public long TotalSamples { get; private set; }

		public DateTime[] Timestamps { get; private set; }

		public double[] GetValues(long index)
		{
			return _values[index];
		}
	}
}
