using System.Collections.Generic;
using System.IO;

namespace Cube.User
{
    /// <summary>
    /// Process-wide singleton that keeps the user's settings as key=value lines in Settings.ini in
    /// the application folder; every put writes the file again.
    /// </summary>
    public sealed class Settings
    {
        private static Settings instance = null;
        private static readonly object padlock = new object();

        private Dictionary<string, string> settings = new Dictionary<string, string>();
        private string fileName = Paths.GetApplicationPath + "Settings.ini";

        private Settings()
        {
            if (File.Exists(fileName)) {
                foreach (string line in File.ReadAllLines(fileName)) {
                    int separator = line.IndexOf('=');
                    if (separator > 0) {
                        settings[line.Substring(0, separator)] = line.Substring(separator + 1);
                    }
                }
            }
        }

        public static Settings Instance
        {
            get {
                lock (padlock) {
                    if (instance == null) {
                        instance = new Settings();
                    }

                    return instance;
                }
            }
        }

        /// <summary>
        /// Returns the stored value of key, or defaultValue when the key was never put.
        /// </summary>
        public string GetSetting(string key, string defaultValue)
        {
            string value;
            if (settings.TryGetValue(key, out value)) {
                return value;
            }

            return defaultValue;
        }

        public void PutSetting(string key, string value)
        {
            settings[key] = value;

            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> setting in settings) {
                lines.Add(setting.Key + "=" + setting.Value);
            }
            File.WriteAllLines(fileName, lines.ToArray());
        }
    }
}
