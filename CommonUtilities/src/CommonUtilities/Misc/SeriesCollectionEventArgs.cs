using System;

namespace CommonUtilities.Misc
{
	/// <summary>
	/// A null serie name means the event concerns the whole collection.
	/// </summary>
	public class SeriesCollectionEventArgs : EventArgs
	{
		/// <summary>
		/// The name of the serie which has been modified (null if all the series are concerned)
		/// </summary>
		protected readonly string _name;

		/// <summary>
		/// Initialize a new instance of the SeriesCollectionEventArgs
		/// </summary>
		/// <param name="name">The name of the serie on the collection</param>
		public SeriesCollectionEventArgs(string name)
		{
			_name = name;
		}

		/// <summary>
		/// Return the name of the serie
		/// </summary>
		public string SerieName { get { return _name; } }
	}
}
