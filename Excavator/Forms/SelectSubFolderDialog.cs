/*
 * Dialog that offers the immediate subfolders of a given folder by name and returns the full path
 * of the one picked or typed. OK sets SelectedPath and closes with OK, Browse closes with Ignore
 * so the caller can open a folder browser, and Cancel closes with Cancel.
 */
namespace Excavator.Forms
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    ///   Asks for the subfolder of a folder to bury files in.
    /// </summary>
    public class SelectSubFolderDialog : Form
    {
        private readonly string _folder;
        private Label subFolderLabel;
        private ComboBox subFolderComboBox;
        private Button okButton;
        private Button browseButton;
        private Button cancelButton;

        /// <summary>
        ///   Initializes a new instance of the <see cref = "SelectSubFolderDialog" /> class.
        /// </summary>
        /// <param name="folder"> The folder whose subfolders are offered. </param>
        public SelectSubFolderDialog(string folder)
        {
            _folder = folder;
            InitializeComponent();

            subFolderComboBox.Items.AddRange(new DirectoryInfo(folder).GetDirectories().Select(s => s.Name).ToArray<object>());
        }

        /// <summary>
        ///   Gets the full path of the chosen or typed subfolder.
        /// </summary>
        public string SelectedPath { get; private set; }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The OK button has no DialogResult, so a blank or all-space name keeps the dialog
            // open; otherwise a name such as " New " under folder A gives A\New, which need not
            // exist yet.
            if (subFolderComboBox.Text.Trim().Length == 0) return;

            SelectedPath = Path.Combine(_folder, subFolderComboBox.Text.Trim());
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            subFolderLabel = new Label();
            subFolderComboBox = new ComboBox();
            okButton = new Button();
            browseButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            // 
            // subFolderLabel
            // 
            subFolderLabel.Location = new Point(12, 12);
            subFolderLabel.Name = "subFolderLabel";
            subFolderLabel.Size = new Size(246, 20);
            subFolderLabel.Text = "Bury in the subfolder:";
            // 
            // subFolderComboBox
            // 
            subFolderComboBox.Location = new Point(12, 35);
            subFolderComboBox.Name = "subFolderComboBox";
            subFolderComboBox.Size = new Size(246, 21);
            subFolderComboBox.Sorted = true;
            subFolderComboBox.TabIndex = 0;
            // 
            // okButton
            // 
            okButton.Location = new Point(12, 66);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.Click += okButton_Click;
            // 
            // browseButton
            // 
            browseButton.DialogResult = DialogResult.Ignore;
            browseButton.Location = new Point(97, 66);
            browseButton.Name = "browseButton";
            browseButton.Size = new Size(75, 23);
            browseButton.TabIndex = 2;
            browseButton.Text = "Browse...";
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(183, 66);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "Cancel";
            // 
            // SelectSubFolderDialog
            // 
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(270, 101);
            Controls.Add(subFolderLabel);
            Controls.Add(subFolderComboBox);
            Controls.Add(okButton);
            Controls.Add(browseButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SelectSubFolderDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Bury Files";
            ResumeLayout(false);
        }
    }
}
