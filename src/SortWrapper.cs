using System;
using System.Windows.Forms;
using System.Collections;

namespace zip_test {
public class SortWrapper {

	// All our comparisons are on strings, so this is it..
	internal ListViewItem sortItem;
	internal int sortColumn;

	public SortWrapper(ListViewItem Item, int iColumn) {

		sortItem = Item;
		sortColumn = iColumn;
	}

	public string Text {

		get {
			// This throws ArgumentOutOfRangeException if the item has fewer subitems than
			// sortColumn + 1.
			return(sortItem.SubItems[sortColumn].Text);
		}
	}

	// Our recyclable comparer object
	public class SortComparer : IComparer {

		private bool ascending;

		public SortComparer(bool asc) {
			ascending = asc;
		}

		// We only compare SortWrapper objects (we don't want to sort strings themselves,
		// we want to sort SortWrapper strings)
		//	-1 = less than
		//	0 = equal
		//	1 = greater than
		public int Compare(object x, object y) {

			SortWrapper item_x = (SortWrapper) x;
			SortWrapper item_y = (SortWrapper) y;

			string sx = item_x.sortItem.SubItems[item_x.sortColumn].Text;
			string sy = item_y.sortItem.SubItems[item_y.sortColumn].Text;

			// This uses a culture-sensitive string comparison. Negating the result reverses the
			// order for descending sorts. A null x makes the cast yield null and then throw.
			return(sx.CompareTo(sy) * (ascending ? 1 : -1));
		}
	}
}
}
