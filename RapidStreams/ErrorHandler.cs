using System;
using System.IO;
using System.Threading;

namespace RapidStreams
{
    /// <summary>
    /// This class handles error logging.
    /// </summary>    
    public static class ErrorHandler {
        /// <summary>
        /// Writes an error event to the log.
        /// </summary>
        /// <param name="e">The event to be logged.</param>
        public static void LogErrors(ThreadExceptionEventArgs e) {
            LogErrors(e.Exception);
        }

        /// <summary>
        /// Writes an error event to the log.
        /// </summary>
        /// <param name="e">The event to be logged.</param>
        public static void LogErrors(Exception e) {
            // Only the message, stack trace and source are written; inner exceptions are not
            // followed.
            WriteToErrorLog(e.Message, e.StackTrace, e.Source);
        }

        /// <summary>
        /// Writes error details to a log.
        /// </summary>
        /// <param name="message">Error message text.</param>
        /// <param name="stackTrace">Error stack trace.</param>
        /// <param name="source">Error origin.</param>
        private static void WriteToErrorLog(string message, string stackTrace, string source) {
            // The Errors folder sits under the application data folder and is created the first
            // time an error is logged.
            string ErrDir = Path.Combine(SettingsManagement.ApplicationAppData, @"Errors");

            if (!Directory.Exists(ErrDir)) Directory.CreateDirectory(ErrDir);
            // The stamp has one-second resolution, so errors logged within the same second share
            // one file and are appended one after another.
            string datetime = DateTime.Now.ToString("yyyyMMdd-HHmmss");
            string fileName = Path.Combine(ErrDir, String.Format("errlog {0}.txt", datetime));

            // OpenOrCreate followed by an immediate close leaves the content of an existing file
            // untouched; only the append below writes text.
            using (var fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite)) {
                var pen = new StreamWriter(fs);
                pen.Close();
            }

            using (var fs = new FileStream(fileName, FileMode.Append, FileAccess.Write)) {
                var pen = new StreamWriter(fs);
                pen.Write("Title: " + source + "\r\n");
                pen.Write("Message: " + message + "\r\n");
                pen.Write("Date/Time: " + DateTime.Now + "\r\n");
                pen.Write("StackTrace: " + stackTrace + "\r\n");
                pen.Close();
            }
        }
    }
}
