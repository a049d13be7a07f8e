/*
 * Main window that accepts files and folders dragged onto two picture-box drop areas. DragOver and
 * DragDrop convert the screen drag point to client coordinates and hit-test it against each area's
 * bounds. A drop on the dig-up area flattens each dropped folder: every file in its subfolders is
 * moved up into it and the emptied subfolders are deleted. A drop on the bury area asks for a
 * destination folder and moves the dropped items there. Both paths read the auto-rename preference
 * from the shared settings instance at drop time and pass it to a WindowsFileOperations object
 * along with the move.
 */
using Excavator.Classes;

namespace Excavator.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Excavator.Properties;
    using RapidStreams;
    using RapidStreams.Classes;
    using RapidStreams.WindowsSubSystems;

    /// <summary>
    ///   Main window with the drop areas for digging up and burying files.
    /// </summary>
    public class MiningFacility : Form
    {
        /// <summary>
        /// Container that owns the ToolTip, so Dispose releases it along with the form.
        /// </summary>
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripMenuItem logViewerToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripButton alwaysOnTopToolStripButton;
        /// <summary>
        /// Drop targets whose Location and Size are the bounds the drag handlers test, so moving or
        /// resizing them in InitializeComponent changes where drops are accepted.
        /// </summary>
        private PictureBox digupDropArea;
        private PictureBox buryDropArea;
        private ToolTip toolTip;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem preferencesToolStripMenuItem;
        private ToolStripMenuItem donateToolStripMenuItem;
        private ToolStripMenuItem visitSiteToolStripMenuItem;

        /// <summary>
        ///   Initializes a new instance of the <see cref = "MiningFacility" /> class.
        /// </summary>
        public MiningFacility()
        {
            InitializeComponent();
        }

        private void MiningFacility_DragOver(object sender, DragEventArgs e)
        {
            // Drag coordinates arrive in screen space; converting them to client space makes them
            // comparable with the drop areas' Location, which is relative to the form. With the
            // designer layout the dig-up area covers x 28 to 98 and y 27 to 112, with both edges
            // inclusive.
            int x = PointToClient(new Point(e.X, e.Y)).X;
            int y = PointToClient(new Point(e.X, e.Y)).Y;

            // Is the x-coordinate of the drag point within the drop area?
            if (x >= digupDropArea.Location.X)
            {
                // Is the x-coordinate of the drag point within the drop area?
                if (x <= digupDropArea.Location.X + digupDropArea.Width)
                {
                    // Is the y-coordinate of the drag point within the drop area?
                    if (y >= digupDropArea.Location.Y)
                    {
                        // Is the y-coordinate of the drag point within the drop area?
                        if (y <= digupDropArea.Location.Y + digupDropArea.Height)
                        {
                            // Is the DataObject a file drop?
                            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                            {
                                // The DataObject is a file drop, set the effect, otherwise don't.
                                e.Effect = DragDropEffects.Move;
                            }
                            // Returning here skips the bury test and the final reset, so when the
                            // data is not a file drop, Effect is left as it was.
                            return;
                        }
                    }
                }
            }

            // Is the x-coordinate of the drag point within the drop area?
            if (x >= buryDropArea.Location.X)
            {
                // Is the x-coordinate of the drag point within the drop area?
                if (x <= buryDropArea.Location.X + buryDropArea.Width)
                {
                    // Is the y-coordinate of the drag point within the drop area?
                    if (y >= buryDropArea.Location.Y)
                    {
                        // Is the y-coordinate of the drag point within the drop area?
                        if (y <= buryDropArea.Location.Y + buryDropArea.Height)
                        {
                            // Is the DataObject a file drop?
                            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                            {
                                // The DataObject is a file drop, set the effect, otherwise don't.
                                e.Effect = DragDropEffects.Move;
                            }
                            // The bury area spans x 103 to 173 and y 27 to 112; a point inside it
                            // returns here in the same way.
                            return;
                        }
                    }
                }
            }

            // Reached only when the point is outside both areas, for example x = 100 in the gap
            // between them, so the cursor shows that no drop is possible.
            e.Effect = DragDropEffects.None;
        }

        private void MiningFacility_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // The dropped paths arrive as a string array that may mix files and folders; the
                // whole list goes to BuryFiles, but only folders are dug up.
                List<string> items = ((string[]) e.Data.GetData(DataFormats.FileDrop, false)).ToList();

                // The same inclusive bounds as in DragOver choose the action, so a drop is handled
                // only where DragOver offered Move.
                int x = PointToClient(new Point(e.X, e.Y)).X;
                int y = PointToClient(new Point(e.X, e.Y)).Y;

                // Is the x-coordinate of the drag point within the drop area?
                if (x >= digupDropArea.Location.X)
                {
                    // Is the x-coordinate of the drag point within the drop area?
                    if (x <= digupDropArea.Location.X + digupDropArea.Width)
                    {
                        // Is the y-coordinate of the drag point within the drop area?
                        if (y >= digupDropArea.Location.Y)
                        {
                            // Is the y-coordinate of the drag point within the drop area?
                            if (y <= digupDropArea.Location.Y + digupDropArea.Height)
                            {
                                // Plain files in the drop are skipped, and each folder is
                                // flattened on its own with the dig-up rename preference as it
                                // stands at this moment.
                                foreach (string item in items.Where(Directory.Exists))
                                {
                                    // Let's make sure we are merging folders into one
                                    MineFolder(item,
                                               ApplicationInfo<StoredSettings>.Instance.Preferences.
                                                   AutoRenameDugFiles);
                                }
                                // Returning keeps a drop that hit the dig-up area from also being
                                // tested against the bury area.
                                return;
                            }
                        }
                    }
                }

                // Is the x-coordinate of the drag point within the drop area?
                if (x >= buryDropArea.Location.X)
                {
                    // Is the x-coordinate of the drag point within the drop area?
                    if (x <= buryDropArea.Location.X + buryDropArea.Width)
                    {
                        // Is the y-coordinate of the drag point within the drop area?
                        if (y >= buryDropArea.Location.Y)
                        {
                            // Is the y-coordinate of the drag point within the drop area?
                            if (y <= buryDropArea.Location.Y + buryDropArea.Height)
                            {
                                // All dropped items, files and folders alike, go to BuryFiles with
                                // the bury rename preference.
                                BuryFiles(items, ApplicationInfo<StoredSettings>.Instance.Preferences.AutoRenameBuriedFiles);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One folder browser is shared by every call to BuryFiles; MiningFacility_Load sets its
        /// description and new-folder button before any drop can reach it.
        /// </summary>
        private static readonly FolderBrowserDialog _folderBrowser = new FolderBrowserDialog();

        /// <summary>
        /// Moves every file found below dumpSite's own level up into dumpSite, then removes the
        /// subfolders. For a folder A holding x.txt, B\y.txt and B\C\z.txt, the list is y.txt and
        /// z.txt; x.txt is left out because its directory equals dumpSite, and after the move B is
        /// deleted with C inside it.
        /// </summary>
        private static void MineFolder(string dumpSite, bool autoCollisionRename)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(dumpSite);

            // The recursive search finds files at any depth, and comparing each file's directory
            // name with dumpSite drops those that already sit at the top level.
            List<FileInfo> diggingFiles =
                dirInfo.GetFiles("*.*", SearchOption.AllDirectories).Where(s => s.Directory != null && !s.Directory.FullName.Equals(dumpSite))
                    .ToList();

            List<string> files = new List<string>();

            diggingFiles.ForEach(s => files.Add(s.FullName));

            WindowsFileOperations fileOperations = new WindowsFileOperations
                                                 {
                                                     Flags = {RenameOnCollision = autoCollisionRename}
                                                 };

            // Subfolders are deleted only when MoveToFolder reports success; each top-level
            // subfolder of dumpSite is removed recursively, together with anything still inside
            // it.
            if (fileOperations.MoveToFolder(files, dumpSite))
            {
                // Because sometime the shell cant complete a move or copy operation, lets make sure the folder is deleted
                dirInfo.EnumerateDirectories().ToList().ForEach(s => Directory.Delete(s.FullName, true));
            }
        }

        /// <summary>
        ///   Buries the files.
        /// </summary>
        /// <param name="items"> The items. </param>
        /// <param name="autoCollisionRename"> if set to <c>true</c> [auto collision rename]. </param>
        private static void BuryFiles(List<string> items, bool autoCollisionRename)
        {
            // The containing folder of the first dropped item is the one whose subfolders the
            // dialog offers.
            FileInfo fInfo = new FileInfo(items[0]);

            string selectedPath = string.Empty;

            // The outcome of whichever dialog the user finished with is stored here, so the check
            // after the using block covers both the subfolder choice and the folder browser.
            DialogResult result;

            using (SelectSubFolderDialog dialog = new SelectSubFolderDialog(fInfo.Directory.FullName))
            {
                result = dialog.ShowDialog();

                // OK means a subfolder name was entered, and Ignore comes from the Browse button
                // and opens the shared folder browser. Any other result, such as Cancel, leaves
                // result unequal to OK, so nothing is moved.
                if (result.Equals(DialogResult.OK))
                {
                    selectedPath = dialog.SelectedPath;
                }
                else if (result.Equals(DialogResult.Ignore))
                {
                    // The browser's result overwrites result, so cancelling the browser cancels
                    // the whole bury.
                    result = _folderBrowser.ShowDialog();

                    if (result.Equals(DialogResult.OK))
                    {
                        selectedPath = _folderBrowser.SelectedPath;
                    }
                }
            }

            if (result.Equals(DialogResult.OK))
            {
                // A subfolder name typed in the dialog may not exist yet, so the folder is created
                // before the move.
                if (!Directory.Exists(selectedPath))
                {
                    Directory.CreateDirectory(selectedPath);
                }

                WindowsFileOperations fileOperations = new WindowsFileOperations
                                                     {
                                                         Flags =
                                                             {RenameOnCollision = autoCollisionRename}
                                                     };

                // The items are moved, not copied, into the chosen folder using the bury rename
                // flag.
                fileOperations.MoveToFolder(items, selectedPath);
            }
        }


        /// <summary>
        ///   Handles the Load event of the MiningFacility control.
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> The <see cref="System.EventArgs" /> instance containing the event data. </param>
        private void MiningFacility_Load(object sender, EventArgs e)
        {
            // The shared folder browser is configured here, before any drop can reach BuryFiles.
            _folderBrowser.Description = Resources.DialogDescription_BrowseBuryFolder;
            _folderBrowser.ShowNewFolderButton = true;

            // The images are scaled to 64 by 64 pixels inside the 70 by 85 drop areas, which
            // leaves room below them for the text drawn in the Paint handlers.
            buryDropArea.Image = Formatting.ResizeImage(Resources.bury_image, 64, 64, true);
            digupDropArea.Image = Formatting.ResizeImage(Resources.dig_image, 64, 64, true);

            toolTip.SetToolTip(digupDropArea, Resources.Tooltip_DigupDropArea);
            toolTip.SetToolTip(buryDropArea, Resources.Tooltip_BuryDropArea);
        }

        private void buryDropArea_Paint(object sender, PaintEventArgs e)
        {
            // The label sits Font.Height + 5 pixels above the bottom edge and is centred
            // horizontally. With the 85-pixel-high area and a 13-pixel font, y = 85 - 18 = 67,
            // just below the 64-pixel image; a word 30 pixels wide gives x = (70 - 30) / 2 = 20.
            int lblymid = buryDropArea.Height - (Font.Height + 5);
            int lblxmid = Convert.ToInt32(((buryDropArea.Width) - e.Graphics.MeasureString("Bury", Font).Width)/2f);

            TextRenderer.DrawText(e.Graphics, "Bury", Font, new Point(lblxmid, lblymid),
                                  SystemColors.ControlText);
        }

        private void digupDropArea_Paint(object sender, PaintEventArgs e)
        {
            // The label is placed the same way as the bury label, measured so that equal space is
            // left on both sides within the 70-pixel width.
            int lblymid = digupDropArea.Height - (Font.Height + 5);
            int lblxmid = Convert.ToInt32(((digupDropArea.Width) - e.Graphics.MeasureString("Dig Up", Font).Width)/2f);

            TextRenderer.DrawText(e.Graphics, "Dig Up", Font, new Point(lblxmid, lblymid),
                                  SystemColors.ControlText);
        }

        private void toolTip_Popup(object sender, PopupEventArgs e)
        {
            // A single ToolTip serves both areas, so its title is switched just before each
            // balloon appears to match the control it belongs to; for any other control the
            // previous title stays.
            if (e.AssociatedControl.Equals(digupDropArea))
            {
                toolTip.ToolTipTitle = "Dig Up Files and Folders";
            }
            else if (e.AssociatedControl.Equals(buryDropArea))
            {
                toolTip.ToolTipTitle = "Bury Files and Folders";
            }
        }

        private void alwaysOnTopToolStripButton_Click(object sender, EventArgs e)
        {
            // CheckOnClick toggles Checked before Click is raised, so TopMost follows the button's
            // new state.
            TopMost = alwaysOnTopToolStripButton.Checked;
        }

        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The preferences dialog is modal and is disposed on return; any settings it saves are
            // read again at the next drop.
            using (Preferences preferences = new Preferences())
            {
                preferences.ShowDialog(this);
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The about box receives the product name and version from the application's assembly
            // information.
            AboutBoxParameter parameter = new AboutBoxParameter(Application.ProductName, Application.ProductVersion);

            using (RapidStreams.FormWindows.AboutBox aboutBox = new RapidStreams.FormWindows.AboutBox(parameter))
            {
                aboutBox.ShowDialog(this);
            }
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The update check receives the location of a version file, a download page and the
            // running version to compare against.
            UpdateCheckParameter parameter = new UpdateCheckParameter(@"http://updates.excavator.example/Versioning/Excavator.txt", @"http://www.excavator.example/p/download.html", Application.ProductVersion);


            using (RapidStreams.FormWindows.CheckForUpdates checkForUpdatesForm = new RapidStreams.FormWindows.CheckForUpdates(parameter))
            {
                checkForUpdatesForm.ShowDialog(this);
            }
        }

        private void logViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The log viewer is shown modally over this window and is disposed when it closes.
            using (RapidStreams.FormWindows.ApplicationLogViewer logViewer = new RapidStreams.FormWindows.ApplicationLogViewer())
            {
                logViewer.ShowDialog(this);
            }
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The help PDF is looked up in the process's current working directory.
            string helpFile = Path.Combine(Directory.GetCurrentDirectory(), "ExcavatorHelp.pdf");

            if (File.Exists(helpFile))
            {
                RemoteAccess.BrowseTo(helpFile);
            }
            else
            {
                // Without the local file, the user is asked before the online guide is opened;
                // Button2 (Cancel) is the default, so pressing Enter opens nothing.
                DialogResult result = MessageBox.Show(Resources.Prompt_GotoOnlineGuide_Message, Resources.Prompt_GenericTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (result.Equals(DialogResult.OK))
                {
                    RemoteAccess.BrowseTo(Resources.Link_Excavator_OnlineGuide);
                }
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit closes every open form and ends the message loop, not only this
            // window.
            Application.Exit();
        }

        private void donateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoteAccess.BrowseTo(Resources.Link_Excavator_PaypalDonate);
        }

        private void visitSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // As with help, the site opens only on an explicit OK, with Cancel as the default
            // button.
            DialogResult result = MessageBox.Show(Resources.Prompt_GotoExcavatorSite_Message, Resources.Prompt_GenericTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (result.Equals(DialogResult.OK))
            {
                RemoteAccess.BrowseTo("http://www.excavator.example/");
            }
        }

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
        protected override void Dispose(bool disposing)
        {
            // Managed components, here the ToolTip, are released only on an explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the events. The form itself has AllowDrop set and receives
        /// DragOver and DragDrop, so all drop handling goes through its hit tests. The Tools menu
        /// holding Preferences is created hidden. The fixed border with no maximize or minimize box
        /// keeps the 182 by 118 client area, and with it the drop-area coordinates, unchanged.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MiningFacility));
            menuStrip1 = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            closeToolStripMenuItem = new ToolStripMenuItem();
            toolsToolStripMenuItem = new ToolStripMenuItem();
            preferencesToolStripMenuItem = new ToolStripMenuItem();
            helpToolStripMenuItem = new ToolStripMenuItem();
            visitSiteToolStripMenuItem = new ToolStripMenuItem();
            helpToolStripMenuItem1 = new ToolStripMenuItem();
            donateToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            logViewerToolStripMenuItem = new ToolStripMenuItem();
            checkForUpdatesToolStripMenuItem = new ToolStripMenuItem();
            aboutToolStripMenuItem = new ToolStripMenuItem();
            toolStrip1 = new ToolStrip();
            alwaysOnTopToolStripButton = new ToolStripButton();
            digupDropArea = new PictureBox();
            buryDropArea = new PictureBox();
            toolTip = new ToolTip(components);
            menuStrip1.SuspendLayout();
            toolStrip1.SuspendLayout();
            ((ISupportInitialize) (digupDropArea)).BeginInit();
            ((ISupportInitialize) (buryDropArea)).BeginInit();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[]
                                          {
                                              fileToolStripMenuItem,
                                              toolsToolStripMenuItem,
                                              helpToolStripMenuItem
                                          });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(182, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
                                                             {
                                                                 closeToolStripMenuItem
                                                             });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new Size(37, 20);
            fileToolStripMenuItem.Text = "&File";
            // 
            // closeToolStripMenuItem
            // 
            closeToolStripMenuItem.Image = Resources.close;
            closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            closeToolStripMenuItem.Size = new Size(103, 22);
            closeToolStripMenuItem.Text = "&Close";
            closeToolStripMenuItem.Click += closeToolStripMenuItem_Click;
            // 
            // toolsToolStripMenuItem
            // 
            toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
                                                              {
                                                                  preferencesToolStripMenuItem
                                                              });
            toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            toolsToolStripMenuItem.Size = new Size(48, 20);
            toolsToolStripMenuItem.Text = "&Tools";
            toolsToolStripMenuItem.Visible = false;
            // 
            // preferencesToolStripMenuItem
            // 
            preferencesToolStripMenuItem.Image = Resources.preferences;
            preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            preferencesToolStripMenuItem.Size = new Size(152, 22);
            preferencesToolStripMenuItem.Text = "&Preferences...";
            preferencesToolStripMenuItem.Click += preferencesToolStripMenuItem_Click;
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
                                                             {
                                                                 visitSiteToolStripMenuItem,
                                                                 helpToolStripMenuItem1,
                                                                 donateToolStripMenuItem,
                                                                 toolStripSeparator1,
                                                                 logViewerToolStripMenuItem,
                                                                 checkForUpdatesToolStripMenuItem,
                                                                 aboutToolStripMenuItem
                                                             });
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new Size(44, 20);
            helpToolStripMenuItem.Text = "&Help";
            // 
            // visitSiteToolStripMenuItem
            // 
            visitSiteToolStripMenuItem.Image = Resources.icon_website;
            visitSiteToolStripMenuItem.Name = "visitSiteToolStripMenuItem";
            visitSiteToolStripMenuItem.Size = new Size(180, 22);
            visitSiteToolStripMenuItem.Text = "&Visit Site";
            visitSiteToolStripMenuItem.Click += visitSiteToolStripMenuItem_Click;
            // 
            // helpToolStripMenuItem1
            // 
            helpToolStripMenuItem1.Image = Resources.help;
            helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            helpToolStripMenuItem1.Size = new Size(180, 22);
            helpToolStripMenuItem1.Text = "&Help";
            helpToolStripMenuItem1.Click += helpToolStripMenuItem1_Click;
            // 
            // donateToolStripMenuItem
            // 
            donateToolStripMenuItem.Image = Resources.paypal;
            donateToolStripMenuItem.Name = "donateToolStripMenuItem";
            donateToolStripMenuItem.Size = new Size(180, 22);
            donateToolStripMenuItem.Text = "&Donate!";
            donateToolStripMenuItem.Click += donateToolStripMenuItem_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(177, 6);
            // 
            // logViewerToolStripMenuItem
            // 
            logViewerToolStripMenuItem.Image = Resources.log16;
            logViewerToolStripMenuItem.Name = "logViewerToolStripMenuItem";
            logViewerToolStripMenuItem.Size = new Size(180, 22);
            logViewerToolStripMenuItem.Text = "&Log Viewer...";
            logViewerToolStripMenuItem.Click += logViewerToolStripMenuItem_Click;
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            checkForUpdatesToolStripMenuItem.Image = Resources.WebUpdates;
            checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            checkForUpdatesToolStripMenuItem.Size = new Size(180, 22);
            checkForUpdatesToolStripMenuItem.Text = "&Check for Updates...";
            checkForUpdatesToolStripMenuItem.Click += checkForUpdatesToolStripMenuItem_Click;
            // 
            // aboutToolStripMenuItem
            // 
            aboutToolStripMenuItem.Image = Resources.i_about;
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new Size(180, 22);
            aboutToolStripMenuItem.Text = "&About";
            aboutToolStripMenuItem.Click += aboutToolStripMenuItem_Click;
            // 
            // toolStrip1
            // 
            toolStrip1.Dock = DockStyle.Left;
            toolStrip1.Items.AddRange(new ToolStripItem[]
                                          {
                                              alwaysOnTopToolStripButton
                                          });
            toolStrip1.Location = new Point(0, 24);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(24, 94);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            // 
            // alwaysOnTopToolStripButton
            // 
            alwaysOnTopToolStripButton.CheckOnClick = true;
            alwaysOnTopToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            alwaysOnTopToolStripButton.Image = ((Image) (resources.GetObject("alwaysOnTopToolStripButton.Image")));
            alwaysOnTopToolStripButton.ImageTransparentColor = Color.Magenta;
            alwaysOnTopToolStripButton.Name = "alwaysOnTopToolStripButton";
            alwaysOnTopToolStripButton.Size = new Size(21, 20);
            alwaysOnTopToolStripButton.Text = "Always on Top";
            alwaysOnTopToolStripButton.Click += alwaysOnTopToolStripButton_Click;
            // 
            // digupDropArea
            // 
            digupDropArea.BorderStyle = BorderStyle.FixedSingle;
            digupDropArea.Location = new Point(28, 27);
            digupDropArea.Name = "digupDropArea";
            digupDropArea.Size = new Size(70, 85);
            digupDropArea.TabIndex = 2;
            digupDropArea.TabStop = false;
            digupDropArea.Paint += digupDropArea_Paint;
            // 
            // buryDropArea
            // 
            buryDropArea.BorderStyle = BorderStyle.FixedSingle;
            buryDropArea.Location = new Point(103, 27);
            buryDropArea.Name = "buryDropArea";
            buryDropArea.Size = new Size(70, 85);
            buryDropArea.TabIndex = 3;
            buryDropArea.TabStop = false;
            buryDropArea.Paint += buryDropArea_Paint;
            // 
            // toolTip
            // 
            toolTip.IsBalloon = true;
            toolTip.ToolTipIcon = ToolTipIcon.Info;
            toolTip.Popup += toolTip_Popup;
            // 
            // MiningFacility
            // 
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(182, 118);
            Controls.Add(buryDropArea);
            Controls.Add(digupDropArea);
            Controls.Add(toolStrip1);
            Controls.Add(menuStrip1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon) (resources.GetObject("$this.Icon")));
            MainMenuStrip = menuStrip1;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MiningFacility";
            Text = "Excavator";
            Load += MiningFacility_Load;
            DragDrop += MiningFacility_DragDrop;
            DragOver += MiningFacility_DragOver;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((ISupportInitialize) (digupDropArea)).EndInit();
            ((ISupportInitialize) (buryDropArea)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
