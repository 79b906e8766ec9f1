using System;
using System.Collections.Generic;

namespace Burners.Data.Entities
{
    /// <summary>
    /// View of a base serie that shows only the samples its tracker's condition lets through; with
    /// no tracker, or no condition in force, it shows every sample. Adds and resets go to the base
    /// serie.
    /// </summary>
    public class FilteredSerie : IFilteredSerie
    {
        private readonly ISerie _baseSerie;
        private FilteredSerieTracker _tracker;
        private double[] _items;

        public FilteredSerie(ISerie baseSerie)
        {
            _baseSerie = baseSerie;
            _baseSerie.ItemAdded += _baseSerie_Changed;
            _baseSerie.ItemsListChanged += _baseSerie_Changed;
        }

        private void _baseSerie_Changed(object sender, EventArgs e)
        {
            if (_tracker != null)
                _tracker.Refresh();
            else
                Notify();
        }

        #region IFilteredSerie members

        public void SetTracker(FilteredSerieTracker controller, bool susbcribe)
        {
            _tracker = controller;
            if (susbcribe)
                controller.Subscribe(this);
            Notify();
        }

        public void UnsetTracker()
        {
            _tracker = null;
            Notify();
        }

        /// <summary>
        /// Drops the cached items and raises ItemsListChanged.
        /// </summary>
        public void Notify()
        {
            _items = null;
            if (!PreventEvents && ItemsListChanged != null)
                ItemsListChanged(this, EventArgs.Empty);
        }

        #endregion

        #region ISerie members

        public event EventHandler ItemAdded;
        public event EventHandler ItemsListChanged;

        public ISerie BaseSerie { get { return _baseSerie; } }

        public string Name { get { return _baseSerie.Name; } }

        public double this[int index] { get { return Filtered[index]; } }

        public int Count { get { return Filtered.Length; } }

        public double[] Items { get { return (double[])Filtered.Clone(); } }

        /// <summary>
        /// The cached filtered samples, read in place (Items hands out a copy).
        /// </summary>
        private double[] Filtered
        {
            get
            {
                var items = _items;
                if (items == null)
                {
                    items = _tracker == null ? _baseSerie.Items : _tracker.Filter(_baseSerie.Items);
                    _items = items;
                }
                return items;
            }
        }

        public bool PreventEvents { get; set; }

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

        #endregion
    }
}
