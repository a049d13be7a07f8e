/*
 * Dialog that, on load, lists the names of the "errlog *.txt" files in the Errors folder under the
 * application's data folder, and shows the text of whichever name is selected. Setting the first
 * entry as selected on load raises the selection handler, so the newest log appears at once.
 */
namespace RapidStreams.FormWindows
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    ///   Lists the error logs that ErrorHandler writes and shows the one selected.
    /// </summary>
    public class ApplicationLogViewer : Form
    {
        private ListBox logList;
        private TextBox logText;
        private Button closeButton;

        /// <summary>
        ///   Initializes a new instance of the <see cref = "ApplicationLogViewer" /> class.
        /// </summary>
        public ApplicationLogViewer()
        {
            InitializeComponent();
        }

        private static string ErrorsFolder
        {
            get { return Path.Combine(SettingsManagement.ApplicationAppData, @"Errors"); }
        }

        private void ApplicationLogViewer_Load(object sender, EventArgs e)
        {
            // If the folder is missing, the list stays empty and no file is read.
            if (!Directory.Exists(ErrorsFolder)) return;

            // The stamp in each name sorts by time, so descending order puts the newest first.
            logList.Items.AddRange(Directory.GetFiles(ErrorsFolder, "errlog *.txt").Select(Path.GetFileName).OrderByDescending(s => s).ToArray<object>());
            if (logList.Items.Count > 0) logList.SelectedIndex = 0;
        }

        private void logList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The whole file is read again on every selection change, with the selected name
            // joined back onto the Errors folder.
            logText.Text = File.ReadAllText(Path.Combine(ErrorsFolder, (string) logList.SelectedItem));
        }

        private void InitializeComponent()
        {
            logList = new ListBox();
            logText = new TextBox();
            closeButton = new Button();
            SuspendLayout();
            // 
            // logList
            // 
            logList.Location = new Point(12, 12);
            logList.Name = "logList";
            logList.Size = new Size(180, 290);
            logList.SelectedIndexChanged += logList_SelectedIndexChanged;
            // 
            // logText
            // 
            logText.Location = new Point(198, 12);
            logText.Multiline = true;
            logText.Name = "logText";
            logText.ReadOnly = true;
            logText.ScrollBars = ScrollBars.Both;
            logText.Size = new Size(414, 290);
            logText.WordWrap = false;
            // 
            // closeButton
            // 
            closeButton.DialogResult = DialogResult.OK;
            closeButton.Location = new Point(537, 310);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(75, 23);
            closeButton.Text = "Close";
            // 
            // ApplicationLogViewer
            // 
            AcceptButton = closeButton;
            CancelButton = closeButton;
            ClientSize = new Size(624, 345);
            Controls.Add(logList);
            Controls.Add(logText);
            Controls.Add(closeButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ApplicationLogViewer";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Log Viewer";
            Load += ApplicationLogViewer_Load;
            ResumeLayout(false);
        }
    }
}
