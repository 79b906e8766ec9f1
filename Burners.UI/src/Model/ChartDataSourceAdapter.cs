/*
 * Lets one chart keep its own condition expression over a data source shared with other charts,
 * while every other setting reads and writes through to the shared source. The constructor writes
 * the source's id into the chart's memento, loads any saved filter into the tracker and re-raises
 * the source's events with the adapter as sender. SetConditionExpression stores the filter in the
 * memento and asks the base source for any condition paths it lacks. It then calls Filter, which
 * pushes the expression into the tracker and raises DataUpdated. FilteredSeries builds and prunes
 * the chart's own wrappers around the base series under a lock, and subscribes each new wrapper to
 * the one tracker.
 */
using System;
using System.Collections.Generic;
using Burners.Data.Entities;
using Burners.LogPackage;
using Kernel.Message;
using ZedGraph;

namespace Burners.UI.Model
{
    /// <summary>
    /// One chart's view of a shared data source: the series are those of the base source, the
    /// filter is the chart's own (kept in its memento). It has the id of the base source, so the
    /// charts over one source are found by the source's id; the events of the base source reach
    /// the chart with the adapter as sender.
    /// </summary>
    public class ChartDataSourceAdapter : IChartDataSource
    {
        private readonly IChartMemento _memento;
        /// <summary>
        /// Every wrapper built in FilteredSeries is subscribed to this one tracker, and Filter
        /// pushes the memento's current expression into it.
        /// </summary>
        private readonly FilteredSerieTracker _tracker = new FilteredSerieTracker();
        /// <summary>
        /// Keyed by the base source's serie names; it is only filled while the chart has a filter,
        /// and is brought back in line with the base source each time FilteredSeries is read.
        /// </summary>
        private readonly Dictionary<string, IFilteredSerie> _filteredSeries = new Dictionary<string, IFilteredSerie>();

        public event MessageEventHandler MessageEvent;
        public event EventHandler DataUpdated;
        public event EventHandler ScalesChanged;
        public event EventHandler WorkingOn;
        public event EventHandler WorkingOff;
        public event EventHandler GroupByChanged;

        public ChartDataSourceAdapter(IChartDataSource baseDataSource, IChartMemento memento)
        {
            BaseDataSource = baseDataSource;
            _memento = memento;
            // Overwritten here so the memento names the source this adapter wraps, whatever id it
            // held before.
            _memento.DataSourceId = baseDataSource.Id;
            if (_memento.ConditionExpression != null)
            {
                _tracker.SetConditionExpression(_memento.ConditionExpression);
            }

            // Each relay checks its own handler for null and passes the base source's event args
            // on unchanged, replacing only the sender.
            BaseDataSource.MessageEvent += (s, e) => { if (MessageEvent != null) MessageEvent(this, e); };
            // New samples in the base series: the chart's filter is computed again on them.
            BaseDataSource.DataUpdated += (s, e) => { Filter(); };
            BaseDataSource.ScalesChanged += (s, e) => { if (ScalesChanged != null) ScalesChanged(this, e); };
            BaseDataSource.WorkingOn += (s, e) => { if (WorkingOn != null) WorkingOn(this, e); };
            BaseDataSource.WorkingOff += (s, e) => { if (WorkingOff != null) WorkingOff(this, e); };
            BaseDataSource.GroupByChanged += (s, e) => { if (GroupByChanged != null) GroupByChanged(this, e); };
        }

        #region Properties

        public IChartDataSource BaseDataSource { get; private set; }

        public string Id { get { return BaseDataSource.Id; } }

        public string SourceName
        {
            get { return BaseDataSource.SourceName; }
            set { BaseDataSource.SourceName = value; }
        }

        public string Label
        {
            get { return BaseDataSource.Label; }
            set { BaseDataSource.Label = value; }
        }

        public IVarsManager VarsManager { get { return BaseDataSource.VarsManager; } }

        public int Version { get { return BaseDataSource.Version; } }

        /// <summary>
        /// The chart's filter (kept in its memento).
        /// </summary>
        public ConditionExpression ConditionExpression
        {
            get { return _memento.ConditionExpression; }
        }

        /// <summary>
        /// One filtered serie per filtered serie of the base source, following the chart's filter;
        /// a chart with no filter shows the base source's series.
        /// </summary>
        public Dictionary<string, IFilteredSerie> FilteredSeries
        {
            get
            {
                // With no filter, the base source's own dictionary is returned, so callers share
                // its instances, and _filteredSeries is left as it was.
                if (_memento.ConditionExpression == null)
                {
                    return BaseDataSource.FilteredSeries;
                }
                // The getter adds and removes entries, so concurrent readers are serialised on the
                // dictionary itself.
                lock (_filteredSeries)
                {
                    Dictionary<string, IFilteredSerie> baseSeries = BaseDataSource.FilteredSeries;
                    foreach (KeyValuePair<string, IFilteredSerie> pair in baseSeries)
                    {
                        // The chart's filter applies on top of the source's own filter.
                        ISerie serie = pair.Value;
                        IFilteredSerie filtered;
                        FilteredSerie current = _filteredSeries.TryGetValue(pair.Key, out filtered) ? filtered as FilteredSerie : null;
                        // A wrapper is built when the name is new, or when the base source now
                        // holds a different serie under that name. An existing wrapper over the
                        // same serie is reused, so it keeps its subscription; a stored entry that
                        // is not a FilteredSerie is also kept.
                        if (filtered == null || (current != null && current.BaseSerie != serie))
                        {
                            filtered = new FilteredSerie(serie);
                            _filteredSeries[pair.Key] = filtered;
                            _tracker.Subscribe(filtered);
                        }
                    }
                    // The keys are copied first because entries are removed inside the loop. Names
                    // the base source no longer has get UnsetTracker called and are dropped.
                    foreach (string name in new List<string>(_filteredSeries.Keys))
                    {
                        if (!baseSeries.ContainsKey(name))
                        {
                            _filteredSeries[name].UnsetTracker();
                            _filteredSeries.Remove(name);
                        }
                    }
                    return _filteredSeries;
                }
            }
        }

        public bool IsTimestampSupported { get { return BaseDataSource.IsTimestampSupported; } }

        public string XAxisFormat
        {
            get { return BaseDataSource.XAxisFormat; }
            set { BaseDataSource.XAxisFormat = value; }
        }

        public List<Ruler> Rulers { get { return BaseDataSource.Rulers; } }

        public IChartDataSource SuperDataSource
        {
            get { return BaseDataSource.SuperDataSource; }
            set { BaseDataSource.SuperDataSource = value; }
        }

        #endregion

        #region Methods

        public Composite GetModel()
        {
            return BaseDataSource.GetModel();
        }

        /// <summary>
        /// This interface overload always returns true and passes no callbacks, so nothing reports
        /// when a data request finishes.
        /// </summary>
        public bool SetConditionExpression(ConditionExpression condExp)
        {
            SetConditionExpression(condExp, null, null);
            return true;
        }

        /// <summary>
        /// The filter is kept in the chart's memento; the base source is asked for the series the
        /// filter needs that it does not hold yet.
        /// </summary>
        public void SetConditionExpression(ConditionExpression condExp, ResponseLoadedHandler callback = null, MessageEventHandler errorCallback = null)
        {
            // The memento is set before any data request, so ConditionExpression and
            // FilteredSeries already follow the new filter while missing series load.
            _memento.ConditionExpression = condExp;
            List<string> paths = new List<string>();
            if (condExp != null)
            {
                Dictionary<string, IFilteredSerie> series = BaseDataSource.FilteredSeries;
                foreach (IConditionElement element in condExp.Elements)
                {
                    ConditionDescription description = element as ConditionDescription;
                    // Only ConditionDescription elements carry a path, and other elements are
                    // skipped. For example, a filter on paths A and B over a source that holds
                    // only A sends Paths = ["B"].
                    if (description != null && !series.ContainsKey(description.Path))
                    {
                        paths.Add(description.Path);
                    }
                }
            }
            if (paths.Count > 0)
            {
                Composite args = new Composite();
                args.Properties.Add("Paths", paths.ToArray());
                // Both callbacks pass the adapter as sender and empty event args, so the base
                // source's result or error detail does not reach the caller.
                BaseDataSource.RequestDataAsync(args,
                    (s, e) => { Filter(); if (callback != null) callback(this, LoaderResponseEvenArg.Empty); },
                    (s, e) => { if (errorCallback != null) errorCallback(this, MessageEventArg.Empty); });
            }
            else
            {
                // With nothing to load, the filter applies at once and the callback runs on the
                // calling thread before this method returns.
                Filter();
                if (callback != null) { callback(this, LoaderResponseEvenArg.Empty); }
            }
        }

        private void Filter()
        {
            // Also runs when the base data changes, so the tracker always gets the memento's
            // current expression, which is null after the filter is cleared. DataUpdated then
            // fires with the adapter as sender.
            _tracker.SetConditionExpression(_memento.ConditionExpression);
            if (DataUpdated != null) { DataUpdated(this, EventArgs.Empty); }
        }

        public void SetVarsConfiguration(ICollection<IVarConfigurable> vars)
        {
            BaseDataSource.SetVarsConfiguration(vars);
        }

        /// <summary>
        /// The request goes to the shared source, so data loaded here reaches every chart over it.
        /// This chart refilters when the base source raises DataUpdated.
        /// </summary>
        public bool RequestDataAsync(object args, CallbackEventHandler succeed, CallbackEventHandler error)
        {
            return BaseDataSource.RequestDataAsync(args, succeed, error);
        }

        public void Refresh()
        {
            BaseDataSource.Refresh();
        }

        public void AddRuler(Ruler r)
        {
            BaseDataSource.AddRuler(r);
        }

        public override string ToString()
        {
            return BaseDataSource.ToString();
        }

        #endregion
    }
}
