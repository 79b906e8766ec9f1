/*
 * Contract for a chart's data provider, which holds a variables manager, filtered series keyed by
 * string, a condition expression and rulers. It fetches data asynchronously through success and
 * error callbacks and raises events for updates, scale changes, grouping changes, messages and the
 * start and end of work. Controls expose their source and their Windows Forms control through
 * IChartDataSourceControl.
 */
using System;
using System.Collections.Generic;
using Burners.Data.Entities;
using Burners.LogPackage;
using Kernel.Message;
using ZedGraph;

namespace Burners.UI.Model
{
    public interface IChartDataSource
    {
        event MessageEventHandler MessageEvent;
        event EventHandler DataUpdated;
        event EventHandler ScalesChanged;
        event EventHandler WorkingOn;
        event EventHandler WorkingOff;
        event EventHandler GroupByChanged;

        string Id { get; }
        string SourceName { get; set; }
        string Label { get; set; }
        IVarsManager VarsManager { get; }
        int Version { get; }
        Dictionary<string, IFilteredSerie> FilteredSeries { get; }
        ConditionExpression ConditionExpression { get; }
        bool IsTimestampSupported { get; }
        string XAxisFormat { get; set; }
        List<Ruler> Rulers { get; }
        IChartDataSource SuperDataSource { get; set; }

        Composite GetModel();
        /// <summary>
        /// One overload reports its outcome as a bool; the other reports through callbacks that
        /// default to null when omitted.
        /// </summary>
        bool SetConditionExpression(ConditionExpression condExp);
        void SetConditionExpression(ConditionExpression condExp, ResponseLoadedHandler callback = null, MessageEventHandler errorCallback = null);
        void SetVarsConfiguration(ICollection<IVarConfigurable> vars);
        /// <summary>
        /// The request arguments are untyped, and the boolean return is separate from the succeed
        /// and error callbacks.
        /// </summary>
        bool RequestDataAsync(object args, CallbackEventHandler succeed, CallbackEventHandler error);
        void Refresh();
        void AddRuler(Ruler r);
    }

    public interface IChartDataSourceControl
    {
        IChartDataSource DataSource { get; }
        System.Windows.Forms.Control Control { get; }
    }
}
