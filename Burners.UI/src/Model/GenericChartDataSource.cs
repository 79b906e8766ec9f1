using Burners.Data.Entities;
using Burners.LogPackage;

namespace Burners.UI.Model
{
    /// <summary>
    /// A chart data source over series already loaded (e.g. the live series of the current heat
    /// or the series of a heat log package): nothing is requested, the condition expression only
    /// filters them.
    /// </summary>
    public class GenericChartDataSource : BaseChartDataSource
    {
        public GenericChartDataSource(string sourceName, SerieCollection series, IVarsManager varsManager)
            : base(sourceName, series, varsManager)
        {
        }

        /// <summary>
        /// The series are against time when they hold the time stamps.
        /// </summary>
        public override bool IsTimestampSupported
        {
            get { return Series.Contains("Timestamp") || Series.Contains("LocalTimestamp"); }
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Label) ? SourceName : Label;
        }
    }
}
