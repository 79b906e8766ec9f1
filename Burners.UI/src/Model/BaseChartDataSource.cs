/*
 * Base of the chart data sources: it holds the series, a dictionary of filtered views that is
 * brought in line with them on each read, the rulers and the events charts listen to. One
 * ConditionTracker holds the condition expression, and every filtered view subscribes to it.
 * SetConditionExpression gives the tracker the condition, then raises DataUpdated. GetModel saves
 * the name, id, label, version, axis format and serialized condition; the Composite constructor
 * reads them back with empty series for the derived class to load. SuspendTracking and
 * ResumeTracking go around bulk filling of the series.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Burners.Data.Entities;
using Burners.LogPackage;
using Kernel.Message;
using ZedGraph;

namespace Burners.UI.Model
{
    /// <summary>
    /// What every chart data source shares: its series, the filtered view of them that the
    /// condition expression gives (FilteredSeries), the variables' configuration, the rulers, and
    /// the events the charts listen to. The derived sources load the series.
    /// </summary>
    public abstract class BaseChartDataSource : IChartDataSource
    {
        /// <summary>
        /// The filter of the source; it keeps the condition it was last given.
        /// </summary>
        protected class ConditionTracker : FilteredSerieTracker
        {
            /// <summary>
            /// Null until a condition is set.
            /// </summary>
            public ConditionExpression Condition { get; private set; }

            /// <summary>
            /// Declared with new rather than override, so the condition is only kept when called
            /// through a ConditionTracker reference; FilterTracker has that type, so the calls in
            /// this class keep it.
            /// </summary>
            public new void SetConditionExpression(ConditionExpression condition)
            {
                Condition = condition;
                base.SetConditionExpression(condition);
            }
        }

        /// <summary>
        /// Filtered views keyed by serie name; the FilteredSeries getter adds and removes entries
        /// to match Series.
        /// </summary>
        private readonly Dictionary<string, IFilteredSerie> _filteredSeries = new Dictionary<string, IFilteredSerie>();
        private readonly List<Ruler> _rulers = new List<Ruler>();
        private string _sourceName;

        public event MessageEventHandler MessageEvent;
        public event EventHandler DataUpdated;
        public event EventHandler ScalesChanged;
        public event EventHandler WorkingOn;
        public event EventHandler WorkingOff;
        public event EventHandler GroupByChanged;

        #region Constructors

        /// <summary>
        /// Each new source gets a fresh Guid as its id; a null series collection becomes an empty
        /// one.
        /// </summary>
        protected BaseChartDataSource(string sourceName, SerieCollection series, IVarsManager varsManager)
        {
            Id = Guid.NewGuid().ToString();
            _sourceName = sourceName;
            Series = series ?? new SerieCollection();
            VarsManager = varsManager;
            // The tracker exists before the Composite constructor body runs, which may give it a
            // saved condition.
            FilterTracker = new ConditionTracker();
        }

        /// <summary>
        /// A source saved by GetModel; the series are loaded again by the derived source.
        /// </summary>
        protected BaseChartDataSource(Composite model)
            : this(model.Properties.ContainsKey("SourceName") ? (string)model.Properties["SourceName"] : null, new SerieCollection(), null)
        {
            // Missing properties keep their defaults: the fresh Guid id, a null label and a null
            // axis format.
            if (model.Properties.ContainsKey("Id")) { Id = (string)model.Properties["Id"]; }
            if (model.Properties.ContainsKey("Label")) { Label = (string)model.Properties["Label"]; }
            if (model.Properties.ContainsKey("XAxisFormat")) { XAxisFormat = (string)model.Properties["XAxisFormat"]; }

            // A missing Conditions entry, or one that is not Binary, leaves the condition null.
            Binary conditions = model.ContainsKey("Conditions") ? model["Conditions"] as Binary : null;
            if (conditions != null)
            {
                ConditionExpression condition = new ConditionExpression();
                condition.Unserialize(new MemoryStream(conditions.Memory));
                FilterTracker.SetConditionExpression(condition);
            }
        }

        #endregion

        #region Properties

        public string Id { get; protected set; }

        public virtual string SourceName
        {
            get { return _sourceName; }
            set { _sourceName = value; }
        }

        public string Label { get; set; }

        public IVarsManager VarsManager { get; protected set; }

        /// <summary>
        /// Not set here, so it is saved as 0 unless a derived class sets it.
        /// </summary>
        public int Version { get; protected set; }

        public virtual bool IsTimestampSupported
        {
            get { return false; }
        }

        public string XAxisFormat { get; set; }

        public List<Ruler> Rulers
        {
            get { return _rulers; }
        }

        public IChartDataSource SuperDataSource { get; set; }

        /// <summary>
        /// Null until a condition is set; GetModel then saves no Conditions entry.
        /// </summary>
        public ConditionExpression ConditionExpression
        {
            get { return FilterTracker.Condition; }
        }

        /// <summary>
        /// One filtered serie per serie of the source, all following the condition expression.
        /// </summary>
        public Dictionary<string, IFilteredSerie> FilteredSeries
        {
            get
            {
                // The lock keeps two readers from bringing the dictionary in line at the same
                // time.
                lock (_filteredSeries)
                {
                    foreach (ISerie serie in Series)
                    {
                        IFilteredSerie filtered;
                        FilteredSerie current = _filteredSeries.TryGetValue(serie.Name, out filtered) ? filtered as FilteredSerie : null;
                        // A new view is made when the name has none, or when its view wraps
                        // another serie object of the same name, as after the series are reloaded.
                        if (filtered == null || (current != null && current.BaseSerie != serie))
                        {
                            filtered = new FilteredSerie(serie);
                            _filteredSeries[serie.Name] = filtered;
                            FilterTracker.Subscribe(filtered);
                        }
                    }
                    // The keys are copied first because removing entries while enumerating the
                    // dictionary itself would throw.
                    foreach (string name in new List<string>(_filteredSeries.Keys))
                    {
                        if (!Series.Contains(name))
                        {
                            // The removed view is unhooked from the tracker so it stops following
                            // the condition.
                            _filteredSeries[name].UnsetTracker();
                            _filteredSeries.Remove(name);
                        }
                    }
                    // The live dictionary is returned, not a copy; callers reading it after the
                    // lock is released see later changes.
                    return _filteredSeries;
                }
            }
        }

        protected SerieCollection Series { get; private set; }

        protected ConditionTracker FilterTracker { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// The source as a model: its name, id, label and condition expression.
        /// </summary>
        public virtual Composite GetModel()
        {
            Composite model = new Composite("DataSource");
            model.Properties.Add("SourceName", SourceName);
            model.Properties.Add("Id", Id);
            model.Properties.Add("Label", Label);
            model.Properties.Add("Version", Version);
            model.Properties.Add("XAxisFormat", XAxisFormat);
            // With no condition, no Conditions entry is written, which the constructor reads back
            // as no condition.
            if (ConditionExpression != null)
            {
                MemoryStream stream = new MemoryStream();
                ConditionExpression.Serialize(stream);
                Binary conditions = new Binary();
                conditions.Memory = stream.ToArray();
                model.Add("Conditions", conditions);
            }
            return model;
        }

        public virtual bool SetConditionExpression(ConditionExpression condExp)
        {
            SetConditionExpression(condExp, null, null);
            // Returns true whatever happens in the call above.
            return true;
        }

        /// <summary>
        /// Filters the series already loaded; callback is called with no response.
        /// </summary>
        public virtual void SetConditionExpression(ConditionExpression condExp, ResponseLoadedHandler callback = null, MessageEventHandler errorCallback = null)
        {
            // The condition is applied before DataUpdated is raised, so listeners read views
            // already filtered.
            FilterTracker.SetConditionExpression(condExp);
            RiseDataUpdated();
            // The callback runs synchronously, after DataUpdated, with an empty response.
            if (callback != null) { callback(this, LoaderResponseEvenArg.Empty); }
        }

        /// <summary>
        /// The configuration of each variable given replaces the one of the same id.
        /// </summary>
        public void SetVarsConfiguration(ICollection<IVarConfigurable> vars)
        {
            // With no VarsManager no configuration is set, yet ScalesChanged is still raised.
            if (VarsManager != null)
            {
                foreach (IVarConfigurable config in vars)
                {
                    // Configurations whose id the manager does not hold are skipped.
                    if (VarsManager.Contains(config.Id))
                    {
                        VarsManager.SetValues(config.Id, config);
                    }
                }
            }
            if (ScalesChanged != null) { ScalesChanged(this, EventArgs.Empty); }
        }

        /// <summary>
        /// The data of the source are in memory: succeed is called at once.
        /// </summary>
        public virtual bool RequestDataAsync(object args, CallbackEventHandler succeed, CallbackEventHandler error)
        {
            // All of it runs synchronously on the caller's thread, in this order: WorkingOn,
            // succeed, DataUpdated, WorkingOff.
            RiseWorkingOn();
            if (succeed != null) { succeed(this, new CallbackEventArgs(args)); }
            RiseDataUpdated();
            RiseWorkingOff();
            return true;
        }

        public virtual void Refresh()
        {
            RiseDataUpdated();
        }

        public void AddRuler(Ruler r)
        {
            // There is no duplicate check; a ruler added twice appears twice in Rulers.
            _rulers.Add(r);
        }

        /// <summary>
        /// While series are filled, their filtered views do not recompute on every sample.
        /// </summary>
        protected void SuspendTracking()
        {
            // Reading FilteredSeries first brings the views in line with Series, so views for
            // newly added series are suspended too.
            foreach (IFilteredSerie serie in FilteredSeries.Values)
            {
                FilteredSerie filtered = serie as FilteredSerie;
                if (filtered != null) { filtered.PreventEvents = true; }
            }
        }

        protected void ResumeTracking()
        {
            foreach (IFilteredSerie serie in FilteredSeries.Values)
            {
                FilteredSerie filtered = serie as FilteredSerie;
                if (filtered != null) { filtered.PreventEvents = false; }
            }
            // Giving the tracker its own condition again pushes it to every subscribed view, after
            // their events are back on.
            FilterTracker.SetConditionExpression(FilterTracker.Condition);
        }

        protected void RiseDataUpdated()
        {
            // With no subscriber nothing is raised; the same holds for the other Rise methods.
            if (DataUpdated != null) { DataUpdated(this, EventArgs.Empty); }
        }

        protected void RiseWorkingOn()
        {
            if (WorkingOn != null) { WorkingOn(this, EventArgs.Empty); }
        }

        protected void RiseWorkingOff()
        {
            if (WorkingOff != null) { WorkingOff(this, EventArgs.Empty); }
        }

        protected void RiseMessageEvent(MessageEventArg e)
        {
            if (MessageEvent != null) { MessageEvent(this, e); }
        }

        #endregion
    }
}
