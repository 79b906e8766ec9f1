/*
 * Walks a SeriesCollection using the serie names copied when the enumerator is built, looking each
 * serie up by name as Current is read. MoveNext only advances an index over that copy, so series
 * added later are not visited.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CommonUtilities.Misc
{
	public class SeriesCollectionEnumerator : IEnumerator<Serie>
	{
		private SeriesCollection _series;
		private ArrayList _array = new ArrayList();
		private int idx = -1;

		public SeriesCollectionEnumerator(SeriesCollection series)
		{
			_series = series;
			_array.AddRange(_series.SerieNames);
		}

		#region IEnumerator<Serie> Membres

		/// <summary>
		/// Before the first MoveNext, or after it returns false, idx lies outside the copied names
		/// and the ArrayList indexer throws.
		/// </summary>
		public Serie Current { get { return _series[_array[idx].ToString()]; } }

		#endregion IEnumerator<Serie> Membres

		#region IDisposable

		#region Fileds
		private bool disposed = false;
		#endregion Fileds

		#region Methodes

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
				if (disposing)
				{
					_array = null;
					_series = null;
				}
			}
		}
		#endregion Methodes

		#endregion IDisposable

		#region IEnumerator Membres

		object IEnumerator.Current { get { return Current; } }

		public bool MoveNext()
		{
			return ++idx < _array.Count;
		}

		public void Reset()
		{
			idx = -1;
		}

		#endregion IEnumerator Membres
	}
}
