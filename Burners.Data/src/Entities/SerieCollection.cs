/*
 * Maps serie names to ISerie instances behind a lock on the dictionary itself. The package
 * constructors prefill one PromiseSerie per package variable. They can also add one
 * PromiseExpressionSerie per expression, each receiving this collection and a single model
 * instance. The Add overloads create plain Serie objects and throw on duplicate names. Load,
 * LoadPackage and SetSeries append data only into series whose names already exist and ignore all
 * other names.
 */
using Burners.Data.Entities;
using Burners.LogPackage;
using Kernel.Message;
using NCalc;
using System;
using System.Collections.Generic;
using System.Threading;
using ZedGraph;

namespace Burners.Data.Entities
{
    public sealed class SerieCollection : ICollection<ISerie>
    {
        /// <summary>
        /// The dictionary doubles as the lock object. Because C# locks are reentrant, members such
        /// as Load can call other locking members while holding the lock.
        /// </summary>
        private Dictionary<string, ISerie> _subjects = new Dictionary<string, ISerie>();
        private IPackage _package;
        private Composite _model;
        public SerieCollection() { }

        public SerieCollection(IPackage package)
        {
            _package = package;
            lock (_subjects)
            {
                foreach (var key in package.Definition.VariablesName)
                {
                    _subjects.Add(key, new PromiseSerie(key, package));
                }
            }
        }

        public SerieCollection(IPackage package, Dictionary<string, Expression> expressions, Composite model = null)
            : this(package)
        {
            // Stores the result of model.Copy() instead of the caller's instance. Every expression
            // serie receives this one stored instance.
            _model = model == null ? null : (Composite)model.Copy();
            lock (_subjects)
            {
                foreach (var expression in expressions)
                {
                    // An expression key that equals a package variable name makes Dictionary.Add
                    // throw ArgumentException.
                    _subjects.Add(expression.Key, new PromiseExpressionSerie(expression.Key, _package, expression.Value, this, _model));
                }
            }
        }

        public bool IsEmpty
        {
            get
            {
                lock (_subjects)
                {      
                    return _subjects.Count <= 0 ;
                }
            }
        }

        #region SerieCollection members
        /// <summary>
        /// Dictionary.Add throws ArgumentException if the name already exists. The same holds for
        /// the two overloads below.
        /// </summary>
        public void Add(string name)
        {
            lock (_subjects)
            {
                _subjects.Add(name, new Serie(name));
            }
        }

        public void Add(string name, int serieSize)
        {
            lock (_subjects)
            {
                _subjects.Add(name, new Serie(name, serieSize));
            }
        }

        public void Add(string name, double[] items)
        {
            lock (_subjects)
            {
                _subjects.Add(name, new Serie(name, items));
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown name, so check Contains first when the name
        /// may be absent.
        /// </summary>
        public ISerie this[string serieName]
        {
            get
            {
                lock (_subjects)
                {
                    return _subjects[serieName];
                }
            }
        }

        public bool Contains(string serieName)
        {
            return _subjects.ContainsKey(serieName);
        }

        public List<string> SeriesName
        {
            get
            {
                lock (_subjects)
                {
                    // Returns a snapshot list, so callers can iterate it while series are added or
                    // removed.
                    return new List<string>(_subjects.Keys);
                }
            }
        }

        public void ResetSeries()
        {
            lock (_subjects)
            {
                foreach (var key in _subjects.Keys)
                {
                    _subjects[key].Reset();
                }
            }
        }

        public void Clear()
        {
            lock (_subjects)
            {
                _subjects.Clear();
            }
        }

        /// <summary>
        /// A name that is not present is ignored.
        /// </summary>
        public void RemoveSerie(string serieName)
        {
            lock (_subjects)
            {
                if (_subjects.ContainsKey(serieName))
                    _subjects.Remove(serieName);
            }
        }

        #endregion // SerieCollection Members

        #region ISerieCollection members

        /// <summary>
        /// Appends each array to the serie of the same name and ignores names the collection lacks.
        /// The lock is held for the whole batch, so other locking members wait until every append
        /// finishes. The thread name and the time are written before and after.
        /// </summary>
        public void Load(Dictionary<string, double[]> variables)
        {
            Console.WriteLine(Thread.CurrentThread.Name + " - " + DateTime.UtcNow);
            lock (_subjects)
            {
                foreach (var item in variables)
                {
                    var key = item.Key;
                    if (Contains(key))
                    {
                        this[key].Add(item.Value);
                    }
                }
            }
            Console.WriteLine(Thread.CurrentThread.Name + " - " + DateTime.UtcNow);

        }

        /// <summary>
        /// Load appends only to existing series, so the timestamp serie must already be in the
        /// collection or its values are dropped. Adding the timestamps throws if the package
        /// already has a variable named timestampSerieName.
        /// </summary>
        public void LoadPackage(ITimePackage pack, string timestampSerieName, ICollection<DateTime> timestamps)
        {
            Dictionary<string, double[]> variables = new Dictionary<string, double[]>();
            variables = pack.GetValues(pack.Definition.VariablesName, null);
            int offSet = 0;
            // Converts each timestamp, in the collection's enumeration order, to ZedGraph's XL
            // date number.
            var timestampsValues = new double[timestamps.Count];
            foreach (var item in timestamps)
            {
                timestampsValues[offSet++] = XDate.DateTimeToXLDate(item);
            }
            variables.Add(timestampSerieName, timestampsValues);

            Load(variables);
        }
        #endregion // ISerieCollection members

        #region ICollection<ISerie> Members

        /// <summary>
        /// Enumerates the live values. Adding or removing a serie while enumerating throws
        /// InvalidOperationException.
        /// </summary>
        public System.Collections.Generic.IEnumerator<ISerie> GetEnumerator()
        {
            return _subjects.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Stores a new Serie built from the item's name and Items, not the item itself. A
        /// duplicate name throws.
        /// </summary>
        public void Add(ISerie item)
        {
            lock (_subjects)
            {
                this.Add(item.Name, item.Items);
            }
        }

        public bool Contains(ISerie item)
        {
            lock (_subjects)
            {
                return _subjects.ContainsKey(item.Name);
            }
        }

        public void CopyTo(ISerie[] array, int arrayIndex)
        {
            lock (_subjects)
            {
              _subjects.Values.CopyTo(array, arrayIndex);
            }
        }

        public int Count
        {
            get
            {
                lock (_subjects)
                {
                    return _subjects.Count;
                }
            }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Removes whatever serie has the same name, even if it is a different instance.
        /// </summary>
        public bool Remove(ISerie item)
        {
            lock (_subjects)
            {
                return _subjects.Remove(item.Name);
            }
        }

        #endregion

        /// <summary>
        /// For each name present in both collections, appends source data into the local serie with
        /// events suppressed. The local serie is matched first as PromiseSerie, then as
        /// PromiseExpressionSerie. Failing both, a source PromiseExpressionSerie replaces the local
        /// entry outright; otherwise the data is appended through Add(ISerie). PreventEvents ends
        /// as false even if it was true before.
        /// </summary>
        public void SetSeries(SerieCollection source)
        {
            lock (_subjects)
            {
                // Names that exist only in the source are ignored.
                foreach (var key in source.SeriesName)
                {
                    if (_subjects.ContainsKey(key))
                    {
                        var serie = _subjects[key] as PromiseSerie;
                        if (serie != null)
                        {
                            serie.PreventEvents = true;
                            serie.Add(source[key].Items);
                            serie.PreventEvents = false;
                        }
                        else
                        {
                            var promiseExpSeries = _subjects[key] as PromiseExpressionSerie;
                            if (promiseExpSeries != null)
                            {
                                promiseExpSeries.PreventEvents = true;
                                promiseExpSeries.Add(source[key].Items);
                                promiseExpSeries.PreventEvents = false;
                            }
                            else if (source[key] is PromiseExpressionSerie)
                            {
                                // Both collections now hold the same serie instance.
                                _subjects[key] = source[key];
                            }
                            else
                            {
                                ISerie subject = _subjects[key];
                                subject.PreventEvents = true;
                                subject.Add(source[key]);
                                subject.PreventEvents = false;
                            }
                        }
                    }
                }
            }
        }
    }
}
