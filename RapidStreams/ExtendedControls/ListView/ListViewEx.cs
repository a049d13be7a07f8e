/*
 * A ListView that handles three kinds of drag and drop (files dropped in, text dropped in, and
 * moving its own selected items) and sorts rows when a column header is clicked. OnItemDrag starts
 * an internal drag that carries a marker string and sets reorderInitiated. OnDragEnter and
 * OnDragOver choose the drop effect, and OnDragOver records in DragFunction which kind of drop is
 * under way. OnDragDrop acts on that record: it raises FilesDropped or TextDropped, or moves the
 * items. Unless the move returns early, it then clears reorderInitiated and raises
 * ItemLayoutChanged. Column clicks sort once through a kept sorter and raise ColumnSorted.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RapidStreams.ExtendedControls.ListView
{
    public class ListViewEx : System.Windows.Forms.ListView
    {
        /// <summary>
        /// Marker string used as the payload of internal drags; a drag counts as a reorder only
        /// when its string data equals this value.
        /// </summary>
        private const string Reorder = "Reorder";
        /// <summary>
        /// Kind of drop picked by the most recent OnDragOver, which OnDragDrop branches on. Its
        /// default value is Reorder, which the drop handler acts on only while reorderInitiated is
        /// also true.
        /// </summary>
        private DragFunctionality DragFunction { get; set; }
        /// <summary>
        /// True from OnItemDrag until the drag leaves or drops, null otherwise. It tells this
        /// control's own drags apart from text dragged in from elsewhere, since both carry text
        /// data.
        /// </summary>
        private bool? reorderInitiated;
        public delegate void ListViewFilesDroppedEventHandler(object sender, ListViewFilesDroppedEventArgs e);
        public event ListViewFilesDroppedEventHandler FilesDropped;
        /// <summary>
        /// Raises FilesDropped; with no subscribers it does nothing, like the other Invoke methods
        /// below.
        /// </summary>
        public void InvokeListViewFilesDropped(ListViewFilesDroppedEventArgs e)
        {
            if (FilesDropped != null)
                FilesDropped(this, e);
        }

        public delegate void ListViewTextDroppedEventHandler(object sender, ListViewTextDroppedEventArgs e);
        public event ListViewTextDroppedEventHandler TextDropped;
        public void InvokeListViewTextDropped(ListViewTextDroppedEventArgs e)
        {
            if (TextDropped != null)
                TextDropped(this, e);
        }

        public delegate void ItemLayoutChangedEventHandler(object sender, EventArgs e);
        public event ItemLayoutChangedEventHandler ItemLayoutChanged;
        public void InvokeItemLayoutChanged(EventArgs e)
        {
            if (ItemLayoutChanged != null)
                ItemLayoutChanged(this, e);
        }

        public delegate void ColumnSortedEventHandler(object sender, ListViewColumnSortedEventArgs e);
        public event ColumnSortedEventHandler ColumnSorted;
        public void InvokeColumnSorted(ListViewColumnSortedEventArgs e)
        {
            if (ColumnSorted != null)
                ColumnSorted(this, e);
        }
        public ListViewEx()
        {
            // Assigned through the property so AllowDrop is switched on too; the field initializer
            // alone would leave AllowDrop at its default of false.
            EnableItemReordering = true;
        }
        /// <summary>
        /// Off by default; while false, file drags fall through to the reorder and text checks in
        /// OnDragEnter and OnDragOver.
        /// </summary>
        public bool EnableFileDrops { get; set; }
        public bool EnableTextDrops { get; set; }

        private bool _enableItemReordering = true;
        public bool EnableItemReordering
        {
            get { return _enableItemReordering; }
            set
            {
                _enableItemReordering = value;
                // AllowDrop follows this flag alone, so turning reordering off also stops file and
                // text drops, whatever EnableFileDrops and EnableTextDrops hold.
                AllowDrop = value;
            }
        }

        private ListViewColumnSorter _lvwColumnSorter;
        /// <summary>
        /// Hides the base property: reads always give None and writes force the base to None, so
        /// sorting only happens through OnColumnClick.
        /// </summary>
        public new SortOrder Sorting
        {
            get { return SortOrder.None; }
            set { base.Sorting = SortOrder.None; }
        }

        /// <summary>
        /// Order of the column sorted last, flipped when that column is clicked again.
        /// </summary>
        private SortOrder PersistentSortOrder { get; set; }

        private enum DragFunctionality
        {
            Reorder,
            FileDrop,
            TextDrop
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            // Drag coordinates are in screen space, so they are converted before hit testing;
            // dropItem is null when the drop lands on empty space and is passed on to handlers as
            // null.
            Point point = this.PointToClient(new Point(e.X, e.Y));
            ListViewHitTestInfo info = this.HitTest(point);
            ListViewItem dropItem = info.Item;

            if (DragFunction.Equals(DragFunctionality.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                // Paths reach handlers sorted with the default string comparison, whatever order
                // the drag source listed them in.
                var filesOrdered = files.OrderBy(p => p).ToList();

                ListViewFilesDroppedEventArgs eArgs = new ListViewFilesDroppedEventArgs
                    {
                        Files = filesOrdered,
                        ListViewItem = dropItem
                    };
                InvokeListViewFilesDropped(eArgs);
            }
            else if (DragFunction.Equals(DragFunctionality.TextDrop))
            {
                // Drag-over also takes RTF and HTML as text, so those are read when plain text is
                // absent.
                string data = (e.Data.GetData(DataFormats.Text, true) ?? e.Data.GetData(DataFormats.Rtf) ?? e.Data.GetData(DataFormats.Html)) as string;
                ListViewTextDroppedEventArgs eArgs = new ListViewTextDroppedEventArgs
                {
                    Text = data.Trim(),
                    ListViewItem = dropItem
                };
                InvokeListViewTextDropped(eArgs);
            }
            else if (reorderInitiated == true && DragFunction.Equals(DragFunctionality.Reorder))
            {
                // Nothing moves when reordering is off, nothing is selected, or the drop lands on
                // empty space; these returns also skip the ItemLayoutChanged event.
                if (!EnableItemReordering)
                    return;

                if (this.SelectedItems.Count == 0)
                    return;
                Point clientPoint = this.PointToClient(new Point(e.X, e.Y));
                ListViewItem dragToItem = this.GetItemAt(clientPoint.X, clientPoint.Y);
                if (dragToItem == null) 
                    return;
                
                int dropIndex = dragToItem.Index;
                // Dropping below the first selected item inserts after the target: with the first
                // selected item at index 2 and a drop on item 5, clones go in at 6; dropping on
                // item 0 inserts them at 0.
                if (dropIndex > this.SelectedItems[0].Index) dropIndex++;
                ArrayList insertItems = new ArrayList(this.SelectedItems.Count);
                // Clones are inserted, because an item already in the list cannot be added to it
                // again; the originals stay selected so they can be removed afterwards. Mono's
                // Clone copies the selection too, so it is cleared on each clone.
                foreach (ListViewItem item in this.SelectedItems)
                {
                    ListViewItem clone = (ListViewItem)item.Clone();
                    clone.Selected = false;
                    insertItems.Add(clone);
                }
                // Inserting in reverse at one index pushes earlier inserts down, so clones A then
                // B inserted as B then A end up as A, B.
                for (int i = insertItems.Count - 1; i >= 0; i--)
                {
                    ListViewItem insertItem = (ListViewItem)insertItems[i];
                    this.Items.Insert(dropIndex, insertItem);
                }
                // Only the originals are still selected, so this removes them and the clones shift
                // up to fill the gaps.
                foreach (ListViewItem removeItem in this.SelectedItems) this.Items.Remove(removeItem);
            }
            // Cleared on every drop, as in OnDragLeave, so a later outside text drag is not taken
            // for a reorder.
            reorderInitiated = null;
            InvokeItemLayoutChanged(new EventArgs());
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            // File drops are checked first, then reorders, then text, in the same order as
            // OnDragEnter.
            if (EnableFileDrops && e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
                DragFunction = DragFunctionality.FileDrop;
            }
            else if (EnableItemReordering && reorderInitiated==true && e.Data.GetDataPresent(DataFormats.Text))
            {
                // Hovering over empty space or over one of the selected items refuses the drop;
                // over a selected item, that item is still scrolled into view.
                Point clientPoint = this.PointToClient(new Point(e.X, e.Y));
                ListViewItem dragToItem = this.GetItemAt(clientPoint.X, clientPoint.Y);
                if (dragToItem == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                foreach (ListViewItem item in SelectedItems)
                {
                    if (item.Index != dragToItem.Index) continue;

                    e.Effect = DragDropEffects.None;
                    dragToItem.EnsureVisible();
                    return;
                }
                base.OnDragOver(e);
                // Reorder.GetType() is typeof(string), so this reads the dragged string data and
                // compares it with the marker.
                string data = (string)e.Data.GetData(Reorder.GetType());
                if (data.CompareTo(Reorder) == 0)
                {
                    e.Effect = DragDropEffects.Move;
                    // Scrolls the target into view while hovering, so a drag near a partly hidden
                    // row can move the list.
                    dragToItem.EnsureVisible();
                    DragFunction = DragFunctionality.Reorder;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else if (EnableTextDrops && (e.Data.GetDataPresent(DataFormats.Text) || e.Data.GetDataPresent(DataFormats.Rtf) || e.Data.GetDataPresent(DataFormats.Html)))
            {
                e.Effect = DragDropEffects.Copy;
                DragFunction = DragFunctionality.TextDrop;
            }
        }

        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            // After the drag leaves, bringing the same items back in is no longer treated as a
            // reorder, because the flag stays null.
            reorderInitiated = null;
        }
        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            // Gives the initial effect on entry; OnDragOver then refines it and records
            // DragFunction.
            if (EnableFileDrops && e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else if (EnableItemReordering && reorderInitiated==true && e.Data.GetDataPresent(DataFormats.Text))
            {
                string data = (string)e.Data.GetData(Reorder.GetType());
                e.Effect = (data.CompareTo(Reorder) == 0) ? DragDropEffects.Move : DragDropEffects.None;
            }

            else if (EnableTextDrops && (e.Data.GetDataPresent(DataFormats.Text) || e.Data.GetDataPresent(DataFormats.Rtf) || e.Data.GetDataPresent(DataFormats.Html)))
                e.Effect = DragDropEffects.Copy;
        }
        
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (!EnableItemReordering)
                return;
            // Set before DoDragDrop, which does not return until the drag ends; the enter, over
            // and drop handlers for this drag run inside that call and read the flag.
            reorderInitiated = true;
            this.DoDragDrop(Reorder, DragDropEffects.Move);
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            // The sorter is kept between clicks, so its SortColumn is the column sorted last;
            // PersistentSortOrder carries that column's order.
            if (_lvwColumnSorter == null) _lvwColumnSorter = new ListViewColumnSorter();
            // The sorter is attached only for this one sort; Sort() uses it together with the
            // Order set below.
            ListViewItemSorter = _lvwColumnSorter;
            // Clicking the column sorted last (column 0 at first) toggles between ascending and
            // descending; any other column sorts ascending.
            if (e.Column == _lvwColumnSorter.SortColumn)
            {
                if (PersistentSortOrder == SortOrder.Ascending)
                {
                    PersistentSortOrder = SortOrder.Descending;
                    _lvwColumnSorter.Order = PersistentSortOrder;
                }
                else
                {
                    PersistentSortOrder = SortOrder.Ascending;
                    _lvwColumnSorter.Order = PersistentSortOrder;
                }
            }
            else
            {
                _lvwColumnSorter.SortColumn = e.Column;
                PersistentSortOrder = SortOrder.Ascending;
                _lvwColumnSorter.Order = PersistentSortOrder;
            }
            Sort();
            
            // Reports the clicked column and the order just applied.
            InvokeColumnSorted(new ListViewColumnSortedEventArgs(e.Column, _lvwColumnSorter.Order));
            
            // Detaching the sorter keeps later inserts, including reorder moves, at the positions
            // they are given rather than re-sorting them.
            ListViewItemSorter = null;
        } // end OnColumnClick
    }
}
