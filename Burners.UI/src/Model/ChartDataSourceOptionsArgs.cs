using System;

namespace Burners.UI.Model
{
    /// <summary>
    /// Carries the data source and any options that were regenerated for it. The parameterless form
    /// leaves both null.
    /// </summary>
    public class ChartDataSourceOptionsArgs : EventArgs
    {
        /// <summary>
        /// If new options were generated, they will be assigned to this attribute.
        /// </summary>
        public ChartDataSourceOptions ActualOptions { get; private set; }
        public IChartDataSource DataSource { get; private set; }

        public ChartDataSourceOptionsArgs() { }
        public ChartDataSourceOptionsArgs(IChartDataSource ds, ChartDataSourceOptions actual)
        {
            this.DataSource = ds;
            this.ActualOptions = actual;
        }
    }
}
