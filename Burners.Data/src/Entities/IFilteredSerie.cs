/*
 * Series that can be attached to a FilteredSerieTracker, detached, and notified.
 */
namespace Burners.Data.Entities
{
	public interface IFilteredSerie : ISerie
	{
		void SetTracker(FilteredSerieTracker controller, bool susbcribe);
		void UnsetTracker();
		void Notify();
	}
}
