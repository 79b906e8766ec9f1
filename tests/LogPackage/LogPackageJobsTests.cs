/*
 * Checks how a TimePackage turns raw Modbus register words into per-variable sample arrays,
 * converts values to a configured unit, cuts out time ranges and rebuilds itself from a stored
 * composite. NewPackage gives each test the same three samples one second apart, so every expected
 * array below can be traced back to its word table.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Burners.LogPackage;
using CommonUtilities.UOM;
using Kernel.Message;
using Xunit;

namespace Burners.Tests.LogPackage
{
	public class LogPackageJobsTests
	{
		// Register map: word 1 signed tenths of a degree, word 2 unsigned count, word 3 two flag bits.
		private const string Map =
			"<BurnersModbusMap><object name='Status' startAddress='40001' logged='y'>" +
			"<field type='s' datatype='int2' div='10' units='celsius'>Temp</field>" +
			"<field type='s' datatype='ushort'>Count</field>" +
			"<field type='m'><bit>Run</bit><bit>Alarm</bit></field>" +
			"</object></BurnersModbusMap>";

		private const string UomXml =
			"<uom><scale type='temperature'>" +
			"<unit name='celsius'><symbol>C</symbol><offset>0</offset><ratio>1</ratio></unit>" +
			"<unit name='fahrenheit'><symbol>F</symbol><offset>32</offset><ratio>1.8</ratio></unit>" +
			"</scale></uom>";

		private static readonly DateTime T0 = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		/// <summary>
		/// Each sample is three words in map order, so the table holds three samples. 65526 read as
		/// int2 is -10, which the divisor 10 turns into -1.0. The flag words 2, 1 and 3 give Run
		/// (the first, lowest bit) 0, 1, 1 and Alarm 1, 0, 1.
		/// </summary>
		private static TimePackage NewPackage()
		{
			ushort[] words = { 65526, 65000, 2, 250, 7, 1, 1000, 8, 3 };
			byte[] raw = new byte[words.Length * 2];
			// BlockCopy copies the ushorts as they sit in memory, two bytes each, in the machine's
			// byte order.
			Buffer.BlockCopy(words, 0, raw, 0, raw.Length);
			TimePackage pack = new TimePackage(2, new PackageDefinition(Map));
			pack.AddSamples(raw, T0, T0.AddSeconds(1), T0.AddSeconds(2));
			return pack;
		}

		// Answers an interface's calls through a function of the member name and arguments.
		private class Fake : RealProxy
		{
			private readonly Func<string, object[], object> _answer;

			public Fake(Type type, Func<string, object[], object> answer) : base(type) { _answer = answer; }

			/// <summary>
			/// Property reads arrive as get_ methods, so "get_Units" is the Units getter; the reply
			/// carries only the return value and no out arguments.
			/// </summary>
			public override IMessage Invoke(IMessage msg)
			{
				IMethodCallMessage call = (IMethodCallMessage)msg;
				return new ReturnMessage(_answer(call.MethodName, call.Args), null, 0, call.LogicalCallContext, call);
			}
		}

		[Fact]
		public void PackageDecodesSignedUnsignedDivisorsAndBits()
		{
			Dictionary<string, double[]> values = NewPackage().GetValues(new[] { "Temp", "Count", "Run", "Alarm" }, 0, 2);
			Assert.Equal(new[] { -1.0, 25.0, 100.0 }, values["Temp"]);
			Assert.Equal(new[] { 65000.0, 7.0, 8.0 }, values["Count"]);
			Assert.Equal(new[] { 0.0, 1.0, 1.0 }, values["Run"]);
			Assert.Equal(new[] { 1.0, 0.0, 1.0 }, values["Alarm"]);
		}

		[Fact]
		public void PackageConvertsToTheConfiguredUnit()
		{
			TimePackage pack = NewPackage();
			IVarConfigurable fahrenheit = (IVarConfigurable)new Fake(typeof(IVarConfigurable), (m, a) => m == "get_Units" ? "fahrenheit" : null).GetTransparentProxy();
			pack.VarsManager = (IVarsManager)new Fake(typeof(IVarsManager), (m, a) => "Temp".Equals(a[0]) ? fahrenheit : null).GetTransparentProxy();
			pack.UOMManager = new UOMManager(UomXml);
			// Only Temp gets a unit setting, so 25 °C and 100 °C become 25 × 1.8 + 32 = 77 and 100
			// × 1.8 + 32 = 212 °F. Count, for which the fake returns null, keeps its raw values.
			Assert.Equal(new[] { 77.0, 212.0 }, pack.GetValues("Temp", 1, 2));
			Assert.Equal(new[] { 7.0, 8.0 }, pack.GetValues("Count", 1, 2));
		}

		[Fact]
		public void TimeRangeGetPackageKeepsTheSamplesBetweenTwoTimes()
		{
			TimePackage pack = NewPackage();
			ITimePackage part = pack.GetPackage(T0.AddSeconds(1), T0.AddSeconds(2));
			Assert.Equal(new[] { T0.AddSeconds(1), T0.AddSeconds(2) }, part.Timestamps);
			Assert.Equal(new[] { 7.0, 8.0 }, part.GetValues("Count", 0, 1));

			// RightNearest takes the first sample at or after 0.5 s, and LeftNearest takes the
			// last one at or before 1.5 s. Only the 1 s sample (Temp 25) is left, at index 0 of
			// the part.
			part = pack.GetPackage(T0.AddSeconds(0.5), T0.AddSeconds(1.5), TimePeekOption.RightNearest, TimePeekOption.LeftNearest);
			Assert.Equal(new[] { 25.0 }, part.GetValues("Temp", 0, 0));
		}

		[Fact]
		public void PackageReadsTheHeatLogComposite()
		{
			TimePackage pack = NewPackage();
			Composite model = new Composite("Package");
			model.Properties.Add("Version", 2);
			model.Properties.Add("Definition", Map);
			model.Properties.Add("StartTime", T0);
			model.Add("RawData", new Binary { Memory = pack.RawData });
			// Timespan holds each sample's offset from StartTime in milliseconds as doubles (0,
			// 1000, 2000), so the rebuilt timestamps come out as T0, T0+1s and T0+2s, as in the
			// original.
			double[] ms = { 0, 1000, 2000 };
			byte[] span = new byte[ms.Length * 8];
			Buffer.BlockCopy(ms, 0, span, 0, span.Length);
			model.Add("Timespan", new Binary { Memory = span });

			TimePackage read = new TimePackage(model);
			Assert.Equal(pack.Timestamps, read.Timestamps);
			Assert.Equal(new[] { -1.0, 25.0, 100.0 }, read.GetValues("Temp", 0, 2));
		}
	}
}
