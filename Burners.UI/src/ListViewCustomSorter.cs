/*
 * Compares two list view items for sorting. With Order None every pair is equal. Otherwise it
 * compares either the tags, with the default comparer, or the text of column SortColumn: as
 * numbers when both texts parse in the current culture, otherwise as text ignoring case.
 * Descending flips the sign.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace Burners.UI
{
    /// <summary>
    /// Sorts list view items on one column's text (numbers as numbers), or on the items' tags.
    /// </summary>
    public class ListViewCustomSorter : IComparer
    {
        public enum Target
        {
            ItemTag,
            Column
        }

        public int SortColumn { get; set; }

        public SortOrder Order { get; set; }

        public Target SortTarget { get; set; }

        public ListViewCustomSorter()
        {
            SortColumn = 0;
            Order = SortOrder.None;
            SortTarget = Target.Column;
        }

        public int Compare(object x, object y)
        {
            // With no order every pair is equal, so the items keep no defined order.
            if (Order == SortOrder.None) { return 0; }

            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;
            int result;

            if (SortTarget == Target.ItemTag)
            {
                result = Comparer.Default.Compare(itemX.Tag, itemY.Tag);
            }
            else
            {
                // A row with fewer subitems than SortColumn compares as empty text.
                string textX = SortColumn < itemX.SubItems.Count ? itemX.SubItems[SortColumn].Text : string.Empty;
                string textY = SortColumn < itemY.SubItems.Count ? itemY.SubItems[SortColumn].Text : string.Empty;
                double numX, numY;
                // Both texts must parse: "10" and "9" compare as 10 > 9, but "10" and "abc" fall
                // back to text, where "10" sorts first.
                if (double.TryParse(textX, NumberStyles.Any, CultureInfo.CurrentCulture, out numX) &&
                    double.TryParse(textY, NumberStyles.Any, CultureInfo.CurrentCulture, out numY))
                {
                    result = numX.CompareTo(numY);
                }
                else
                {
                    result = string.Compare(textX, textY, true, CultureInfo.CurrentCulture);
                }
            }

            // Descending only negates the ascending result.
            return Order == SortOrder.Descending ? -result : result;
        }
    }
}
