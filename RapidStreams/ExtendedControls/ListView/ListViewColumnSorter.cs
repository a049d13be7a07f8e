using System.Collections;
using System.Windows.Forms;

namespace RapidStreams.ExtendedControls.ListView
{
	/// <summary>
	/// This class is an implementation of the IComparer interface.
	/// </summary>
	public class ListViewColumnSorter: IComparer {
		/// <summary>
		/// Constructor of ListViewColumnSorter class.
		/// </summary>
		public ListViewColumnSorter() {
			// Initialize the column to '0'
			ColumnToSort = 0;

			// Initialize the sort order to 'none'
			OrderOfSort = SortOrder.None;

			// Initialize the CaseInsensitiveComparer object
			ObjectCompare = new CaseInsensitiveComparer();
		}

		/// <summary>
		/// This method of the class IComparer returns the result of the comparison between two objects 
		/// (usually ListViewItem(s)). (Same thing as CompareTo).
		/// </summary>
		/// <param name="x">First object to be compared.</param>
		/// <param name="y">Second object to be compared.</param>
		/// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 
		/// 'x' is greater than 'y'.</returns>
		public int Compare( object x, object y ) {
			// The casts throw if the list holds anything other than ListViewItem objects.
			ListViewItem listViewX = (ListViewItem)x;
			ListViewItem listViewY = (ListViewItem)y;

			// A column index past an item's sub-item count throws. Text is compared without regard
			// to case using the current culture, so "apple" and "Apple" rank equal.
			int compareResult = ObjectCompare.Compare( listViewX.SubItems[ColumnToSort].Text, listViewY.SubItems[ColumnToSort].Text );

			// Any order other than Ascending or Descending makes every pair compare equal, so no
			// column order is imposed.
			if ( OrderOfSort == SortOrder.Ascending ) {
				// Ascending sort is selected, return normal result of compare operation
				return compareResult;
			} else if ( OrderOfSort == SortOrder.Descending ) {
				// Descending sort is selected, return negative result of compare operation
				return -compareResult;
			} else {
				// Return '0' to indicate they are equal
				return 0;
			}
		}

		/// <summary>
		/// Gets and sets the number of the column to which to apply the sorting operation (Defaults to '0').
		/// </summary>
		public int SortColumn {
			set {
				ColumnToSort = value;
			}

			get {
				return ColumnToSort;
			}
		}

		/// <summary>
		/// Gets and sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
		/// </summary>
		public SortOrder Order {
			set {
				OrderOfSort = value;
			}

			get {
				return OrderOfSort;
			}
		}

		/// <summary>
		/// Specifies the column to be sorted.
		/// </summary>
		private int ColumnToSort;

		/// <summary>
		/// Specifies the order in which to sort (i.e. 'Ascending').
		/// </summary>
		private SortOrder OrderOfSort;

		/// <summary>
		/// Case insensitive comparer object
		/// </summary>
		private CaseInsensitiveComparer ObjectCompare;
	}
}
