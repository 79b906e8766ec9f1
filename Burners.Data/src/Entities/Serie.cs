/*
 * Keeps a fixed-capacity buffer of doubles in arrival order, where _pointer marks the last stored
 * slot, so Count is _pointer + 1 and -1 means empty. Every writer locks the backing array, which
 * is never reassigned, so Items always copies a consistent state. When a single Add overflows, the
 * oldest TrimSize items go at once; bulk adds drop only as many of the oldest as needed. Appends
 * raise ItemAdded, while changes that shift or replace items raise ItemsListChanged, which makes
 * FilteredSerie rebuild its cached view.
 */
using System;

namespace Burners.Data.Entities
{
    public class Serie : ISerie
    {
        public const Int32 ConstMaxSerieSize = 7200;
        #region Fields
        private String _name;
        public Int32 MaxSerieSize;
        private Double[] _items;
        /// <summary>
        /// The constructors overwrite this with 2% of the capacity, rounded by Convert.ToInt32; for
        /// 7200 that is also 144.
        /// </summary>
        public Int32 TrimSize = Convert.ToInt32(6 * 24);// Diaria
        private Int32 _pointer = -1;
        #endregion

        #region Constructors
        public Serie(String name, Int32 maxSerieSize)
        {
            _name = name;
            MaxSerieSize = maxSerieSize;
            TrimSize = Convert.ToInt32(maxSerieSize * 0.02);
            _items = new Double[MaxSerieSize];
        }

        public Serie(String name)
            : this(name, ConstMaxSerieSize)
        {
        }

        /// <summary>
        /// Capacity equals the array length, so the serie starts full and its next single Add
        /// already trims; for 50 items TrimSize is Convert.ToInt32(1.0) = 1.
        /// </summary>
        public Serie(String name, Double[] items)
            : this(name, items.Length)
        {
            Array.Copy(items, _items, MaxSerieSize);
            _pointer = MaxSerieSize - 1;
        }
        #endregion

        #region Methods
        public void Add(Double item)
        {
            lock (_items.SyncRoot)
            {
                // Full: shift out the oldest TrimSize items (at least one) and store the new item
                // after the rest. With capacity 7200 and trim 144, _pointer goes 7199 → 7055,
                // items 144..7199 move to 0..7055, the new item lands at 7056 and Count becomes
                // 7057.
                if (Count >= MaxSerieSize)
                {
                    _pointer = Math.Min(MaxSerieSize - 1, _pointer);
                    // Lowers TrimSize itself for later calls when fewer items are stored than it
                    // would remove.
                    TrimSize = _pointer < TrimSize ? _pointer : TrimSize;
                    Int32 trim = Math.Max(1, TrimSize);
                    _pointer = _pointer - trim;
                    Array.Copy(_items, trim, _items, 0, _pointer + 1);
                    _pointer++;
                    Array.Clear(_items, _pointer, _items.Length - _pointer);
                    _items[_pointer] = item;
                    // Indexes have shifted, so listeners get ItemsListChanged rather than
                    // ItemAdded.
                    if (!PreventEvents && ItemsListChanged != null)
                    {
                        ItemsListChanged(this, EventArgs.Empty);
                    }
                }
                else
                {
                    _pointer = Math.Min(MaxSerieSize - 1, _pointer + 1);
                    _items[_pointer] = item;
                    if (!PreventEvents && ItemAdded != null)
                    {
                        ItemAdded(this, EventArgs.Empty);
                    }
                }
            }
        }

        public void Add(ISerie parent)
        {
            lock (_items.SyncRoot)
            {
                int inLenght, inStart;
                // Parent items go to the front and existing ones move behind them. With capacity
                // 10, Count 4 and parent 3: inStart is 4, old items move to 3..6, the parent fills
                // 0..2 and _pointer is 6. On overflow only the first inStart old items stay; a
                // parent at least as large as the capacity replaces everything with its first
                // MaxSerieSize items.
                if (parent.Count >= MaxSerieSize)
                {
                    inLenght = MaxSerieSize;
                    inStart = 0;
                }
                else if (parent.Count + Count > MaxSerieSize)
                {
                    inLenght = parent.Count;
                    inStart = MaxSerieSize - parent.Count;
                }
                else
                {
                    inLenght = parent.Count;
                    inStart = Count;
                }
                if (inStart > 0)
                {
                    Array.Copy(_items, 0, _items, inLenght, inStart);
                }
                Array.Copy(parent.Items, 0, _items, 0, inLenght);
                _pointer = Math.Min(MaxSerieSize - 1, inLenght + inStart - 1);
            }
            if (!PreventEvents && ItemsListChanged != null)
            {
                ItemsListChanged(this, EventArgs.Empty);
            }
        }

        public void Add(Double[] items)
        {
            if (items == null || items.Length <= 0)
            {
                return;
            }
            // A single value goes through Add(Double) to get its trimming and its ItemAdded event.
            if (items.Length == 1)
            {
                Add(items[0]);
                return;
            }
            lock (_items.SyncRoot)
            {
                // Larger than the capacity: only the last capacity values are kept.
                if (items.Length >= _items.Length)
                {
                    int start = items.Length - _items.Length;
                    Array.Copy(items, start, _items, 0, _items.Length);
                    _pointer = _items.Length - 1;
                    if (!PreventEvents && ItemsListChanged != null)
                    {
                        ItemsListChanged(this, EventArgs.Empty);
                    }
                }
                else if (Count + items.Length >= _items.Length)
                {
                    int start = Count + items.Length - _items.Length;
                    Array.Copy(_items, start, _items, 0, Count - start);
                    _pointer = Count - start;
                    Array.Copy(items, 0, _items, _pointer, items.Length);
                    _pointer += items.Length - 1;
                    _pointer = Math.Min(_items.Length - 1, _pointer);
                    if (!PreventEvents && ItemsListChanged != null)
                    {
                        ItemsListChanged(this, EventArgs.Empty);
                    }
                }
                else
                {
                    Array.Copy(items, 0, _items, _pointer + 1, items.Length);
                    _pointer = _pointer + items.Length;
                    _pointer = Math.Min(_items.Length - 1, _pointer);
                    if (!PreventEvents && ItemsListChanged != null)
                    {
                        ItemsListChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        public void Reset()
        {
            lock (_items.SyncRoot)
            {
                Array.Clear(_items, 0, _items.Length);
                _pointer = -1;
            }
            if (!PreventEvents && ItemsListChanged != null)
            {
                ItemsListChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Copies from inclusive to exclusive: from 2 and to 5 give items 2, 3 and 4.
        /// </summary>
        public static Double[] TrimItems(Double[] sourceItems, Int32 from, Int32 to)
        {
            Int32 length = to - from;
            Double[] result = new Double[length];
            System.Array.Copy(sourceItems, from, result, 0, length);
            return result;
        }
        #endregion

        #region ISerie Members
        public event EventHandler ItemAdded;
        public event EventHandler ItemsListChanged;

        public ISerie BaseSerie
        {
            // A plain serie has no base; FilteredSerieTracker then reads this serie's own Items.
            get { return null; }
        }

        public String Name
        {
            get { return _name; }
        }

        public double this[int index]
        {
            get { return _items[index]; }
            set
            {
                lock (_items.SyncRoot)
                {
                    // Only slots up to the last stored item can be set, so the setter never grows
                    // the serie.
                    if (index > _pointer)
                    {
                        throw new ArgumentOutOfRangeException("index");
                    }
                    _items[index] = value;
                }
            }
        }

        public int Count
        {
            get { return _pointer + 1; }
        }

        public double[] Items
        {
            get 
            {
                Double[] result = null;
                lock (_items.SyncRoot)
                {
                    // Taken under the lock, so a concurrent add cannot shift items in the middle
                    // of the copy.
                    result = new Double[Count];
                    Array.Copy(_items, result, result.Length);
                }
                return result;
            }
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
