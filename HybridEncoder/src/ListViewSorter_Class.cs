/*
 * Comparer of ListViewItem rows by the ordinal text of the column in Column. Assigning Column also
 * sets the direction. Compare negates the ordinal result when descending. Non-item objects, and
 * rows without that subitem, sort as empty text.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace HybridEncoder
{
    /// <summary>
    /// Orders ListView rows by the text of one column. Clicking the same column again reverses
    /// the order.
    /// </summary>
    public class ListViewSorter_Class : IComparer
    {
        public enum ComparerMode
        {
            String
        }

        private int iColumn = 0;
        private SortOrder Order = SortOrder.Ascending;
        public ComparerMode[] ColumnModes = new ComparerMode[0];

        public int Column
        {
            get { return iColumn; }
            set
            {
                if (iColumn == value)
                {
                    // Assigning the same index twice flips Ascending to Descending, and a third
                    // time flips it back.
                    Order = (Order == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
                }
                else
                {
                    Order = SortOrder.Ascending;
                }
                iColumn = value;
            }
        }

        public int Compare(object x, object y)
        {
            // Ordinal comparison orders by character code, so "B" sorts before "a" and "10" before
            // "9".
            int result = string.Compare(GetText(x as ListViewItem), GetText(y as ListViewItem), StringComparison.Ordinal);
            return (Order == SortOrder.Descending) ? -result : result;
        }

        private string GetText(ListViewItem item)
        {
            if (item == null || iColumn >= item.SubItems.Count)
            {
                return "";
            }
            return item.SubItems[iColumn].Text;
        }
    }
}
