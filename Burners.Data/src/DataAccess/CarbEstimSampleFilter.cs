/*
 * Lists the sample filters a CarbEstim table query can apply.
 */
namespace Burners.Data.DataAccess
{
	public enum CarbEstimSampleFilter
	{
		All,
		NotFirstSample,
		OnlyFirstSample
	}
}
