using System;
using System.Collections.Generic;

namespace Burners.Data.Entities
{
    /// <summary>
    /// Applies one condition expression to a group of filtered series: a sample index is kept when
    /// the condition holds for the values the series named by its parameters have at that index,
    /// and, with a sigma filter path, when that serie's value lies within mean +/- 3 standard
    /// deviations. Every subscribed serie then shows the kept indexes only.
    /// </summary>
    public class FilteredSerieTracker
    {
        private static bool _filteringSuspended;

        private readonly List<IFilteredSerie> _series = new List<IFilteredSerie>();
        private ConditionExpression _condition;
        private bool[] _mask;

        /// <summary>
        /// Turns filtering off in every tracker (the series show all their samples) until
        /// ResumeFiltering or the next SetConditionExpression call.
        /// </summary>
        public static void SuspendFiltering()
        {
            _filteringSuspended = true;
        }

        public static void ResumeFiltering()
        {
            _filteringSuspended = false;
        }

        public void Subscribe(IFilteredSerie serie)
        {
            if (!_series.Contains(serie))
            {
                _series.Add(serie);
                serie.SetTracker(this, false);
            }
            Refresh();
        }

        /// <summary>
        /// Null, a disabled or an invalid expression keeps every sample.
        /// </summary>
        public void SetConditionExpression(ConditionExpression condition)
        {
            _condition = condition;
            _filteringSuspended = false;
            Refresh();
        }

        /// <summary>
        /// Recomputes the kept indexes and notifies the subscribed series.
        /// </summary>
        internal void Refresh()
        {
            _mask = ComputeMask();
            foreach (var serie in _series.ToArray())
                serie.Notify();
        }

        internal double[] Filter(double[] items)
        {
            var mask = _mask;
            if (mask == null || _filteringSuspended)
                return items;
            var result = new List<double>();
            for (int i = 0; i < items.Length && i < mask.Length; i++)
                if (mask[i])
                    result.Add(items[i]);
            return result.ToArray();
        }

        private bool[] ComputeMask()
        {
            if (_condition == null || !_condition.Enabled || !_condition.IsValid)
                return null;

            var values = new Dictionary<string, double[]>();
            foreach (var serie in _series)
                values[serie.Name] = (serie.BaseSerie ?? serie).Items;

            // Samples are compared by index, so only the indexes every parameter serie has can be
            // judged; a parameter with no serie here keeps every sample.
            int count = int.MaxValue;
            foreach (var p in _condition.Parameters)
            {
                if (!values.ContainsKey(p))
                    return null;
                count = Math.Min(count, values[p].Length);
            }
            if (count == int.MaxValue)
                return null;

            double mean = 0, limit = double.PositiveInfinity;
            string sigmaPath = _condition.SigmaFilterPath;
            if (!string.IsNullOrEmpty(sigmaPath))
            {
                var s = new Serie(sigmaPath, values[sigmaPath]);
                mean = s.Mean();
                limit = 3.0 * s.StdDev();
            }

            var mask = new bool[count];
            var sample = new Dictionary<string, double>();
            for (int i = 0; i < count; i++)
            {
                foreach (var p in _condition.Parameters)
                    sample[p] = values[p][i];
                mask[i] = _condition.Evaluate(sample)
                    && (string.IsNullOrEmpty(sigmaPath) || Math.Abs(sample[sigmaPath] - mean) <= limit);
            }
            return mask;
        }
    }
}
