using System;
using System.Collections;
using System.Windows.Forms;

namespace Calculator
{
	//=========================================================================
	//
	//  ClassItemCompare
	//
	//=========================================================================

	public class ClassItemCompare : IComparer
	{
		public int Column { get; set; }
		public SortOrder Order { get; set; }
		
		public ClassItemCompare(int colIndex)
		{
			Column = colIndex;
			Order = SortOrder.Ascending;
		}

		// works with DateTime, decimal  and string
		public int Compare(object a, object b)
		{
			// return -1 if a first, return 1 if b first
			// 0 if equal

			int iReturn;
			bool bDone;

			ListViewItem item1 = a as ListViewItem;
			ListViewItem item2 = b as ListViewItem;

			if (item1 == null && item2 == null)
			{
				iReturn = 0;
			}
			else if (item1 == null)
			{
				iReturn = -1;
			}
			else if (item2 == null)
			{
				iReturn = 1;
			}
			if (item1 == item2)
			{
				iReturn = 0;
			}
			
			// A missing column sorts as equal, also in descending order.
			if (Column >= item1.SubItems.Count || Column >= item2.SubItems.Count)
			{
				return 0;
			}
			
			bDone = false;
			DateTime tDateA;
			// Text that is a number or not a date becomes DateTime.MinValue, so "1.12" sorts as a
			// number. The date result counts only when both cells are dates.
			if (decimal.TryParse(item1.SubItems[Column].Text, out _) || !DateTime.TryParse(item1.SubItems[Column].Text, out tDateA))
				tDateA = DateTime.MinValue;
			DateTime tDateB;
			if (decimal.TryParse(item2.SubItems[Column].Text, out _) || !DateTime.TryParse(item2.SubItems[Column].Text, out tDateB))
				tDateB = DateTime.MinValue;
			iReturn = DateTime.Compare(tDateA, tDateB);
			if (tDateA!=DateTime.MinValue && tDateB!=DateTime.MinValue)
				bDone = true;
				
			// Otherwise both cells must be numbers, or the text comparison below decides.
			if (!bDone) {
				decimal decA;
				if (!decimal.TryParse(item1.SubItems[Column].Text, out decA))
					decA = decimal.MinValue;
				decimal decB;
				if (!decimal.TryParse(item2.SubItems[Column].Text, out decB))
					decB = decimal.MinValue;
				iReturn = decimal.Compare(decA, decB);
				if (decA!=decimal.MinValue && decB!=decimal.MinValue)
					bDone = true;
			}
			
			if (!bDone) {
				// Culture-sensitive comparison of the cell texts.
				iReturn = string.Compare(item1.SubItems[Column].Text, item2.SubItems[Column].Text);
			}
			
			// Descending only flips the sign, so equal items stay equal.
			if (Order == SortOrder.Descending) {
				iReturn *= -1;
			}

			return iReturn;
		}
		
		
	}
}
