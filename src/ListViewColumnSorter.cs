using System;
using System.Collections;
using System.Windows.Forms;

namespace SelnoTro
{
    /// <summary>
    /// Orders list view rows by one column: by the subitems' Tag when both are IComparable,
    /// else by their text, ignoring case.
    /// </summary>
    class ListViewColumnSorter : IComparer
    {
        public int SortColumn { get; set; }
        public SortOrder Order { get; set; } = SortOrder.None;

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
                return 0;

            var a = ((ListViewItem)x).SubItems[SortColumn];
            var b = ((ListViewItem)y).SubItems[SortColumn];
            int result = a.Tag is IComparable tagA && b.Tag is IComparable
                ? tagA.CompareTo(b.Tag)
                : string.Compare(a.Text, b.Text, StringComparison.OrdinalIgnoreCase);
            return Order == SortOrder.Descending ? -result : result;
        }
    }
}
