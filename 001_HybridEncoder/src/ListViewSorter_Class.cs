using System;
using System.Collections;
using System.Windows.Forms;

namespace HybridEncoder
{
    /// <summary>
    /// Orders ListView rows by the text of one column, compared as the column's mode says.
    /// Clicking the same column again reverses the order.
    /// </summary>
    public class ListViewSorter_Class : IComparer
    {
        public enum ComparerMode
        {
            String,
            Integer,
            DateTime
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
                    Order = (Order == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
                }
                else
                {
                    Order = SortOrder.Ascending;
                }
                iColumn = value;
            }
        }

        public SortOrder m_SortOrder
        {
            get { return Order; }
        }

        public int Compare(object x, object y)
        {
            string sx = GetText(x as ListViewItem);
            string sy = GetText(y as ListViewItem);
            ComparerMode mode = (iColumn < ColumnModes.Length) ? ColumnModes[iColumn] : ComparerMode.String;
            int result;
            long lx, ly;
            DateTime dx, dy;
            if (mode == ComparerMode.Integer && long.TryParse(sx, out lx) && long.TryParse(sy, out ly))
            {
                result = lx.CompareTo(ly);
            }
            else if (mode == ComparerMode.DateTime && DateTime.TryParse(sx, out dx) && DateTime.TryParse(sy, out dy))
            {
                result = dx.CompareTo(dy);
            }
            else
            {
                result = string.Compare(sx, sy, StringComparison.Ordinal);
            }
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
