using System;

namespace CommonUtilities.Misc
{
    /// <summary>
    /// Disposable, so whoever wraps a serie may dispose it with the wrapper.
    /// </summary>
    public interface ISerie : IDisposable
	{
		/// <summary>
		/// Fires when an element has been added
		/// </summary>
		event EventHandler<SerieEventArgs> ItemAdded;

		/// <summary>
		/// Fires when the serie has been cleared
		/// </summary>
		event EventHandler<SerieEventArgs> ItemsListChanged;

		/// <summary>
		/// Return the serie name
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Return an object to synchronize the serie
		/// </summary>
		object SyncObj { get; }

		/// <summary>
		/// Return the value at the specified index
		/// </summary>
		/// <param name="index">The index of the item</param>
		double this[int index] { get; }

		/// <summary>
		/// Return the number of elements
		/// </summary>
		int Count { get; }

		/// <summary>
		/// Return true if the serie is read-only
		/// </summary>
		bool IsReadOnly { get; }

		/// <summary>
		/// Add the specified item to the serie
		/// </summary>
		void Add(double item);

		/// <summary>
		/// Clear the serie of all elements
		/// </summary>
		void Clear();

		/// <summary>
		/// Convert the serie to an array
		/// </summary>
		double[] ToArray();
	}
}
