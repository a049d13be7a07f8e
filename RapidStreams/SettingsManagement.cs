using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RapidStreams
{
    /// <summary>
    /// This class loads and saves the application's settings.
    /// </summary>
    public static class SettingsManagement
    {
        /// <summary>
        /// The folder under the user's application data that is named for the application.
        /// </summary>
        public static string ApplicationAppData
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName); }
        }

        private static string SettingsFile
        {
            get { return Path.Combine(ApplicationAppData, "Settings.xml"); }
        }

        /// <summary>
        /// Loads the saved settings.
        /// </summary>
        /// <returns>The saved settings, or new settings when none are saved.</returns>
        public static T LoadSettings<T>() where T : new()
        {
            if (!File.Exists(SettingsFile)) return new T();
            using (var stream = File.OpenRead(SettingsFile))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        /// <summary>
        /// Saves the settings, so that the next LoadSettings returns them.
        /// </summary>
        /// <param name="settings">The settings to be saved.</param>
        public static void SaveSettings<T>(T settings)
        {
            Directory.CreateDirectory(ApplicationAppData);
            using (var stream = File.Create(SettingsFile))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, settings);
            }
        }
    }
}
