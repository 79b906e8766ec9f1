using Burners.UI.Compounds.ProfileAnalysis;
using Kernel.Message;

namespace Burners.UI.Model
{
    /// <summary>
    /// Makes the data sources of an analysis profile by their source name (the Tag of the
    /// DataSourceSelector buttons, the "SourceName" of a saved source) and the panel that
    /// edits each of them.
    /// </summary>
    public static class ChartDataSourceFactory
    {
        public static IChartDataSource Create(string sourceName)
        {
            switch (sourceName)
            {
                case HeatChartDataSource.DataSourceName:
                    return new HeatChartDataSource();
                case RphChartDataSource.DataSourceName:
                    return new RphChartDataSource();
                default:
                    return new HeatsTrendsChartDataSource();
            }
        }

        /// <summary>
        /// A source saved by GetModel.
        /// </summary>
        public static IChartDataSource Create(Composite model)
        {
            string sourceName = model.Properties.ContainsKey("SourceName") ? (string)model.Properties["SourceName"] : null;
            switch (sourceName)
            {
                case HeatChartDataSource.DataSourceName:
                    return new HeatChartDataSource(model);
                case RphChartDataSource.DataSourceName:
                    return new RphChartDataSource(model);
                default:
                    return new HeatsTrendsChartDataSource(model);
            }
        }

        /// <summary>
        /// The settings panel of the source; the heats trends source has none (null).
        /// </summary>
        public static IChartDataSourceControl CreateControl(IChartDataSource dataSource)
        {
            HeatChartDataSource heat = dataSource as HeatChartDataSource;
            if (heat != null)
            {
                return new HeatDataSourceSettings(heat);
            }
            RphChartDataSource rph = dataSource as RphChartDataSource;
            if (rph != null)
            {
                return new RphLogDataSourceSettings(rph);
            }
            return null;
        }
    }
}
