/*
 * Fetches the content at a URL with WebClient, either as a string or written to a local file, and
 * opens a target through the shell, showing errors in a message box.
 */
using System.Diagnostics;
using System.Security.Permissions;
using System.Windows.Forms;

namespace RapidStreams
{
    public class RemoteAccess
    {
        public string ReadRemoteFile(string url)
        {
            using (var client = new System.Net.WebClient())
            {
                return client.DownloadString(url);
            }
        }

        public void DownloadRemoteFile(string url,string localFilename)
        {
            using (var client = new System.Net.WebClient())
            {
                // The whole response is held in memory before writing; FileMode.Create replaces
                // any existing file at that path.
                var bytes = client.DownloadData(url);
                using (var stream = new System.IO.FileStream(localFilename, System.IO.FileMode.Create))
                {
                    stream.Write(bytes, 0, bytes.Length);
                }

            }
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public static void BrowseTo(string target)
        {
            try
            {
                // Process.Start hands the target to the shell, so a URL opens in its default
                // handler.
                Process.Start(target);
            }
            catch (System.ComponentModel.Win32Exception noBrowser)
            {
                // Only a Win32Exception with this exact error code is shown; other Win32Exceptions
                // are ignored, while any other exception is shown.
                if (noBrowser.ErrorCode == -2147467259)
                    MessageBox.Show(noBrowser.Message);
            }
            catch (System.Exception other)
            {
                MessageBox.Show(other.Message);
            }
        }
    }
}
