using System.Collections.Generic;
using System.IO;

namespace PrintBarcode
{
    /// <summary>
    /// Values kept per key on this computer (PrintNumberForm: the running number of each product
    /// model), in a key=value file in the user's application data folder so that they survive a
    /// restart.
    /// </summary>
    public class UserLocalConfigSettings
    {
        private static readonly UserLocalConfigSettings instance = new UserLocalConfigSettings();

        public static UserLocalConfigSettings Instance
        {
            get { return instance; }
        }

        private readonly string filePath;
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        private UserLocalConfigSettings()
        {
            string folder = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "PrintBarcode");
            Directory.CreateDirectory(folder);
            filePath = Path.Combine(folder, "UserLocalConfig.txt");
            if (File.Exists(filePath))
            {
                foreach (string line in File.ReadAllLines(filePath))
                {
                    int index = line.IndexOf('=');
                    if (index > 0)
                    {
                        values[line.Substring(0, index)] = line.Substring(index + 1);
                    }
                }
            }
        }

        /// <summary>
        /// The value stored for key, or null when there is none.
        /// </summary>
        public string ReadSetting(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>
        /// Stores value for key and writes the file at once.
        /// </summary>
        public void WriteSetting(string key, string value)
        {
            values[key] = value;
            List<string> lines = new List<string>();
            foreach (var pair in values)
            {
                lines.Add(pair.Key + "=" + pair.Value);
            }
            File.WriteAllLines(filePath, lines);
        }
    }
}
