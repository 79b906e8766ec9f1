using System;
using System.Collections;
using System.Collections.Generic;

namespace CommonUtilities.Misc
{
	/// <summary>
	/// Series keyed by name, so names must be unique; every Add or constructor throws on a
	/// duplicate name.
	/// </summary>
	public class SeriesCollection : IEnumerable<Serie>
	{
		#region Fandling the events

		#region Defining the invoker names
		public event EventHandler<SeriesCollectionEventArgs> SeriesCollectionChaged;
		public event EventHandler<SeriesCollectionEventArgs> SerieAdded;
		#endregion Defining the invoker names

		#endregion Fandling the events

		#region Private members
		/// <summary>
		/// Represents the list of serie
		/// </summary>
		protected Dictionary<string, Serie> _series = new Dictionary<string, Serie>();

		/// <summary>
		/// Represents an object to use for synchronisation
		/// </summary>
		protected readonly object _syncObj = new object();
		#endregion Private members

		#region Construction
		/// <summary>
		/// Initialize a new instance of the SeriesCollection with an empty series
		/// </summary>
		public SeriesCollection() { }

		/// <summary>
		/// Initialize a new instance of the SeriesCollection by cloning the specified SeriesCollection
		/// </summary>
		/// <param name="col">The SeriesCollection to clone</param>
		public SeriesCollection(SeriesCollection col)
		{
			// The series objects themselves are shared with the source, not copied.
			foreach (Serie s in col)
				_series.Add(s.Name, s);
		}

		/// <summary>
		/// Initialize a new instance of the SeriesCollection by cloning the specified series
		/// </summary>
		/// <param name="series">The series dictionary</param>
		public SeriesCollection(Dictionary<string, Serie> series)
		{
			foreach (KeyValuePair<string, Serie> d in series)
				_series.Add(d.Key, d.Value);
		}

		/// <summary>
		/// Initialize a new instance of the SeriesCollection by cloning the specified series
		/// </summary>
		/// <param name="series">The series dictionary</param>
		public SeriesCollection(Dictionary<string, double[]> series)
		{
			foreach (KeyValuePair<string, double[]> d in series)
				_series.Add(d.Key, new Serie(d.Key, d.Value));
		}

		/// <summary>
		/// Initialize a new instance of the SeriesCollection with a series containing <see cref="serieCapacity"/> items
		/// </summary>
		/// <param name="serieNames">The list of series to create</param>
		/// <param name="serieCapacity">The capacity of each serie to initialize</param>
		public SeriesCollection(string[] serieNames, int serieCapacity)
		{
			foreach (string n in serieNames)
				_series.Add(n, new Serie(n, serieCapacity));
		}

		/// <summary>
		/// Initialize a new instance of the SeriesCollection with empty series
		/// </summary>
		/// <param name="series">The list of series to create</param>
		public SeriesCollection(string[] serieNames)
		{
			foreach (string n in serieNames)
				_series.Add(n, new Serie(n));
		}
		#endregion Construction

		#region Properties

		/// <summary>
		/// Return each serie name
		/// </summary>
		public string[] SerieNames
		{
			get
			{
				List<string> ret = new List<string>();
				foreach (string f in _series.Keys)
					ret.Add(f);
				return ret.ToArray();
			}
		}

		/// <summary>
		/// Return the serie of the specified name
		/// </summary>
		/// <param name="name">The name of the serie</param>
		public Serie this[string name] { get { return _series[name]; } }

		/// <summary>
		/// Return the number of series in the collection
		/// </summary>
		public int Count { get { return _series.Count; } }

		/// <summary>
		/// Return true if the serie is empty
		/// </summary>
		public bool IsEmpty { get { return Count <= 0; } }

		/// <summary>
		/// Return the minimal length for all series
		/// </summary>
		public int MinLength
		{
			get
			{
				// An empty collection has a minimal length of 0 rather than int.MaxValue.
				int min = (_series.Count > 0) ? int.MaxValue : 0;
				foreach (Serie d in _series.Values)
				{
					min = (d.Count < min) ? d.Count : min;
				}
				return min;
			}
		}

		/// <summary>
		/// Return the maximal length for all series
		/// </summary>
		public int MaxLength
		{
			get
			{
				int max = 0;
				foreach (Serie d in _series.Values)
				{
					max = (d.Count > max) ? d.Count : max;
				}
				return max;
			}
		}
		#endregion Properties

		#region Methodes

		/// <summary>
		/// Add the specified serie to the collection
		/// </summary>
		/// <param name="serie">The serie to add</param>
		public void Add(Serie serie)
		{
			// The event is raised outside the lock so handlers can call back into the collection.
			lock (_syncObj)
				_series.Add(serie.Name, serie);
			if (SerieAdded != null) SerieAdded(this, new SeriesCollectionEventArgs(serie.Name));
		}

		/// <summary>
		/// Add the specified series to the collection
		/// </summary>
		/// <param name="series">The series to add</param>
		public void AddRange(ICollection<Serie> series)
		{
			lock (_syncObj)
			{
				foreach (Serie s in series)
					_series.Add(s.Name, s);
			}

			// A null serie name in the event means several series changed at once.
			if (SeriesCollectionChaged != null) SeriesCollectionChaged(this, new SeriesCollectionEventArgs(null));
		}

		/// <summary>
		/// Remove the specified series from the collection
		/// </summary>
		/// <param name="name">The serie name to remove</param>
		public void RemoveByName(string name)
		{
			bool changed = false;
			lock (_syncObj)
			{
				if (_series.ContainsKey(name))
				{
					_series.Remove(name);
					changed = true;
				}
			}
			// The event is raised only when a serie was actually removed.
			if (changed && SeriesCollectionChaged != null) SeriesCollectionChaged(this, new SeriesCollectionEventArgs(name));
		}

		/// <summary>
		/// Return true if the serie is in the collection
		/// </summary>
		public bool Contains(string name)
		{
			return _series.ContainsKey(name);
		}

		/// <summary>
		/// Clear the collection
		/// </summary>
		public void Clear()
		{
			lock (_syncObj)
				_series.Clear();
			if (SeriesCollectionChaged != null) SeriesCollectionChaged(this, new SeriesCollectionEventArgs(null));
		}

		/// <summary>
		/// Return all series items as arrays, keyed by name
		/// </summary>
		/// <returns></returns>
		public Dictionary<string, double[]> GetAllSeriesItems()
		{
			Dictionary<string, double[]> ret = new Dictionary<string, double[]>();
			foreach (Serie d in _series.Values)
				ret.Add(d.Name, d.ToArray());
			return ret;
		}

		/// <summary>
		/// Return a filtered SeriesCollection depending on the conditions
		/// </summary>
		/// <param name="conditions">The conditions used to filter the SeriesCollection</param>
		/// <returns></returns>
		public SeriesCollection Filter(params FilterCondition[] conditions)
		{
			SeriesCollection col = new SeriesCollection(SerieNames);
			var tmp = new Dictionary<FilterCondition, List<Serie>>();
			foreach (FilterCondition c in conditions)
			{
				foreach (string l in c.Variables)
				{
					// A condition naming an unknown serie stops collecting its variables, so it
					// may be evaluated with only the series found before that name, or skipped
					// entirely when none were found.
					if (!Contains(l))
						break;
					if (!tmp.ContainsKey(c))
						tmp.Add(c, new List<Serie>());
					tmp[c].Add(_series[l]);
				}
			}
			List<int> indexes = new List<int>();
			for (int i = 0; i < MinLength; i++)
			{
				// With no usable condition flag stays false, so the result is empty series.
				bool flag = false;
				foreach (KeyValuePair<FilterCondition, List<Serie>> d in tmp)
				{
					FilterCondition c = d.Key;
					List<Serie> l = d.Value;
					double[] values = new double[l.Count];
					for (int t = 0; t < l.Count; t++)
						values[t] = l[t][i];
					// Values are passed in the order of the condition's variables.
					flag = c.Evaluate(values);
					if (!flag) break;
				}
				if (flag) indexes.Add(i);
			}
			foreach (int index in indexes)
			{
				foreach (Serie d in _series.Values)
					col[d.Name].Add(d[index]);
			}
			return col;
		}
		#endregion Methodes

		#region IEnumerable<Serie> Membres
		public IEnumerator<Serie> GetEnumerator()
		{
			return new SeriesCollectionEnumerator(this);
		}

		#endregion IEnumerable<Serie> Membres

		#region IEnumerable Membres

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		#endregion
	}
}
