/*
 * Tests file-system helpers: moving to a folder with and without renaming on name clashes, batch
 * renames, choosing the next free numbered name, reading and downloading URLs, and error logging.
 * Each instance works in its own random temp folder. The assembly attribute stops test classes
 * from running in parallel, since they share the settings and error-log folders under application
 * data and the application's list of open forms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RapidStreams;
using RapidStreams.WindowsSubSystems;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class LibraryTests
    {
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        private string MakeFile(string name, string text)
        {
            string path = Path.Combine(folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void MoveToFolderRenamesOnCollisionOnlyWhenAsked()
        {
            // The first item clashes with a.txt in the target; the second has a non-ASCII letter
            // and a space in its name.
            var items = new List<string> { MakeFile("sub/a.txt", "new"), MakeFile("sub/ü b.txt", "b") };
            MakeFile("a.txt", "old");

            // Without renaming, the move is expected to report false, leave the clashing file in
            // place and still move the other.
            Assert.False(new WindowsFileOperations().MoveToFolder(items, folder));
            Assert.Equal("new", File.ReadAllText(items[0]));
            Assert.Equal("b", File.ReadAllText(Path.Combine(folder, "ü b.txt")));

            // Flags is set through a nested initializer on the existing object.
            var renaming = new WindowsFileOperations { Flags = { RenameOnCollision = true } };
            Assert.True(renaming.MoveToFolder(new List<string> { items[0] }, folder));
            // The file already in the target keeps its content and the moved one takes the "Copy
            // #1 of" name.
            Assert.Equal("old", File.ReadAllText(Path.Combine(folder, "a.txt")));
            Assert.Equal("new", File.ReadAllText(Path.Combine(folder, "Copy #1 of a.txt")));
        }

        [Fact]
        public void ExecuteBatchRenameRenamesEachItemToItsPair()
        {
            string a = MakeFile("a.txt", "a"), b = MakeFile("b.txt", "b");
            // The second pair renames b to a's old name, which is free only once the first pair
            // has run, so the pairs are expected to apply in order.
            var items = new List<WindowsFileOperations.FileRenameArgs>
            {
                new WindowsFileOperations.FileRenameArgs { OriginalFilename = a, NewFilename = Path.Combine(folder, "c.txt") },
                new WindowsFileOperations.FileRenameArgs { OriginalFilename = b, NewFilename = a }
            };

            var operations = new WindowsFileOperations();
            Assert.True(operations.ExecuteBatchRename(items));
            Assert.Equal("a", File.ReadAllText(Path.Combine(folder, "c.txt")));
            Assert.Equal("b", File.ReadAllText(a));

            // The same object is reused for a move after the rename, which is expected to succeed.
            string moved = Directory.CreateDirectory(Path.Combine(folder, "moved")).FullName;
            Assert.True(operations.MoveToFolder(new List<string> { a, Path.Combine(folder, "c.txt") }, moved));
            Assert.Equal(new[] { "a.txt", "c.txt" }, Directory.GetFiles(moved).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void GetNextFileSequenceReturnsFirstFreeName()
        {
            // With report.tar.gz and report (1).tar.gz taken, the number is expected before the
            // whole ".tar.gz", giving "report (2).tar.gz".
            string file = MakeFile("report.tar.gz", "");
            MakeFile("report (1).tar.gz", "");

            Assert.Equal(Path.Combine(folder, "report (2).tar.gz"), FileOperations.GetNextFileSequence(file));
        }

        [Fact]
        public void RemoteAccessReadsAndDownloadsUrls()
        {
            string file = MakeFile("version.txt", "1.2.3");
            string copy = Path.Combine(folder, "copy.txt");

            // A file URI tests both reading and downloading without a network.
            Assert.Equal("1.2.3", new RemoteAccess().ReadRemoteFile(new Uri(file).AbsoluteUri));
            new RemoteAccess().DownloadRemoteFile(new Uri(file).AbsoluteUri, copy);
            Assert.Equal("1.2.3", File.ReadAllText(copy));
        }

        [Fact]
        public void LogErrorsWritesALogUnderApplicationAppData()
        {
            ErrorHandler.LogErrors(new InvalidOperationException("logged for a test"));

            string errors = Path.Combine(SettingsManagement.ApplicationAppData, "Errors");
            // Logs are named "errlog *.txt" in an Errors folder; any matching log may hold the
            // message, as earlier runs leave logs there.
            Assert.Contains(Directory.GetFiles(errors, "errlog *.txt"), f => File.ReadAllText(f).Contains("Message: logged for a test"));
        }
    }
}
