using System;
using System.Windows.Forms;

namespace RapidStreams.ExtendedControls.ListView
{
	/// <summary>
	/// This class overrides the behaviour of EventArgs class.
	/// </summary>
	public class ListViewColumnSortedEventArgs : EventArgs
	{
		/// <summary>
		/// Constructor of ListViewColumnSortedEventArgs class.
		/// </summary>
		/// <param name="column">The index of the sorted column.</param>
		/// <param name="sortOrder">The order the column was sorted in.</param>
		public ListViewColumnSortedEventArgs( int column, SortOrder sortOrder ) {
			Column = column;
			SortOrder = sortOrder;
		}

		/// <summary>
		/// Gets the index of the sorted column.
		/// </summary>
		public int Column { get; private set; }

		/// <summary>
		/// Gets the order the column was sorted in.
		/// </summary>
		public SortOrder SortOrder { get; private set; }
    }
}
