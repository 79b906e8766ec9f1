/*
 * Series that also exposes its min, max, sum, average and last value.
 */
namespace Burners.Data.Entities
{
	public interface IAggregateSerie : ISerie
	{
		double Min { get; }
		double Max { get; }
		double Sum { get; }
		double Avg { get; }
		double Last { get; }
	}
}
