/*
 * Contract for a chart's saved settings, including chart type, regression fit and color,
 * condition, X, Z, regression and grouping paths, bin count, aggregation and axis pencil sets. It
 * produces a Composite model, copies values from another memento, and takes axis settings from
 * configurable variables.
 */
using System.Collections.Generic;
using System.Drawing;
using SYNOLIO.Utilities;
using Burners.Data.Entities;
using Burners.LogPackage;
using Kernel.Message;

namespace Burners.UI.Model
{
    public interface IChartMemento
    {
        string Id { get; set; }
        string Title { get; set; }
        ChartType ChartType { get; set; }
        FitType RegressionType { get; set; }
        Color RegressionColor { get; set; }
        ConditionExpression ConditionExpression { get; set; }
        Dictionary<string, object> Options { get; }
        PencilSetCollection PencilSets { get; }
        int Version { get; }
        string XPath { get; set; }
        string ZPath { get; set; }
        string DataSourceId { get; set; }
        string RegressionPath { get; set; }
        string GroupByPath { get; set; }
        int NumberOfBins { get; set; }
        /// <summary>
        /// Read-only, while GroupByPath and every other path can be set.
        /// </summary>
        bool IsGroupBy { get; }
        PencilSet XAxisSettings { get; set; }
        PencilSet ZAxisSettings { get; set; }
        DistributionAggrType AggregationType { get; set; }
        bool IsMultiChart { get; set; }

        Composite GetModel();
        void SetValues(IChartMemento source);
        void SetAxisSettings(ICollection<IVarConfigurable> psets);
    }
}
