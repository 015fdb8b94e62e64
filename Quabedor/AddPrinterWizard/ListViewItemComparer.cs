/*
 * Orders ListView items by the text of one sub-item column (column 0 by default), using
 * String.Compare's culture-sensitive ordering.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Quabedor.AddPrinterWizard
{
	class ListViewItemComparer : IComparer
	{
		int col;
		public ListViewItemComparer()
		{
			col = 0;
		}
		public ListViewItemComparer(int column)
		{
			col = column;
		}
		public int Compare(Object x, Object y)
		{
			return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
		}
	}
}
