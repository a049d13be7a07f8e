/*
 * Starts the Windows Forms application: hooks a logger for unhandled UI-thread exceptions, loads
 * stored preferences into the shared settings singleton, then runs the main form, logging any
 * exception that escapes its message loop.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Excavator.Classes;
using Excavator.Forms;
using RapidStreams;

namespace Excavator
{
    /// <summary>
    ///   Program.cs Entry Point for the application
    /// </summary>
    internal static class Program
    {
        /// <summary>
        ///   The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Subscribed before Application.Run so UI-thread exceptions reach the logger instead
            // of the default error dialog.
            Application.ThreadException += Application_ThreadException;

            Application.EnableVisualStyles();
            // Must come before any window is created, or WinForms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);

            ApplicationInfo<StoredSettings>.Instance.Preferences = SettingsManagement.LoadSettings<StoredSettings>();

            try
            {
                Application.Run(new MiningFacility());
            }
            catch (Exception ex)
            {
                ErrorHandler.LogErrors(ex);
            }
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ErrorHandler.LogErrors(e);
        }
    }
}
