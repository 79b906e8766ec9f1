/*
 * Lists discretization modes: Count, Avg and Density.
 */
namespace Burners.Data.Entities
{
	public enum DiscretizedType
	{
		Count,
		Avg,
		Density
	};
}
