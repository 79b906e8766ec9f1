using CommonUtilities;
using System.Diagnostics.CodeAnalysis;

namespace SYNOLIO.Utilities
{
    /// <summary>
    /// Contains some functions wich can aggregate a series of data based on the specified function
    /// </summary>
    public static class AggregateMathFunctions
    {
        /// <summary>
        /// This delegate describes a handler for a specific IAggregateFunction
        /// </summary>
        /// <param name="serie">samples that should be aggregated</param>
        /// <returns>aggregated sample</returns>
        /// <remarks>using a new SamplerAggregatorDelegate will need a new double type, but if you use an IAggregateFunction no conversion is needed because all values are already double</remarks>
        public delegate double AggregateFunctionHandler(double[] serie);

        /// <summary>
        /// The type of the aggregate function that should be used
        /// </summary>
        public enum AggregateFuntionType {
            /// <summary>
            /// Count stands for <seealso cref="CommonUtilities.Sampling.Aggregators.CountAggregateFunction"/>
            /// </summary>
            Count,

            /// <summary>
            /// Sum stands for <seealso cref="CommonUtilities.Sampling.Aggregators.SumAggregateFunction"/>
            /// </summary>
            Sum,

            /// <summary>
            /// Avg stands for <seealso cref="CommonUtilities.Sampling.Aggregators.AverageAggregateFunction"/>
            /// </summary>
            Avg,

            /// <summary>
            /// Max stands for <seealso cref="CommonUtilities.Sampling.Aggregators.MaxAggregateFunction"/>
            /// </summary>
            Max,

            /// <summary>
            /// Min stands for <seealso cref="CommonUtilities.Sampling.Aggregators.MinAggregateFunction"/>
            /// </summary>
            Min,

            /// <summary>
            /// Last stands for <seealso cref="CommonUtilities.Sampling.Aggregators.LastAggregateFunction"/>
            /// </summary>
            Last,

            /// <summary>
            /// First stands for <seealso cref="CommonUtilities.Sampling.Aggregators.FirstAggregateFunction"/>
            /// </summary>
            First
        };

        /// <summary>
        /// Sums up all values in the serie
        /// </summary>
        /// <param name="serie">Serie to sum up</param>
        /// <returns>Sum</returns>
        public static double Sum(double[] serie)
        {
            // An empty serie yields NaN rather than 0, so Average of an empty serie also stays NaN
            // instead of dividing 0 by 0 silently.
            if (serie.Length == 0)
                return double.NaN;

            double sum = 0.0;
            foreach (double v in serie)
            {
                double d = (double)v;
                sum += d;
            }
            return sum;
        }

        /// <summary>
        /// Calculates the average value of all values in the series
        /// </summary>
        /// <param name="serie">Serie to average</param>
        /// <returns>Average</returns>
        public static double Average(double[] serie)
         {
            // Sum already returns NaN for an empty serie, and NaN divided by zero is still NaN, so
            // no length check is needed here.
            double sum = Sum(serie);
            sum /= serie.Length;
            return sum;
        }

        /// <summary>
        /// Retrieves the maximum value in the serie
        /// </summary>
        /// <param name="serie">Serie to search max</param>
        /// <returns>Max</returns>
        public static double Max(double[] serie)
        {
            if (serie.Length == 0)
                return double.NaN;

            // Starting from double.MinValue means any real value replaces it; NaN entries never
            // compare greater, so they are skipped unless every entry is NaN, in which case
            // double.MinValue is returned.
            double max = double.MinValue;
            foreach (double v in serie) {
                double d = (double)v;
                max = d > max ? d : max;
            }
            
            return max;
        }

        /// <summary>
        /// Retrieves the minimum value in the serie
        /// </summary>
        /// <param name="serie">Serie to search min</param>
        /// <returns>Min</returns>
        public static double Min(double[] serie)
        {
            if (serie.Length == 0)
                return double.NaN;

            // Starting from double.MaxValue means any real value replaces it; NaN entries never
            // compare less, so an all-NaN serie returns double.MaxValue.
            double min = double.MaxValue;
            foreach (double v in serie) {
                double d = (double)v;
                min = d < min ? d : min;
            }
            
            return min;
        }
        #region ICU algorithm additions
        /// <summary>
        /// Retrieves the las value in the serie
        /// </summary>
        /// <param name="serie">Serie to search last</param>
        /// <returns>Last</returns>
        public static double Last(double[] serie) {
            if (serie.Length == 0)
                return double.NaN;
            // last element
            return serie[serie.Length - 1];
        }

        /// <summary>
        /// Retrieves the last value before a bucket reset
        /// </summary>
        /// <param name="serie">Serie to search last</param>
        /// <param name="umbralPct">Umbral between new measure and serie sum</param>
        /// <returns>Last measure before a bucket reset</returns>
        public static double LastBeforeReset(double[] serie, double umbralPct) {
            double lbr = double.NaN;
            // empty serie?
            if (serie.Length == 0)
                return lbr;
            // last element
            int idx = serie.Length;
            // Walks backwards from the newest sample looking for the first drop, that is where an
            // earlier value exceeds the one after it by at least umbralPct of itself. Example:
            // serie {10, 50, 100, 5, 8} with umbralPct 0.5: 5-8 is negative, then 100-5=95 >= 50,
            // so 100 is returned.
            double lst = serie[--idx];
            // search 
            for (idx--; idx >= 0; idx--) {
                double current = serie[idx];
                // diff holds the difference here; lbr only becomes a sample value when the threshold
                // test passes.
                double diff = current - lst;
                // diff > 0 requires a real decrease; with no qualifying drop the loop ends and NaN
                // is returned. A single-element serie skips the loop and returns NaN.
                if ((diff > 0) && (diff >= current * umbralPct)) {
                    lbr = current;
                    break;
                }
                lst = current;
            }
            return lbr;
        }
        #endregion
    }
}
