/*
 * Dialog that shows the two auto-rename preferences as check boxes, filled from the shared
 * settings instance when constructed; they are written back and saved only when OK is clicked, and
 * Cancel closes without touching the settings.
 */
namespace Excavator.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Excavator.Classes;
    using RapidStreams;

    /// <summary>
    ///   Edits and saves the stored preferences.
    /// </summary>
    public class Preferences : Form
    {
        private CheckBox autoRenameDugFilesCheckBox;
        private CheckBox autoRenameBuriedFilesCheckBox;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        ///   Initializes a new instance of the <see cref = "Preferences" /> class.
        /// </summary>
        public Preferences()
        {
            InitializeComponent();

            StoredSettings preferences = ApplicationInfo<StoredSettings>.Instance.Preferences;
            autoRenameDugFilesCheckBox.Checked = preferences.AutoRenameDugFiles;
            autoRenameBuriedFilesCheckBox.Checked = preferences.AutoRenameBuriedFiles;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The flags are set on the same instance MiningFacility reads at each drop, so they
            // take effect at once, and SaveSettings persists them; the OK button's DialogResult
            // then closes the dialog.
            StoredSettings preferences = ApplicationInfo<StoredSettings>.Instance.Preferences;
            preferences.AutoRenameDugFiles = autoRenameDugFilesCheckBox.Checked;
            preferences.AutoRenameBuriedFiles = autoRenameBuriedFilesCheckBox.Checked;
            SettingsManagement.SaveSettings(preferences);
        }

        private void InitializeComponent()
        {
            autoRenameDugFilesCheckBox = new CheckBox();
            autoRenameBuriedFilesCheckBox = new CheckBox();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            // 
            // autoRenameDugFilesCheckBox
            // 
            autoRenameDugFilesCheckBox.Location = new Point(12, 12);
            autoRenameDugFilesCheckBox.Name = "autoRenameDugFilesCheckBox";
            autoRenameDugFilesCheckBox.Size = new Size(246, 20);
            autoRenameDugFilesCheckBox.Text = "Rename dug up files when the name is taken";
            // 
            // autoRenameBuriedFilesCheckBox
            // 
            autoRenameBuriedFilesCheckBox.Location = new Point(12, 38);
            autoRenameBuriedFilesCheckBox.Name = "autoRenameBuriedFilesCheckBox";
            autoRenameBuriedFilesCheckBox.Size = new Size(246, 20);
            autoRenameBuriedFilesCheckBox.Text = "Rename buried files when the name is taken";
            // 
            // okButton
            // 
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(102, 66);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.Text = "OK";
            okButton.Click += okButton_Click;
            // 
            // cancelButton
            // 
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(183, 66);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.Text = "Cancel";
            // 
            // Preferences
            // 
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(270, 101);
            Controls.Add(autoRenameDugFilesCheckBox);
            Controls.Add(autoRenameBuriedFilesCheckBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Preferences";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Preferences";
            ResumeLayout(false);
        }
    }
}
