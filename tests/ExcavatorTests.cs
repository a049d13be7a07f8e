/*
 * Drives the main window through its drop areas, toolbar and menus, then checks the files on disk.
 * Each test gets a freshly shown window and its own random temp folder. Drops are simulated by
 * invoking the protected OnDragDrop with a point at a drop area's center, and a modal dialog
 * opened by a drop or menu click is answered from a timer ticking inside that dialog's message
 * loop. Answer must be called before the action that opens the dialog, because that action blocks
 * until the dialog closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Excavator.Classes;
using Excavator.Forms;
using RapidStreams;
using RapidStreams.FormWindows;
using Xunit;

namespace Tests
{
    public class ExcavatorTests : IDisposable
    {
        private readonly MiningFacility window = new MiningFacility();
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public ExcavatorTests()
        {
            // Showing the window gives its controls handles and screen positions, which the drop
            // points need.
            window.Show();
        }

        public void Dispose()
        {
            window.Dispose();
        }

        private string MakeFile(string name)
        {
            // The relative name becomes the file's content, so a test can tell which original a
            // moved file came from; nested names such as "site/sub/a.txt" get their folders
            // created.
            string path = Path.Combine(folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, name);
            return path;
        }

        private string[] Entries(string path)
        {
            // Ordinal order puts "Copy #1 of a.txt" before "a.txt", since 'C' sorts before 'a', so
            // expected arrays have a fixed order.
            return Directory.GetFileSystemEntries(path).Select(Path.GetFileName).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        /// <summary>Drops the paths at the middle of a drop area, as the window's DragDrop event gets them.</summary>
        private void Drop(string dropArea, params string[] paths)
        {
            Control area = window.Controls[dropArea];
            // DragEventArgs carries screen coordinates, so the center of the area is converted;
            // the event is raised on the window, not on the area.
            Point point = area.PointToScreen(new Point(area.Width / 2, area.Height / 2));
            var e = new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, point.X, point.Y, DragDropEffects.All, DragDropEffects.Move);
            // OnDragDrop is protected on Control, so reflection calls it.
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { e });
        }

        /// <summary>Answers the next modal dialog of type T from a timer, which ticks in the dialog's message loop.</summary>
        private static void Answer<T>(Action<T> answer) where T : Form
        {
            // Ticks run in whatever message loop is pumping, including the one a modal ShowDialog
            // starts, so the callback runs while the test is blocked.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Ticks before the dialog opens return here and the timer keeps running.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                // Disposed before answering so the answer runs once, even if it closes the dialog.
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        private void ClickMenu(string menu, string item)
        {
            ((ToolStripMenuItem)window.MainMenuStrip.Items[menu]).DropDownItems[item].PerformClick();
        }

        [Fact]
        public void DigUpMovesSubfolderFilesUpAndDeletesTheSubfolders()
        {
            MakeFile("site/a.txt");
            MakeFile("site/sub/a.txt");
            MakeFile("site/sub/deep/b");
            string loose = MakeFile("loose.txt");
            // With dug-file renaming on, the second a.txt arriving in site is expected to be
            // renamed rather than skipped.
            ApplicationInfo<StoredSettings>.Instance.Preferences = new StoredSettings { AutoRenameDugFiles = true };

            // The site folder and a plain file are dropped together.
            Drop("digupDropArea", Path.Combine(folder, "site"), loose);

            // sub and deep are gone, b has come up two levels, and the clashing a.txt is "Copy #1
            // of a.txt"; its content shows it came from sub.
            Assert.Equal(new[] { "Copy #1 of a.txt", "a.txt", "b" }, Entries(Path.Combine(folder, "site")));
            Assert.Equal("site/sub/a.txt", File.ReadAllText(Path.Combine(folder, "site", "Copy #1 of a.txt")));
            // A dropped file, as opposed to a folder, is left where it is.
            Assert.True(File.Exists(loose));
        }

        [Fact]
        public void BuryMovesTheItemsIntoTheTypedSubfolder()
        {
            string file = MakeFile("a.txt");
            MakeFile("old/b.txt");
            string[] offered = null;
            Answer<SelectSubFolderDialog>(dialog =>
            {
                var subFolders = (ComboBox)dialog.Controls["subFolderComboBox"];
                // Only "old" is expected in the list, as a.txt is a file.
                offered = subFolders.Items.Cast<string>().ToArray();
                subFolders.Text = "new";
                ((Button)dialog.AcceptButton).PerformClick();
            });

            Drop("buryDropArea", file, Path.Combine(folder, "old"));

            // The dialog offers existing subfolders; typing "new" instead asks for a new one.
            Assert.Equal(new[] { "old" }, offered);
            Assert.Equal(new[] { "new" }, Entries(folder));
            // Both the file and the folder "old", with its content, end up inside "new".
            Assert.Equal(new[] { "a.txt", "old" }, Entries(Path.Combine(folder, "new")));
            Assert.Equal(new[] { "b.txt" }, Entries(Path.Combine(folder, "new", "old")));
        }

        [Fact]
        public void BuryMovesNothingWithoutANameOrOnCancel()
        {
            string file = MakeFile("a.txt");
            bool stayedOpen = false;
            Answer<SelectSubFolderDialog>(dialog =>
            {
                ((Button)dialog.AcceptButton).PerformClick();
                // Accepting with no name is expected to leave DialogResult at None, so the dialog
                // stays open; Cancel then closes it.
                stayedOpen = dialog.DialogResult == DialogResult.None;
                ((Button)dialog.CancelButton).PerformClick();
            });

            Drop("buryDropArea", file);

            Assert.True(stayedOpen);
            // Neither the empty name nor the cancel moves anything.
            Assert.Equal(new[] { "a.txt" }, Entries(folder));
        }

        [Fact]
        public void AlwaysOnTopTogglesTopMost()
        {
            ToolStripItem button = ((ToolStrip)window.Controls["toolStrip1"]).Items["alwaysOnTopToolStripButton"];

            // Each click flips TopMost.
            button.PerformClick();
            Assert.True(window.TopMost);
            button.PerformClick();
            Assert.False(window.TopMost);
        }

        [Fact]
        public void PreferencesAreSavedForTheNextStart()
        {
            // Dug renaming starts on and the dialog turns buried renaming on; LoadSettings reads
            // the file on disk, so both true values prove the dialog saved, not just kept them in
            // memory.
            ApplicationInfo<StoredSettings>.Instance.Preferences = new StoredSettings { AutoRenameDugFiles = true };
            Answer<Preferences>(dialog =>
            {
                ((CheckBox)dialog.Controls["autoRenameBuriedFilesCheckBox"]).Checked = true;
                ((Button)dialog.AcceptButton).PerformClick();
            });

            ClickMenu("toolsToolStripMenuItem", "preferencesToolStripMenuItem");

            StoredSettings loaded = SettingsManagement.LoadSettings<StoredSettings>();
            Assert.True(loaded.AutoRenameDugFiles);
            Assert.True(loaded.AutoRenameBuriedFiles);
        }

        [Theory]
        [InlineData("aboutToolStripMenuItem", typeof(AboutBox))]
        [InlineData("logViewerToolStripMenuItem", typeof(ApplicationLogViewer))]
        public void HelpMenuOpensItsDialogs(string item, Type dialogType)
        {
            Type shown = null;
            // With Form as the type, the first modal form of any kind is taken.
            Answer<Form>(dialog =>
            {
                shown = dialog.GetType();
                // Closing ends the modal loop, so the menu click returns.
                dialog.Close();
            });

            ClickMenu("helpToolStripMenuItem", item);

            Assert.Equal(dialogType, shown);
        }
    }
}
