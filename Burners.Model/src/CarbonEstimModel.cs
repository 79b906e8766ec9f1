/*
 * Holds a fixed lookup table from short column names to dotted paths under the "CarbEstim" prefix.
 * The class exposes only this static table and cannot be instantiated, so callers read the mapping
 * directly without creating an object.
 */
using System.Collections.Generic;
using Kernel.Message;



#pragma warning disable 1591

namespace Burners.Model
{
	/// <summary>
	/// CarbonEstimModel 表格的 DataAccess
	/// </summary>
	public class CarbonEstimModel
	{
		/// <summary>
		/// Each key maps to itself prefixed with "CarbEstim.", for example "CarbEstim" gives
		/// "CarbEstim.CarbEstim". Lookups use the default case-sensitive comparer, and the indexer
		/// throws KeyNotFoundException for a name not listed here.
		/// </summary>
		public static readonly Dictionary<string, string> ColumnPath = new Dictionary<string, string>()
		{			
						{"HeatCarbonSampleCount", "CarbEstim.HeatCarbonSampleCount"},
						{"ScrapCarbO2Req", "CarbEstim.ScrapCarbO2Req"},
						{"ScrapSiO2Req", "CarbEstim.ScrapSiO2Req"},
						{"ScrapMnO2Req", "CarbEstim.ScrapMnO2Req"},
						{"ChCarbO2Req", "CarbEstim.ChCarbO2Req"},
						{"TFCarbO2Req", "CarbEstim.TFCarbO2Req"},
						{"CinjO2Req", "CarbEstim.CinjO2Req"},
						{"CH4injO2Req", "CarbEstim.CH4injO2Req"},
						{"TotalO2Req", "CarbEstim.TotalO2Req"},
						{"TotalO2PerTon", "CarbEstim.TotalO2PerTon"},
						{"TotalO2ReqPerTon", "CarbEstim.TotalO2ReqPerTon"},
						{"FreeO2PerTon", "CarbEstim.FreeO2PerTon"},
						{"TempSample", "CarbEstim.TempSample"},
						{"PPMSample", "CarbEstim.PPMSample"},
						{"CarbSample", "CarbEstim.CarbSample"},
						{"TempEstim", "CarbEstim.TempEstim"},
						{"PPMEstim", "CarbEstim.PPMEstim"},
						{"CarbEstim", "CarbEstim.CarbEstim"},
						{"AimPPM", "CarbEstim.AimPPM"},
						{"TempEstimMedQlty", "CarbEstim.TempEstimMedQlty"},
						{"TempEstimBadQlty", "CarbEstim.TempEstimBadQlty"},
						{"PPMEstimMedQlty", "CarbEstim.PPMEstimMedQlty"},
						{"PPMEstimBadQlty", "CarbEstim.PPMEstimBadQlty"},
						{"CarbEstimMedQlty", "CarbEstim.CarbEstimMedQlty"},
						{"CarbEstimBadQlty", "CarbEstim.CarbEstimBadQlty"},
		};

        /// <summary>
        /// The private constructor blocks instances, so the class serves only as a holder for the
        /// static table.
        /// </summary>
        private CarbonEstimModel() { }
    }
}
#pragma warning restore 1591
