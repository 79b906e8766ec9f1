/*
 * Delegate combining the last value with a new one into a result.
 */
namespace SYNOLIO.CommonUtilities
{
	public delegate T RecursiveAction<T>(T last, T obj);
}
