/*
 * Computes statistics and groupings over any ISerie, using only Count and the indexer. Statistics
 * fills a SerieStatistics in two passes: sums and extremes first, then counts outside mean ± 3σ.
 * Max, Min, Mean and StdDev work standalone. GroupBy and GetBinsIndexes map values to item
 * indexes.
 */
using Burners.LogPackage;
using System;
using System.Collections.Generic;

namespace Burners.Data.Entities
{
    /// <summary>
    /// Some useful functions for computing ISeries
    /// </summary>
    public static class SerieExtenssions
    {
        /// <summary>
        /// Returns false and leaves stats at their defaults for an empty serie. Otherwise the first
        /// pass gathers min, max, sum, sum of squares and, if varConfig is given, the counts
        /// strictly above LES and below LEI.
        /// </summary>
        public static bool Statistics(this ISerie serie, IVarConfigurable varConfig, out SerieStatistics stats)
        {
            stats = new SerieStatistics();
            if (serie.Count > 0)
            {
                stats.Serie = serie;
                stats.Count = serie.Count;

                stats.Max = double.MinValue;
                stats.Min = double.MaxValue;
                stats.Sum = 0;
                stats.SumOfSqrs = 0;
                double val;
                for (int i = 0; i < serie.Count; i++)
                {
                    val = serie[i];

                    stats.Max = val > stats.Max ? val : stats.Max;
                    stats.Min = val < stats.Min ? val : stats.Min;
                    stats.Sum = stats.Sum + val;
                    stats.SumOfSqrs = stats.SumOfSqrs + Math.Pow(val, 2);
                    if(varConfig != null)
                    {
                        stats.GtLES += (val > varConfig.LES ? 1 : 0);
                        stats.LtLEI += (val < varConfig.LEI ? 1 : 0);
                    }
                }

                // Sample standard deviation, √((n·Σx² − (Σx)²) / (n(n−1))). For 2, 4, 6: n = 3, Σ
                // = 12, Σx² = 56, so (168 − 144) / 6 = 4 and √4 = 2. A single item divides 0 by 0
                // and gives NaN.
                var numerator = serie.Count * stats.SumOfSqrs - Math.Pow(stats.Sum, 2);
                stats.StdDev = Math.Sqrt(numerator / (stats.Count * (stats.Count - 1.0)));
                stats.Mean = stats.Sum / stats.Count;
                if (varConfig != null)
                {
                    // With LES 10, LEI 4 and σ 1, CP = 6 / 6 = 1. A σ of 0 makes these infinite or
                    // NaN.
                    stats.CP = (varConfig.LES - varConfig.LEI) / (6.0 * stats.StdDev);
                    stats.CPKSup = (varConfig.LES - stats.Mean) / (3.0 * stats.StdDev);
                    stats.CPKInf = (stats.Mean - varConfig.LEI) / (3.0 * stats.StdDev);
                }

                stats.XPlus3Sigma = stats.Mean + 3.0 * stats.StdDev;
                stats.XMinus3Sigma = stats.Mean - 3.0 * stats.StdDev;

                // The comparisons are strict, so a value exactly on a 3σ limit is not counted.
                for (int i = 0; i < serie.Count; i++)
                {
                    val = serie[i];
                    if (val > stats.XPlus3Sigma)
                        ++stats.XPlus3SigmaCount;
                    else if (val < stats.XMinus3Sigma)
                        ++stats.XMinus3SigmaCount;
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns NaN for an empty serie. NaN items never win the comparison.
        /// </summary>
        public static double Max(this ISerie serie)
        {
            if (serie.Count == 0)
                return double.NaN;

            double result = double.MinValue;
            for (int i = 0; i < serie.Count; i++)
            {
                result = serie[i] > result ? serie[i] : result;
            }

            return result;
        }

        public static double Min(this ISerie serie)
        {
            if (serie.Count == 0)
                return double.NaN;

            double result = double.MaxValue;
            for (int i = 0; i < serie.Count; i++)
            {
                result = serie[i] < result ? serie[i] : result;
            }

            return result;
        }

        /// <summary>
        /// Uses the same formula as Statistics. An empty serie gives 0/0 = NaN, and a single item
        /// also gives NaN.
        /// </summary>
        public static double StdDev(this ISerie serie)
        {
            double sum = 0;
            double sumOfSqrs = 0;
            for (int i = 0; i < serie.Count; i++)
            {
                sum += serie[i];
                sumOfSqrs += Math.Pow(serie[i], 2);
            }

            double numerator = serie.Count * sumOfSqrs - Math.Pow(sum, 2);
            double denominator = serie.Count;

            return Math.Sqrt(numerator / (denominator * (denominator - 1.0)));
        }

        /// <summary>
        /// An empty serie gives 0/0, which is NaN.
        /// </summary>
        public static double Mean(this ISerie serie)
        {
            double sum = 0;
            for (int i = 0; i < serie.Count; i++)
            {
                sum += serie[i];
            }

            return sum / serie.Count;
        }

        /// <summary>
        /// Groups by exact double equality. For example, [1, 2, 1] gives {1: [0, 2], 2: [1]}.
        /// Double.Equals treats NaN as equal to NaN, so all NaN items share one group.
        /// </summary>
        public static Dictionary<double, List<int>> GroupBy(this ISerie serie)
        {
            Dictionary<double, List<int>> indexes = new Dictionary<double, List<int>>();
            for (int i = 0; i < serie.Count; i++)
            {
                if (!indexes.ContainsKey(serie[i]))
                    indexes.Add(serie[i], new List<int>());
                indexes[serie[i]].Add(i);
            }
            return indexes;
        }

        /// <summary>
        /// Uses the same clamped binning rule as DiscretizedSerie.GetBinIdx. Values below min go to
        /// bin 0 and values at or above max go to the last bin.
        /// </summary>
        public static List<int>[] GetBinsIndexes(this ISerie serie, double min, double max, int numberOfBins)
        {
            var binsPerValueUnit = numberOfBins / (max - min);
            var indexes = new List<List<int>>(numberOfBins);
            for (int i = 0; i < numberOfBins; i++)
            {
                indexes.Add(new List<int>());
            }

            for (int i = 0; i < serie.Items.Length; i++)
            {
                int idx = (int)(binsPerValueUnit * (serie[i] - min));
                if (idx < 0)
                    idx = 0;
                else if (idx >= numberOfBins)
                    idx = numberOfBins - 1;

                indexes[idx].Add(i);
            }

            return indexes.ToArray();
        }
    }
}
