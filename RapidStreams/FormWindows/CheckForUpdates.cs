/*
 * Dialog that, on load, fetches the published version text, parses it and compares it with the
 * application's version from the UpdateCheckParameter kept by the constructor. A newer published
 * version shows a status line and reveals a link to the download address. An equal or older one
 * shows an up-to-date message, and a WebException shows a read failure instead.
 */
namespace RapidStreams.FormWindows
{
    using System;
    using System.Drawing;
    using System.Net;
    using System.Windows.Forms;
    using RapidStreams.Classes;

    /// <summary>
    ///   Compares the application's version with the one published online.
    /// </summary>
    public class CheckForUpdates : Form
    {
        private readonly UpdateCheckParameter _parameter;
        private Label statusLabel;
        private LinkLabel downloadLink;
        private Button closeButton;

        /// <summary>
        ///   Initializes a new instance of the <see cref = "CheckForUpdates" /> class.
        /// </summary>
        /// <param name="parameter"> Where the published version and the download are, and the application's version. </param>
        public CheckForUpdates(UpdateCheckParameter parameter)
        {
            _parameter = parameter;
            InitializeComponent();
        }

        private void CheckForUpdates_Load(object sender, EventArgs e)
        {
            try
            {
                // Surrounding whitespace is trimmed from the fetched text before it is parsed as a
                // Version.
                Version published = new Version(new RemoteAccess().ReadRemoteFile(_parameter.VersionBaselineURL).Trim());

                // Versions compare part by part: a published 1.2.10 against an application at
                // 1.2.9 counts as newer, so the link appears, while equal versions go to the else
                // branch.
                if (published > new Version(_parameter.ApplicationVersion))
                {
                    statusLabel.Text = String.Format("Version {0} is available.", published);
                    downloadLink.Text = _parameter.DownloadURL;
                    downloadLink.Visible = true;
                }
                else
                {
                    statusLabel.Text = "You have the latest version.";
                }
            }
            catch (WebException)
            {
                statusLabel.Text = "The update information could not be read.";
            }
        }

        private void downloadLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RemoteAccess.BrowseTo(_parameter.DownloadURL);
        }

        private void InitializeComponent()
        {
            statusLabel = new Label();
            downloadLink = new LinkLabel();
            closeButton = new Button();
            SuspendLayout();
            // 
            // statusLabel
            // 
            statusLabel.Location = new Point(12, 12);
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new Size(280, 20);
            // 
            // downloadLink
            // 
            downloadLink.Location = new Point(12, 36);
            downloadLink.Name = "downloadLink";
            downloadLink.Size = new Size(280, 20);
            downloadLink.Visible = false;
            downloadLink.LinkClicked += downloadLink_LinkClicked;
            // 
            // closeButton
            // 
            closeButton.DialogResult = DialogResult.OK;
            closeButton.Location = new Point(217, 66);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(75, 23);
            closeButton.Text = "Close";
            // 
            // CheckForUpdates
            // 
            AcceptButton = closeButton;
            CancelButton = closeButton;
            ClientSize = new Size(304, 101);
            Controls.Add(statusLabel);
            Controls.Add(downloadLink);
            Controls.Add(closeButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CheckForUpdates";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Check for Updates";
            Load += CheckForUpdates_Load;
            ResumeLayout(false);
        }
    }
}
