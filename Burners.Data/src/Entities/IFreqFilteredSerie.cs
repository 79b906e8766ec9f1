/*
 * Series with settable filter alpha, sampling frequency and frequency filter.
 */
namespace Burners.Data.Entities
{
	public interface IFreqFilteredSerie : ISerie
	{
		double FilterAlpha { get; set; }
		double SamplingFreq { get; set; }
		double FreqFilter { get; set; }
	}
}
