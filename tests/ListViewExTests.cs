/*
 * Tests the extended list view's drops, item reordering and column sorting on a shown form with
 * columns Name and Kind and rows b/2, c/1, A/3. A nested subclass reaches the protected drag and
 * column-click handlers. Each test counts ItemLayoutChanged events to check that a drop raises it
 * once.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RapidStreams.ExtendedControls.ListView;
using Xunit;

namespace Tests
{
    public class ListViewExTests : IDisposable
    {
        /// <summary>Raises the drag events that a drop at a screen point raises.</summary>
        private class DropTarget : ListViewEx
        {
            /// <summary>
            /// Raises DragEnter and DragOver, then DragDrop only if they set an effect, as a real
            /// drop would; the effect starts at None.
            /// </summary>
            public void Drop(IDataObject data, ListViewItem onto)
            {
                // The point is 5 pixels inside the item's left edge and halfway down, converted to
                // screen coordinates, which DragEventArgs carries.
                Point point = PointToScreen(new Point(onto.Bounds.X + 5, onto.Bounds.Y + onto.Bounds.Height / 2));
                var e = new DragEventArgs(data, 0, point.X, point.Y, DragDropEffects.All, DragDropEffects.None);
                OnDragEnter(e);
                OnDragOver(e);
                if (e.Effect != DragDropEffects.None)
                    OnDragDrop(e);
            }

            public void ClickColumn(int column)
            {
                OnColumnClick(new ColumnClickEventArgs(column));
            }
        }

        private readonly Form form = new Form();
        /// <summary>
        /// Both kinds of drop are switched on; Details view shows the columns so they can be
        /// clicked.
        /// </summary>
        private readonly DropTarget listView = new DropTarget { Dock = DockStyle.Fill, View = View.Details, EnableFileDrops = true, EnableTextDrops = true };
        private int layoutChanges;

        public ListViewExTests()
        {
            listView.Columns.Add("Name", 100);
            listView.Columns.Add("Kind", 100);
            // Mixed case in the names lets the sorting test check order across case.
            foreach (string[] row in new[] { new[] { "b", "2" }, new[] { "c", "1" }, new[] { "A", "3" } })
                listView.Items.Add(new ListViewItem(row));
            listView.ItemLayoutChanged += (s, e) => layoutChanges++;
            form.Controls.Add(listView);
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private string[] Names()
        {
            return listView.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void FileDropRaisesFilesDroppedSorted()
        {
            ListViewFilesDroppedEventArgs dropped = null;
            listView.FilesDropped += (s, e) => dropped = e;

            // The paths arrive unsorted and are expected sorted, along with the item under the
            // drop point.
            listView.Drop(new DataObject(DataFormats.FileDrop, new[] { "/z/2", "/a/1" }), listView.Items[1]);

            Assert.Equal(new[] { "/a/1", "/z/2" }, dropped.Files);
            Assert.Same(listView.Items[1], dropped.ListViewItem);
            Assert.Equal(1, layoutChanges);

            dropped = null;
            listView.EnableFileDrops = false;
            // With file drops off, the drop is not accepted and no event is raised.
            listView.Drop(new DataObject(DataFormats.FileDrop, new[] { "/a/1" }), listView.Items[1]);
            Assert.Null(dropped);
        }

        [Fact]
        public void TextDropRaisesTextDroppedTrimmed()
        {
            ListViewTextDroppedEventArgs dropped = null;
            listView.TextDropped += (s, e) => dropped = e;

            // Leading and trailing spaces and the line break are expected to be trimmed.
            listView.Drop(new DataObject(DataFormats.Text, "  some text \r\n"), listView.Items[2]);

            Assert.Equal("some text", dropped.Text);
            Assert.Same(listView.Items[2], dropped.ListViewItem);
            Assert.Equal(1, layoutChanges);

            // RTF data also raises TextDropped, with its raw text trimmed but otherwise unchanged.
            listView.Drop(new DataObject(DataFormats.Rtf, @"{\rtf1 rich} "), listView.Items[2]);
            Assert.Equal(@"{\rtf1 rich}", dropped.Text);
        }

        [Fact]
        public void DroppingSelectedItemsOntoAnotherReordersThem()
        {
            listView.Items[0].Selected = true;
            // OnItemDrag sets this flag before its DoDragDrop, which waits on a real mouse.
            typeof(ListViewEx).GetField("reorderInitiated", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(listView, true);

            // Selected b dropped onto A turns b, c, A into c, A, b.
            listView.Drop(new DataObject("Reorder"), listView.Items[2]);

            Assert.Equal(new[] { "c", "A", "b" }, Names());
            Assert.Equal(1, layoutChanges);
        }

        [Fact]
        public void ColumnClickSortsAndTogglesOnTheSameColumn()
        {
            ListViewColumnSortedEventArgs sorted = null;
            listView.ColumnSorted += (s, e) => sorted = e;

            // The first click sorts ascending ignoring case, so "A" comes before "b".
            listView.ClickColumn(0);
            Assert.Equal(new[] { "A", "b", "c" }, Names());
            Assert.Equal(SortOrder.Ascending, sorted.SortOrder);

            // A second click on the same column reverses the order.
            listView.ClickColumn(0);
            Assert.Equal(new[] { "c", "b", "A" }, Names());
            Assert.Equal(SortOrder.Descending, sorted.SortOrder);

            // A new column starts ascending; Kind values 1, 2, 3 belong to c, b, A.
            listView.ClickColumn(1);
            Assert.Equal(new[] { "c", "b", "A" }, Names());
            Assert.Equal(1, sorted.Column);
            Assert.Equal(SortOrder.Ascending, sorted.SortOrder);

            // Clicking column 1 again reverses it to A, b, c.
            listView.ClickColumn(1);
            Assert.Equal(new[] { "A", "b", "c" }, Names());
            Assert.Equal(SortOrder.Descending, sorted.SortOrder);
        }
    }
}
