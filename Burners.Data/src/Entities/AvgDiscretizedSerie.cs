/*
 * Builds a binned serie whose bin values are the means of the base serie's values at
 * caller-supplied indexes. It does not keep the counts that the base constructor computes. Empty
 * bins hold 0.
 */
using System;
using System.Collections.Generic;

namespace Burners.Data.Entities
{
    public class AvgDiscretizedSerie : DiscretizedSerie
    {
        protected double[] _itemsDiscretizedCount;

        /// <summary>
        /// Allocates a zeroed array of NumberOfBins entries on first read and returns that same
        /// array on later reads.
        /// </summary>
        protected double[] ItemsDiscretizedCount
        {
            get
            {
                if (_itemsDiscretizedCount == null)
                {
                    _itemsDiscretizedCount = new double[NumberOfBins];
                }
                return _itemsDiscretizedCount;
            }
        }

        public AvgDiscretizedSerie(string name, ISerie baseSerie, List<int>[] binIndexes)
            : base(name, baseSerie, DiscretizedType.Count)
        {

            // Sums the base values for each bin. binIndexes may not have more entries than
            // NumberOfBins, because _itemsDiscretized has exactly that many slots.
            for (int i = 0; i < binIndexes.Length; i++)
            {
                _itemsDiscretized[i] = 0;
                for (int j = 0; j < binIndexes[i].Count; j++)
                {
                    _itemsDiscretized[i] += baseSerie[binIndexes[i][j]];
                }
            }

            for (int i = 0; i < binIndexes.Length; i++)
            {
                // An empty bin gets 0 instead of 0/0. For example, indexes {0, 3} holding values 2
                // and 4 give 6 / 2 = 3.
                if (binIndexes[i].Count > 0)
                    _itemsDiscretized[i] /= binIndexes[i].Count;
                else
                {
                    _itemsDiscretized[i] = 0;
                }

            }

        }

    }
}
