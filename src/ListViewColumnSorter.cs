using System;
using System.Collections;
using System.Windows.Forms;

namespace SelnoTro
{
    /// <summary>
    /// Orders list view rows by one column: by the subitems' Tag when both are IComparable,
    /// else by their text, ignoring case. Rows it doesn't separate, and all rows while no order is
    /// set, keep their current places (Mono's list sort is not stable).
    /// </summary>
    class ListViewColumnSorter : IComparer
    {
        public int SortColumn { get; set; }
        public SortOrder Order { get; set; } = SortOrder.None;

        public int Compare(object x, object y)
        {
            var rowX = (ListViewItem)x;
            var rowY = (ListViewItem)y;
            int result = 0;
            if (Order != SortOrder.None)
            {
                var a = rowX.SubItems[SortColumn];
                var b = rowY.SubItems[SortColumn];
                result = a.Tag is IComparable tagA && b.Tag is IComparable
                    ? tagA.CompareTo(b.Tag)
                    : string.Compare(a.Text, b.Text, StringComparison.OrdinalIgnoreCase);
            }
            if (result == 0)
                return rowX.Index.CompareTo(rowY.Index);
            return Order == SortOrder.Descending ? -result : result;
        }
    }
}
