/*
 * Splits a base serie into a fixed number of equal-width bins between the base serie's minimum and
 * maximum, both taken at construction. Each bin stores a count, a mean, or a sum divided by the
 * total item count, together with the base indexes that fell into it. The public constructor reads
 * the bounds and lets the private constructor allocate the arrays. It then subscribes to the base
 * serie's events and runs Discretize. On each base change, a handler clears the bins and index
 * lists under the array's SyncRoot and rebuilds everything. The indexer and Items read under that
 * same lock, while adds, Reset and PreventEvents are passed through to the base serie.
 */
using SYNOLIO.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Burners.Data.Entities
{
    public class DiscretizedSerie : ISerie
    {
        public const int DefaultNumberOfBins = 20;

        private ISerie _baseSerie;
        private string _name;

        private double _minValue;
        private double _maxValue;
        private int _numberOfBins = DefaultNumberOfBins;
        protected double _binsPerValueUnit;
        protected double[] _itemsDiscretized;

        protected List<int>[] _indexes;

        /// <summary>
        /// baseSerie.Items must not be empty, because Enumerable.Min and Max throw
        /// InvalidOperationException on an empty sequence. The bounds stay fixed, so values added
        /// later outside them fall into the first or last bin.
        /// </summary>
        public DiscretizedSerie(string name, ISerie baseSerie, DiscretizedType type = DiscretizedType.Count, int numberOfBins = DefaultNumberOfBins)
            : this(name, baseSerie.Items.Min(), baseSerie.Items.Max(), numberOfBins, type)
        {
            _baseSerie = baseSerie;
            _baseSerie.ItemAdded += _baseSerie_ItemAdded;
            _baseSerie.ItemsListChanged += _baseSerie_ItemsListChanged;
            Discretize();
        }

        private DiscretizedSerie(string name, double minValue, double maxValue, int numberOfBins, DiscretizedType type)
        {
            _name = name;
            _minValue = minValue;
            _maxValue = maxValue;
            _numberOfBins = numberOfBins;
            // Bins per unit of value. For example, min 0, max 10 and 20 bins give 2, so each bin
            // is 0.5 wide.
            _binsPerValueUnit = _numberOfBins / (_maxValue - _minValue);
            _itemsDiscretized = new double[_numberOfBins];

            _indexes = new List<int>[_numberOfBins];
            for (int i = 0; i < _numberOfBins; i++)
            {
                _indexes[i] = new List<int>();
            }

            DiscretizedType = type;
        }

        public double MinValue { get { return _minValue; } }
        public double Maxvalue { get { return _maxValue; } }
        public int NumberOfBins { get { return _numberOfBins; } }
        public DiscretizedType DiscretizedType { get; private set; }
        public List<int>[] BinIndexes { get { return _indexes; } }

        /// <summary>
        /// Clamps to the valid range. With min 0, max 10 and 20 bins, 3.7 gives 7.4 and truncates
        /// to 7, 10 gives 20 and is clamped to 19, and -1 gives -2 and is clamped to 0.
        /// </summary>
        public static int GetBinIdx(double min, double max, int numOfBins, double value)
        {
            var binsPerValueUnit = numOfBins / (max - min);
            var idx = (int)(binsPerValueUnit * (value - min));
            if (idx < 0)
                idx = 0;
            else if (idx >= numOfBins)
                idx = numOfBins - 1;
            return idx;
        }

        /// <summary>
        /// Uses the same rule as GetBinIdx but with the rate and minimum cached at construction.
        /// </summary>
        protected virtual int GetBinIndex(double value)
        {
            var idx = (int)(_binsPerValueUnit * (value - _minValue));
            if (idx < 0)
                idx = 0;
            else if (idx >= _numberOfBins)
                idx = _numberOfBins - 1;
            return idx;
        }

        /// <summary>
        /// Only adds to the bins and index lists and never resets them, so every caller must start
        /// from zeroed arrays. The constructor gets fresh ones; the handlers clear them first.
        /// </summary>
        protected virtual void Discretize()
        {
            int idx = 0;
            var baseItems = _baseSerie.Items;
            for (int i = 0; i < baseItems.Length; i++)
            {
                switch (this.DiscretizedType)
                {
                    case DiscretizedType.Count:
                        idx = GetBinIndex(baseItems[i]);
                        _itemsDiscretized[idx]++;
                        break;
                    case DiscretizedType.Avg:
                        idx = GetBinIndex(baseItems[i]);
                        _itemsDiscretized[idx] += baseItems[i];
                        break;
                    case DiscretizedType.Density:
                        idx = GetBinIndex(baseItems[i]);
                        _itemsDiscretized[idx] += baseItems[i];
                        break;
                    default:
                        break;
                }
                // Records base index i in its bin for every type. The Avg division below relies on
                // these list sizes as the per-bin counts.
                _indexes[idx].Add(i);
            }

            switch (this.DiscretizedType)
            {
                // Divides each bin's sum by its item count. For example, 2.0 and 4.0 give 3. An
                // empty bin gives 0/0, which is NaN.
                case DiscretizedType.Avg:
                    for (int i = 0; i < _itemsDiscretized.Length; i++)
                        _itemsDiscretized[i] = _itemsDiscretized[i] / _indexes[i].Count;
                    break;
                // Divides each bin's sum of values by the total number of base items. For example,
                // a bin sum of 12 over 10 items gives 1.2.
                case DiscretizedType.Density:
                    for (int i = 0; i < _itemsDiscretized.Length; i++)
                        _itemsDiscretized[i] = _itemsDiscretized[i] / baseItems.Length;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Rebuilds all bins from the whole base serie instead of updating one bin, so the cost of
        /// each added item grows with the serie's length.
        /// </summary>
        private void _baseSerie_ItemAdded(object sender, EventArgs e)
        {
            var val = _baseSerie[_baseSerie.Count - 1];
            lock (_itemsDiscretized.SyncRoot)
            {
                Array.Clear(_itemsDiscretized, 0, _itemsDiscretized.Length);
                foreach (var list in _indexes) list.Clear();
            }

            Discretize();
        }

        private void _baseSerie_ItemsListChanged(object sender, EventArgs e)
        {
            // Locks on the same SyncRoot as the readers so they do not see a half-cleared array;
            // the index lists are cleared here too.
            lock (_itemsDiscretized.SyncRoot)
            {
                Array.Clear(_itemsDiscretized, 0, _itemsDiscretized.Length);
                foreach (var list in _indexes) list.Clear();
            }
            Discretize();
        }

        #region ISerie members

        public event EventHandler ItemAdded;

        public event EventHandler ItemsListChanged;

        public ISerie BaseSerie
        {
            get { return _baseSerie; }
        }

        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Valid indexes run from 0 to NumberOfBins - 1. The lock keeps a read from landing in the
        /// middle of a handler's clear.
        /// </summary>
        public double this[int index]
        {
            get
            {
                lock (_itemsDiscretized.SyncRoot)
                {
                    return _itemsDiscretized[index];
                }
            }
        }

        /// <summary>
        /// Returns the number of bins, not the number of base items.
        /// </summary>
        public int Count
        {
            get { return _numberOfBins; }
        }

        /// <summary>
        /// Returns a copy taken under the lock, so the caller gets a consistent snapshot that later
        /// rebuilds do not change.
        /// </summary>
        public double[] Items
        {
            get
            {
                lock (_itemsDiscretized.SyncRoot)
                {
                    var items = new double[_itemsDiscretized.Length];
                    _itemsDiscretized.CopyTo(items, 0);
                    return items;
                }
            }
        }

        /// <summary>
        /// Forwards to the base serie. The bins here change only when the base serie raises
        /// ItemAdded or ItemsListChanged.
        /// </summary>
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

        public bool PreventEvents
        {
            get
            {
                return _baseSerie.PreventEvents;
            }
            set
            {
                _baseSerie.PreventEvents = value;
            }
        }

        #endregion
    }
}
