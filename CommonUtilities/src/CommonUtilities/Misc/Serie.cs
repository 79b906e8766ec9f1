/*
 * Keeps a named list of doubles that works as a bounded history. When the capacity is reached, the
 * oldest values at the front are dropped in blocks of about 20% of the capacity, so the list is
 * not trimmed on every add. The indexer, Count, ToArray and the mutators all lock one shared
 * object. ItemAdded and ItemsListChanged are raised after that lock is released. Each carries a
 * SerieEventArgs holding the touched index and value, or -1 and NaN when a batch was added or the
 * list was cleared.
 */
using System;
using System.Collections.Generic;

namespace CommonUtilities.Misc {
    /// <summary>
    /// Index is the position of the changed value, or -1 with Value NaN when the change covered a
    /// batch or the whole list.
    /// </summary>
    public class SerieEventArgs:EventArgs {
        protected readonly double _value;
        protected readonly int _index;

        public SerieEventArgs(int index, double value) {
            _index=index;
            _value=value;
        }

        public int Index {
            get {
                return _index;
            }
        }

        public double Value {
            get {
                return _value;
            }
        }
    }
    
    public class Serie:ISerie, IDisposable {
        #region attributes
        /// <summary>
        /// Exposed through SyncObj so callers can hold the same lock across several calls, for
        /// example reading Count and then indexing, without another thread trimming the list in
        /// between.
        /// </summary>
        protected readonly object _syncObj=new object();
        protected readonly string _name;
        protected List<double> _items;
        /// <summary>
        /// Int32.MaxValue means no practical bound; only the (name, capacity) constructor or the
        /// Capacity setter lowers it.
        /// </summary>
        protected int _capacity=Int32.MaxValue;
        protected bool _isReadOnly;
        #endregion
        #region constructors
        /// <summary>
        /// Copies the source's current values from its ToArray snapshot; the new serie starts
        /// unbounded and does not take the source's capacity.
        /// </summary>
        public Serie(string name, ISerie serie):this(name, serie.ToArray()) {}

        public Serie(string name, ICollection<double> items) {
            _name=name;
            _items=new List<double>(items);
        }
        
        public Serie(string name, int capacity) {
            _name=name;
            _items=new List<double>();
            _capacity=capacity;
        }
        
        public Serie(string name) {
            _name=name;
            _items=new List<double>();
        }
        #endregion
        #region events
        public event EventHandler <SerieEventArgs> ItemAdded;
        public event EventHandler <SerieEventArgs> ItemsListChanged;
        #endregion
        #region properties
        public string Name {
            get {
                return _name;
            }
        }

        public object SyncObj {
            get {
                return _syncObj;
            }
        }

        public double this[int index] {
            get {
                double res;
                lock(_syncObj) {
                    res=_items[index];
                }

                return res;
            }
            // Replacing a value raises only ItemsListChanged, not ItemAdded; an index outside
            // 0..Count-1 throws from the list before any event is raised.
            set {
                if(IsReadOnly) {
                    throw new InvalidOperationException("Serie "+Name+" is read only.");
                }

                lock(_syncObj) {
                    _items[index]=value;
                }

                if(ItemsListChanged!=null) {
                    ItemsListChanged(this, new SerieEventArgs(index, value));
                }
            }
        }

        public int Count {
            get {
                int res;
                lock(_syncObj) {
                    res=_items.Count;
                }

                return res;
            }
        }

        public int Capacity {
            get {
                return _capacity;
            }
            // Shrinking below the current count drops the oldest items so exactly the new capacity
            // remains, e.g. 10 items and Capacity = 6 removes the first 4; otherwise the list's
            // storage is preallocated to the new size.
            set {
                int remove;

                lock(_syncObj) {
                    _capacity=value;
                    remove=_items.Count-_capacity;
                    if(remove>0) {
                        _items.RemoveRange(0, remove);
                        _items.TrimExcess();
                    } else {
                        _items.Capacity=_capacity;
                    }
                }
            }
        }

        public bool IsReadOnly {
            get {
                return _isReadOnly;
            }
        }
        #endregion
        #region public methods
        public double [] ToArray() {
            double [] res;
            lock(_syncObj) {
                res=_items.ToArray();
            }

            return res;
        }

        public void Add(double item) {
            Int32 index=-1;
            Int32 toDelete;
            if(IsReadOnly) {
                throw new InvalidOperationException("Serie "+Name+" is read only.");
            }

            lock(_syncObj) {
                if(_items.Count>=_capacity) {
                    // Trims 20% of the capacity, rounded by Convert.ToInt32 and at least 1:
                    // capacity 10 drops the 2 oldest and ends at 9 items, while capacity 2 (0.4
                    // rounds to 0) drops 1.
                    toDelete=Convert.ToInt32(_capacity*0.2);
                    toDelete=toDelete==0 ? 1 : toDelete;
                    _items.RemoveRange(0, toDelete);
                }

                _items.Add(item);

                // The new item is the last element, so LastIndexOf returns Count - 1 even when an
                // equal value appears earlier.
                index=_items.LastIndexOf(item);
            }

            if(ItemAdded!=null) {
                ItemAdded(this, new SerieEventArgs(index, item));
            }

            if(ItemsListChanged!=null) {
                ItemsListChanged(this, new SerieEventArgs(index, item));
            }
        }

        public void Add(ICollection<double> items) {
            if(IsReadOnly) {
                throw new InvalidOperationException("Serie "+Name+" is read only.");
            }

            lock(_syncObj) {
                // When the batch alone exceeds capacity, only its tail is kept: capacity 10 with
                // 15 new values removes 5 + 2 = 7 and leaves the last 8.
                if(items.Count>_capacity) {
                    //this does a full remove and insert all
                    _items.Clear();
                    _items.AddRange(items);

                    //and to save some time doesn't clear all but the 80% and
                    //removes the extra items at the end
                    int toDelete=_items.Count-_capacity;
                    toDelete+=Convert.ToInt32(_capacity*0.2);
                    _items.RemoveRange(0, toDelete);
                    _items.TrimExcess();
                } else if(_items.Count>=_capacity) {
                    //remove room for the batch plus a 20%, then add
                    int toRemove=Convert.ToInt32(items.Count+_items.Count-_capacity+_capacity*0.2);
                    toRemove=toRemove==0 ? 1 : toRemove;
                    _items.RemoveRange(0, Math.Min(toRemove, _items.Count));
                    _items.AddRange(items);
                } else if(_items.Count+items.Count>=_capacity) {
                    //remove extra, then add
                    int toRemove=Convert.ToInt32(_items.Count+items.Count-_capacity);
                    toRemove+=Convert.ToInt32(_capacity*0.2);

                    _items.RemoveRange(0, Math.Min(toRemove, _items.Count));
                    _items.AddRange(items);
                } else {
                    _items.AddRange(items);
                }
            }

            // Batch adds raise only ItemsListChanged with -1 and NaN, never ItemAdded, so per-item
            // listeners do not see these values.
            if(ItemsListChanged!=null) {
                ItemsListChanged(this, new SerieEventArgs(-1, double.NaN));
            }
        }

        public void Clear() {
            if(IsReadOnly) {
                throw new InvalidOperationException("Serie "+Name+" is read only.");
            }

            lock(_syncObj) {
                _items.Clear();
            }

            if(ItemsListChanged!=null) {
                ItemsListChanged(this, new SerieEventArgs(-1, double.NaN));
            }
        }
        #endregion

        #region IEnumerable<double> Members

        /// <summary>
        /// The enumerator walks the live list, not a copy. A List enumerator throws
        /// InvalidOperationException if the list changes while it runs, whereas ToArray returns a
        /// copy taken under the lock.
        /// </summary>
        public IEnumerator <double> GetEnumerator() {
            //in theory when we return the enumerator items belong to us, so we don't need to lock
            //the serie anymore.
            return _items.GetEnumerator();
        }
        #endregion

        #region IDisposable Members
        private bool disposed=false;

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Removes every handler from both events one at a time so the serie no longer references
        /// its subscribers; stored values are left in place.
        /// </summary>
        private void Dispose(bool disposing) {
            if(!this.disposed) {
                if(disposing) {
                    if(this.ItemAdded!=null) {
                        foreach(Delegate d in ItemAdded.GetInvocationList()) {
                            ItemAdded-=d as EventHandler <SerieEventArgs>;
                        }
                    }

                    if(this.ItemsListChanged!=null) {
                        foreach(Delegate d in ItemsListChanged.GetInvocationList()) {
                            ItemsListChanged-=d as EventHandler <SerieEventArgs>;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
