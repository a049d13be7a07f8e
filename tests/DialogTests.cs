/*
 * Tests that three dialogs fill their controls when shown: the about box with name and version,
 * the update check comparing a published version with the running one, and the log viewer with the
 * newest error log. One helper shows each dialog, reads the text of named controls and disposes
 * the dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;
using RapidStreams;
using RapidStreams.Classes;
using RapidStreams.FormWindows;
using Xunit;

namespace Tests
{
    public class DialogTests
    {
        /// <summary>Shows the dialog, as its Load handler runs then, and reads its controls' text.</summary>
        private static string[] Shown(Form dialog, params string[] controls)
        {
            using (dialog)
            {
                dialog.Show();
                // A hidden control yields null instead of its text, so a test can assert that the
                // download link is not offered.
                return Array.ConvertAll(controls, name => dialog.Controls[name].Visible ? dialog.Controls[name].Text : null);
            }
        }

        [Fact]
        public void AboutBoxShowsNameAndVersion()
        {
            // The version label is expected to put "Version " before the version string passed in.
            Assert.Equal(new[] { "Excavator", "Version 1.2.3" }, Shown(new AboutBox(new AboutBoxParameter("Excavator", "1.2.3")), "nameLabel", "versionLabel"));
        }

        [Theory]
        [InlineData("1.3.0\n", "Version 1.3.0 is available.", "http://download.example/")]
        [InlineData("1.2.3", "You have the latest version.", null)]
        [InlineData(null, "The update information could not be read.", null)]
        public void CheckForUpdatesComparesThePublishedVersion(string published, string status, string download)
        {
            // A random temp name; when published is null no file is written, so reading it fails
            // and the third case expects the "could not be read" status.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            if (published != null) File.WriteAllText(file, published);
            // A file URI lets the check read a local file instead of the network; the running
            // version is 1.2.3 in every case.
            var parameter = new UpdateCheckParameter(new Uri(file).AbsoluteUri, "http://download.example/", "1.2.3");

            Assert.Equal(new[] { status, download }, Shown(new CheckForUpdates(parameter), "statusLabel", "downloadLink"));
        }

        [Fact]
        public void LogViewerShowsTheNewestErrorLog()
        {
            // Logs an error first, so the newest log holds this message for the viewer to show.
            ErrorHandler.LogErrors(new InvalidOperationException("shown in the viewer"));

            Assert.Contains("Message: shown in the viewer", Shown(new ApplicationLogViewer(), "logText")[0]);
        }
    }
}
