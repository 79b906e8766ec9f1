/*
 * Comparer that orders integers from largest to smallest.
 */
namespace Burners.UI
{
    using System.Collections.Generic;

    public sealed class SortIntDescending : IComparer<int>
    {
        #region IComparer<int> Members

        /// <summary>
        /// Returns -1 when a is larger, so larger values sort first.
        /// </summary>
        int IComparer<int>.Compare(int a, int b)
        {
            if (a > b)
            {
                return -1;
            }

            if (a < b)
            {
                return 1;
            }

            return 0;
        }

        #endregion
    }
}
