/*
 * Wraps a series and reports its minimum, maximum, sum, average and last value, while item reads
 * and additions go straight through to the wrapped series. The constructor subscribes to the
 * wrapped series' ItemAdded and ItemsListChanged events. The handlers update the stored last value
 * and aggregate state, then re-raise the event with this object as sender. Each aggregate getter
 * rescans the full item array while its flag is set, and otherwise returns its stored value.
 */
namespace Burners.Data.Entities
{
    using System;
    using System.Linq;
    using SYNOLIO.Utilities;

    public class AggregateSerie : IAggregateSerie, ISerie
    {
        #region Fields
        /// <summary>
        /// The wrapped series, which receives every read and write. It stays null only when the
        /// private constructor is used.
        /// </summary>
        private ISerie _baseSerie;
        private String _name;

        /// <summary>
        /// While a flag is true its getter recomputes from all items. The list-changed handler sets
        /// all four back to true.
        /// </summary>
        private Boolean _flagMax = true;
        private Boolean _flagMin = true;
        private Boolean _flagSum = true;
        private Boolean _flagAvg = true;

        private Double _max;
        private Double _min;
        private Double _sum;
        private Double _avg;
        private Double _last;
        #endregion

        #region IAggregateSerie Members

        public Double Min
        {
            get
            {
                if (_flagMin)
                {
                    // Enumerable.Min, Max and Average throw InvalidOperationException on an empty
                    // array, so these getters fail before any item exists, while Sum returns 0.
                    _min = _baseSerie.Items.Min();
                }
                return _min;
            }
        }

        public Double Max
        {
            get
            {
                if (_flagMax)
                {
                    _max = _baseSerie.Items.Max();
                }
                return _max;
            }
        }

        public Double Sum
        {
            get
            {
                if (_flagSum)
                {
                    _sum = _baseSerie.Items.Sum();
                }
                return _sum;
            }
        }

        public Double Avg
        {
            get
            {
                if (_flagAvg)
                {
                    _avg = _baseSerie.Items.Average();
                }
                return _avg;
            }
        }

        /// <summary>
        /// Only the event handlers set this. It is 0 until the first event and NaN after the
        /// wrapped list changes to empty.
        /// </summary>
        public Double Last
        {
            get 
            {
                return _last;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves every field at its default, including a null wrapped series.
        /// </summary>
        private AggregateSerie()
        {
        }

        public AggregateSerie(String name, ISerie serie)
        {
            _name = name;
            _baseSerie = serie;
            _baseSerie.ItemAdded += new EventHandler(_baseSerie_ItemAdded);
            _baseSerie.ItemsListChanged += new EventHandler(_baseSerie_ItemsListChanged);
        }

        /// <summary>
        /// Takes the wrapped series' Name as its own, read once here.
        /// </summary>
        public AggregateSerie(ISerie serie)
            : this(serie.Name, serie)
        {
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Any list change invalidates every stored aggregate by raising all flags, then reloads
        /// the last element.
        /// </summary>
        void _baseSerie_ItemsListChanged(object sender, EventArgs e)
        {
            _flagMax = _flagMin = _flagSum = _flagAvg = true;
            if (_baseSerie.Count > 0)
            {
                _last = _baseSerie[_baseSerie.Count - 1];
            }
            else
            {
                _last = Double.NaN;
            }
            // PreventEvents only stops the re-raise; the state above is updated either way.
            if (!PreventEvents && ItemsListChanged != null)
            {
                ItemsListChanged(this, e);
            }
        }

        void _baseSerie_ItemAdded(object sender, EventArgs e)
        {
            // Relies on the added item being the last element of the wrapped series.
            Double value = _baseSerie[_baseSerie.Count - 1];
            if (!_flagMax)
            {
                // With the flag cleared, this.Max returns the stored value, so the new item folds
                // in incrementally: a stored 5 and an added 7 give 7.
                _max = Math.Max(this.Max, value);
            }
            if (!_flagMin)
            {
                _min = Math.Min(this.Min, value);
            }
            if (!_flagSum)
            {
                _sum = this.Sum + value;
            }
            // Sum is updated first so that the average uses the new total: a stored sum of 10 over
            // 4 items plus an added 6 gives 16 / 5 = 3.2.
            if (!_flagAvg)
            {
                _avg = this.Sum / _baseSerie.Count;
            }
            _last = value;
            if (!PreventEvents && ItemAdded != null)
            {
                ItemAdded(this, e);
            }
        }
        #endregion

        #region ISerie Members
        public event EventHandler ItemAdded;
        public event EventHandler ItemsListChanged;

        public ISerie BaseSerie
        {
            get { return _baseSerie; }
        }

        public String Name
        {
            get { return _name; }
        }

        public double this[int index]
        {
            get { return _baseSerie[index]; }
        }

        public int Count
        {
            get { return _baseSerie.Count; }
        }

        public double[] Items
        {
            get { return _baseSerie.Items; }
        }

        public void Reset()
        {
            _baseSerie.Reset();
        }

        public void Add(double item)
        {
            _baseSerie.Add(item);
        }

        public void Add(double[] items)
        {
            _baseSerie.Add(items);
        }

        public void Add(ISerie serie)
        {
            _baseSerie.Add(serie);
        }
        private Boolean _preventEvents;
        public Boolean PreventEvents
        {
            get { return _preventEvents; }
            set { _preventEvents = value; }
        }
        #endregion
    }
}
