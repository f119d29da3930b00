// Stand-in for Plugin.Settings' CrossSettings: the app's settings, kept as a JSON file
// (settings.json) in the device folder (SANDPIPER_DEVICE_DIR, else the user's local application data).
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static bool IsSupported => true;

        public static ISettings Current { get; } = new Settings();

        /// <summary>
        /// Holds only bool values, whereas the ISettings in Plugin.Settings also has overloads for
        /// strings, numbers, dates and Guids.
        /// </summary>
        private class Settings : ISettings
        {
            private readonly object _gate = new object();

            public bool GetValueOrDefault(string key, bool defaultValue)
            {
                lock (_gate)
                {
                    return Load().TryGetValue(key, out bool value) ? value : defaultValue;
                }
            }

            public bool AddOrUpdateValue(string key, bool value)
            {
                lock (_gate)
                {
                    var all = Load();
                    all[key] = value;
                    File.WriteAllText(FilePath(), JsonConvert.SerializeObject(all));
                    return true;
                }
            }

            private static Dictionary<string, bool> Load()
            {
                string path = FilePath();
                return File.Exists(path)
                    ? JsonConvert.DeserializeObject<Dictionary<string, bool>>(File.ReadAllText(path))
                    : new Dictionary<string, bool>();
            }

            private static string FilePath()
            {
                string folder = Environment.GetEnvironmentVariable("SANDPIPER_DEVICE_DIR")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Sandpiper");
                Directory.CreateDirectory(folder);
                return Path.Combine(folder, "settings.json");
            }
        }
    }
}
