using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;

namespace MyTubePlayer
{
    /// <summary>
    /// The program's settings, kept in Data\Settings.xml beside the executable.
    /// </summary>
    public class Settings
    {
        public string ProxyAddress = "";
        public string ProxyPort = "";
        public bool UseDefaultProxy = true;
        public string ProgGuid = "";
        public string PhoneNumber = "";
        public bool PhoneIsValid = false;
    }

    public static class SettingsBuilder
    {
        private static string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("Data", "Settings.xml"));
        private static XmlSerializer Serializer = new XmlSerializer(typeof(Settings));

        public static Settings settings = Load();

        /// <summary>
        /// Reads the settings file. The first load makes the program's Guid and writes the file.
        /// </summary>
        public static Settings Load()
        {
            if (File.Exists(FileName))
            {
                using (FileStream fs = File.OpenRead(FileName))
                {
                    return (Settings)Serializer.Deserialize(fs);
                }
            }
            settings = new Settings();
            settings.ProgGuid = Guid.NewGuid().ToString();
            Save();
            return settings;
        }

        public static void Save()
        {
            using (FileStream fs = File.Create(FileName))
            {
                Serializer.Serialize(fs, settings);
            }
        }

        /// <summary>
        /// The proxy that every web request of the program goes through.
        /// </summary>
        public static IWebProxy GetProxy()
        {
            if (settings.UseDefaultProxy) return WebRequest.DefaultWebProxy;
            return new WebProxy(settings.ProxyAddress, int.Parse(settings.ProxyPort));
        }
    }
}
