/*
 * Tests three shared utilities: a unit-of-measure manager built from a small XML scale, a linear
 * curve fit, and heat-id formatting and parsing. Each test builds its own input, so none depends
 * on another.
 */
using CommonUtilities.UOM;
using SYNOLIO.Utilities;
using Xunit;
using HeatIds = SYNOLIO.CommonUtilities.Misc;

namespace Burners.Tests.CommonUtilities
{
	public class CommonUtilitiesJobsTests
	{
		/// <summary>
		/// Fahrenheit is defined against celsius by offset 32 and ratio 1.8, so the first test
		/// expects 100 × 1.8 + 32 = 212 and the reverse conversion to give 100 again.
		/// </summary>
		private const string UomXml =
			"<uom><scale type='temperature'>" +
			"<unit name='celsius'><symbol>C</symbol><offset>0</offset><ratio>1</ratio></unit>" +
			"<unit name='fahrenheit'><symbol>F</symbol><offset>32</offset><ratio>1.8</ratio></unit>" +
			"</scale></uom>";

		[Fact]
		public void UnitConversionBetweenUnitsOfOneScale()
		{
			UOMManager uom = new UOMManager(UomXml);
			Assert.Equal(212.0, uom.Convert(100.0, "celsius", "fahrenheit"), 9);
			Assert.Equal(100.0, uom.Convert(212.0, "fahrenheit", "celsius"), 9);
			Assert.Equal("fahrenheit", uom.GetName("F"));
		}

		[Fact]
		public void UnknownUnitGivesUnitNotFoundException()
		{
			UOMManager uom = new UOMManager(UomXml);
			Assert.Throws<UnitNotFoundException>(() => uom.Convert(1.0, "celsius", "kelvin"));
		}

		[Fact]
		public void LinearFitOfPointsOnALineGivesSlopeAndIntercept()
		{
			// The points (1,4), (2,7) and (3,10) lie on y = 3x + 1. The fit must therefore give
			// slope b = 3, intercept a = 1, r2 = 1 and 13 at x = 4. The x values are listed out of
			// order, so the fit is checked without sorted input.
			CurveFit fit = new CurveFit(new double[] { 3, 1, 2 }, new double[] { 10, 4, 7 }, FitType.Linear);
			Assert.Equal(3.0, fit.b, 9);
			Assert.Equal(1.0, fit.a, 9);
			Assert.Equal(1.0, fit.r2, 9);
			Assert.Equal(13.0, fit.GetY(4), 9);
		}

		[Fact]
		public void HeatIdIsPaddedWithPrefixAndParsedBack()
		{
			// Width 5 pads 42 to 00042 after the prefix. A null prefix with width 0 gives the bare
			// number. A text whose rest is not a number parses to null.
			Assert.Equal("H00042", HeatIds.GetFormatedHeatId("H", 5, 42));
			Assert.Equal("7", HeatIds.GetFormatedHeatId(null, 0, 7));
			Assert.Equal(42L, HeatIds.GetHeatId("H", "H00042"));
			Assert.Null(HeatIds.GetHeatId("H", "Hxx"));
		}
	}
}
