using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RapidStreams.ExtendedControls.ListView
{
	/// <summary>
	/// This class overrides the behaviour of EventArgs class.
	/// </summary>
	public class ListViewFilesDroppedEventArgs : EventArgs
	{
		/// <summary>
		/// Gets and sets the Files collection.
		/// </summary>
		public List<string> Files { get; set; }
		
		/// <summary>
		/// Gets and sets the ListViewItem.
		/// </summary>
		public ListViewItem ListViewItem { get; set; }
    }
}
