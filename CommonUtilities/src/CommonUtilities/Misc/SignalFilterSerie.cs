/*
 * Runs a first-order low-pass filter over another serie and exposes the result as a read-only
 * serie. The filtered values live in an inner serie: the first equals the base value, and each
 * next one moves from the previous filtered value toward the new base value by the fraction alpha.
 * Handlers on the base serie's events keep the inner serie in step, either appending one filtered
 * value or recomputing all of them. They then raise this serie's own event with the same
 * arguments.
 */
using System;

namespace CommonUtilities.Misc
{
	public class SignalFilterSerie : ISerie
	{
		private const double FEpsilon = 0.00001;
		private const double Epsilon  = 0.000001;

		private readonly ISerie _baseSerie;
		private readonly ISerie _innerSerie;

		public SignalFilterSerie(string name, ISerie serie)
		{
			_baseSerie = serie;
			_innerSerie = new Serie(name, _baseSerie);
			_baseSerie.ItemAdded += _baseSerie_ItemAdded;
			_baseSerie.ItemsListChanged += _baseSerie_ItemsListChanged;
		}

		public SignalFilterSerie(ISerie serie) : this(serie.Name, serie) { }

		public SignalFilterSerie(string name, ISerie serie, double alpha) : this(name, serie)
		{
			FilterAlpha = alpha;
		}

		public SignalFilterSerie(ISerie serie, double alpha) : this(serie.Name, serie, alpha) { }

		/// <summary>
		/// Alpha is computed three times: from the arguments, then by FreqFilter against the
		/// default sampling of 1.0, then by SamplingFreq, whose result is the one kept. Each
		/// accepted change reloads every value.
		/// </summary>
		public SignalFilterSerie(string name, ISerie serie, double freqFilter, double samplingFreq) : this(name, serie, CalculateAlpha(freqFilter, samplingFreq))
		{
			FreqFilter = freqFilter;
			SamplingFreq = samplingFreq;
		}

		public SignalFilterSerie(ISerie serie, double freqFilter, double samplingFreq) : this(serie.Name, serie, freqFilter, samplingFreq) { }

		#region Properties

		/// <summary>
		/// Represents the base signal serie without the filter
		/// </summary>
		public ISerie BaseSerie { get { return _baseSerie; } }

		/// <summary>
		/// Gets a double value (0..1) that represents the level of filtering, alpha = 1 means none filtering
		/// </summary>
		public double FilterAlpha
		{
			get { return _alpha; }
			private set
			{
				// Values outside the open range (0, 1) are ignored and leave alpha as it was,
				// including the infinity CalculateAlpha returns. An unchanged value also skips the
				// full reload.
				if (value <= 0 || value >= 1 || _alpha == value)
					return;
				_alpha = value;
				Load();
			}
		}
		/// <summary>
		/// Starts at 1, where each filtered value equals its base value; the setter can never bring
		/// it back to 1.
		/// </summary>
		private double _alpha = 1.0;

		/// <summary>
		/// Gets or sets a double value represents real sampling frequency [Hz]
		/// </summary>
		public double SamplingFreq
		{
			get { return _sampling; }
			set
			{
				_sampling = value;
				FilterAlpha = CalculateAlpha(FreqFilter, _sampling);
			}
		}
		private double _sampling = 1.0;

		/// <summary>
		/// Gets or sets a double value represents the cut-off frequency [Hz]
		/// </summary>
		public double FreqFilter
		{
			get { return _freq; }
			set
			{
				_freq = value;
				FilterAlpha = CalculateAlpha(_freq, SamplingFreq);
			}
		}
		private double _freq = 1.0;
		#endregion Properties

		#region Methods
		private void Load()
		{
			_innerSerie.Clear();
			for (int i = 0; i < _baseSerie.Count; i++)
			{
				_innerSerie.Add(Filter(i));
			}
		}

		private double Filter(int index)
		{
			// Count is the filtered count, so every value before index must already be filtered
			// in the inner serie.
			if (index > Count)
				throw new IndexOutOfRangeException("At index " + index);
			double res;
			if (index > 0)
			{
				// With alpha 0.5 and base values 10, 20, the filtered values are 10 and then 10 +
				// 0.5 * (20 - 10) = 15. Any exception here yields 0.
				try { res = this[index - 1] + (_alpha * (_baseSerie[index] - this[index - 1])); }
				catch { res = 0; }
			}
			else
				return _baseSerie[0];
			return res;
		}

		public static double CalculateAlpha(double freqFilter, double samplingFreq)
		{
			if (Math.Abs(freqFilter) < Epsilon || samplingFreq < Epsilon)
				return Double.PositiveInfinity;
			// With a 1 Hz cut-off sampled at 10 Hz, alpha = 1 - exp(-0.628) ≈ 0.47.
			double alpha = 1 - Math.Exp(-2 * Math.PI * freqFilter / samplingFreq);	//(-2 * Math.PI) = -6.28318530717958647693
			return alpha;
		}
		#endregion Methods

		#region EventHandlers
		private void _baseSerie_ItemsListChanged(object sender, SerieEventArgs e)
		{
			Load();
			EventHandler<SerieEventArgs> handler = ItemsListChanged;
			if (handler != null)
				handler(this, e);
		}

		private void _baseSerie_ItemAdded(object sender, SerieEventArgs e)
		{
			// An index below the filtered count means the new item did not land at the end, so
			// every value is recomputed. Otherwise only the new item is filtered and appended.
			if (e.Index < Count)
				Load();
			else
				_innerSerie.Add(Filter(e.Index));
			EventHandler<SerieEventArgs> handler = ItemAdded;
			if (handler != null)
				handler(this, e);
		}
		#endregion EventHandlers

		#region Interface implementation

		public event EventHandler<SerieEventArgs> ItemAdded;
		public event EventHandler<SerieEventArgs> ItemsListChanged;

		public string Name { get { return _innerSerie.Name; } }

		public object SyncObj { get { return _innerSerie.SyncObj; } }

		public double this[int index] { get { return _innerSerie[index]; } }

		public int Count { get { return _innerSerie.Count; } }

		public bool IsReadOnly { get { return true; } }

		public void Add(double item) { throw new InvalidOperationException(Name + " is a read only serie."); }

		public void Clear() { throw new InvalidOperationException(Name + " is a read only serie."); }

		public double[] ToArray() { return _innerSerie.ToArray(); }
		#endregion Interface implementation

		#region IDisposable Membres
		#region Champs
		private bool disposed = false;
		#endregion Champs
		#region Méthodes

		/// <summary>
		/// IDisposable implementation
		/// </summary>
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
					// Disposing this serie also disposes the base serie it wraps.
					if (_baseSerie != null)
						_baseSerie.Dispose();
					if (_innerSerie != null)
						_innerSerie.Dispose();
				}
			}
		}
		#endregion Méthodes
		#endregion IDisposable Membres
	}
}
