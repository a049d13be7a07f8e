/*
 * Builds a fixed-size modal dialog that shows the name and version from an AboutBoxParameter. The
 * constructor lays out the controls first and then fills in their text.
 */
namespace RapidStreams.FormWindows
{
    using System.Drawing;
    using System.Windows.Forms;
    using RapidStreams.Classes;

    /// <summary>
    ///   Shows the name and version of the application.
    /// </summary>
    public class AboutBox : Form
    {
        private Label nameLabel;
        private Label versionLabel;
        private Button okButton;

        /// <summary>
        ///   Initializes a new instance of the <see cref = "AboutBox" /> class.
        /// </summary>
        /// <param name="parameter"> The name and version to show. </param>
        public AboutBox(AboutBoxParameter parameter)
        {
            // This must run before the labels are set, because it is what creates them; setting
            // them earlier would hit null fields.
            InitializeComponent();

            Text = "About " + parameter.ApplicationName;
            nameLabel.Text = parameter.ApplicationName;
            versionLabel.Text = "Version " + parameter.ApplicationVersion;
        }

        private void InitializeComponent()
        {
            nameLabel = new Label();
            versionLabel = new Label();
            okButton = new Button();
            SuspendLayout();
            // 
            // nameLabel
            // 
            nameLabel.Font = new Font(Font, FontStyle.Bold);
            nameLabel.Location = new Point(12, 12);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new Size(200, 20);
            // 
            // versionLabel
            // 
            versionLabel.Location = new Point(12, 36);
            versionLabel.Name = "versionLabel";
            versionLabel.Size = new Size(200, 20);
            // 
            // okButton
            // 
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(137, 66);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.Text = "OK";
            // 
            // AboutBox
            // 
            AcceptButton = okButton;
            CancelButton = okButton;
            ClientSize = new Size(224, 101);
            Controls.Add(nameLabel);
            Controls.Add(versionLabel);
            Controls.Add(okButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutBox";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
