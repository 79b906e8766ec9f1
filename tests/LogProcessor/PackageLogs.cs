using System;
using System.IO;
using Kernel.Message;

namespace Burners.Tests.LogProcessor
{
	/// <summary>
	/// Writes small burners (003 package layout) and px3 (DigitArcPX3 stand-in layout) log files:
	/// one serialized Composite each, three samples a second apart from 2024-03-01 10:00 UTC.
	/// </summary>
	internal static class PackageLogs
	{
		private static readonly DateTime Start = new DateTime(2024, 3, 1, 10, 0, 0, DateTimeKind.Utc);

		public static void WriteBurners(string path)
		{
			string definition = "<lmapXmlInfo><object name='HeatStatus' logged='y'>" +
				"<field type='s' datatype='int'>HeatStatus.HeatNumber1</field><field type='s' datatype='int'>HeatStatus.HeatNumber2</field>" +
				"<field type='s' datatype='int'>HeatStatus.HeatNumber3</field><field type='s' datatype='int'>HeatStatus.HeatNumber4</field>" +
				"<field type='s' datatype='double' div='10'>Burner.Gas</field></object></lmapXmlInfo>";
			MemoryStream raw = new MemoryStream();
			BinaryWriter w = new BinaryWriter(raw);
			for (short i = 0; i < 3; i++)
			{
				foreach (short v in new short[] { 0, 0, 12, 345, (short)(100 + i * 5) })
				{
					w.Write(v);
				}
			}

			Composite pkg = Package(definition, raw.ToArray());
			pkg.Properties["Version"] = 1;
			Save(path, pkg);
		}

		public static void WritePx3(string path)
		{
			string definition = "<variables><variable name='Px.Power' datatype='double' /><variable name='Px.Mode' datatype='int' /></variables>";
			MemoryStream raw = new MemoryStream();
			BinaryWriter w = new BinaryWriter(raw);
			for (int i = 0; i < 3; i++)
			{
				w.Write((i + 2.0) * (i + 2.0));
				w.Write(1.0);
			}

			Save(path, Package(definition, raw.ToArray()));
		}

		private static Composite Package(string definition, byte[] raw)
		{
			MemoryStream times = new MemoryStream();
			BinaryWriter w = new BinaryWriter(times);
			for (int i = 0; i < 3; i++)
			{
				w.Write(i * 1000.0);
			}

			Composite pkg = new Composite("Package");
			pkg.Properties["Definition"] = definition;
			pkg.Properties["StartTime"] = Start;
			pkg.Add("RawData", new Binary { Memory = raw });
			pkg.Add("Timespan", new Binary { Memory = times.ToArray() });
			return pkg;
		}

		private static void Save(string path, Composite pkg)
		{
			File.WriteAllBytes(path, MessageHandler.Serialize(pkg));
		}
	}
}
