using System;
using System.Windows.Forms;

namespace RapidStreams.ExtendedControls.ListView
{
	/// <summary>
	/// This class overrides the behaviour of EventArgs class.
	/// </summary>
	public class ListViewTextDroppedEventArgs : EventArgs
	{
		/// <summary>
		/// Gets and sets the dropped text.
		/// </summary>
		public string Text { get; set; }

		/// <summary>
		/// Gets and sets the ListViewItem.
		/// </summary>
		public ListViewItem ListViewItem { get; set; }
    }
}
