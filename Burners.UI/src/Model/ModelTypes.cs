/*
 * Shared enums, an options struct and delegate signatures for charts, data sources, analysis
 * profiles and heat sheet loading.
 */
using System.Collections.Generic;
using System.Drawing;
using Burners.Widgets;
using Kernel.Message;

namespace Burners.UI.Model
{
    public enum AnalysisProfileLayout
    {
        Single = 0,
        Split = 1,
        Square = 2
    }

    public enum ChartType
    {
        Trend = 0,
        Scatter = 1,
        Histogram = 2,
        XYColor = 3,
        Distribution = 4
    }

    public enum DistributionAggrType
    {
        Avg = 0,
        Sum = 1,
        StdDev = 2,
        Min = 3,
        Max = 4
    }

    /// <summary>
    /// Each member carries an explicit number, so the stored values stay the same if members are
    /// reordered.
    /// </summary>
    public enum MessageType
    {
        Error = 0,
        Cancelled = 1,
        Fail = 2,
        Delayed = 3,
        Info = 4
    }

    /// <summary>
    /// Because this is a struct, assignment copies it, but GroupedPaths is a list reference, so the
    /// copies share one list.
    /// </summary>
    public struct ChartDataSourceOptions
    {
        public string GroupByPath;
        public List<string> GroupedPaths;
    }

    public delegate void CallbackEventHandler(object sender, CallbackEventArgs e);

    public delegate void ChartDataSourceOptionsHandler(object sender, ChartDataSourceOptionsArgs e);

    public delegate void CustomizeTimelineItemDelegate(CustomLabel lbl);

    public delegate void HeatSheetProgressHandler(object sender, HeatSheetProgressEventArg e);

    public delegate void MessageEventHandler(object sender, MessageEventArg e);

    public delegate void ResponseLoadedHandler(object sender, LoaderResponseEvenArg e);

    /// <summary>
    /// Progress is delivered as one heat sheet paired with a table.
    /// </summary>
    public delegate void SlagSamplesProgressHandler(object sender, KeyValuePair<HeatSheet, Table> kvp);

    /// <summary>
    /// Returns an image built from the given analysis profile model.
    /// </summary>
    public delegate Image ThumbImageCallbackHandler(AnalysisProfileModel analysisProfileModel);
}
