// Stands in for the Xam.Plugins.Settings package (namespaces Plugin.Settings and
// Plugin.Settings.Abstractions): CrossSettings.Current, a key/value store kept in the file
// settings.json in the app's data folder (Environment.SpecialFolder.Personal), read on every use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Plugin.Settings.Abstractions
{
    /// <summary>
    /// CrossSettings.Current hands out one FileSettings whose static lock keeps each whole-file
    /// read or rewrite apart; a bool is stored as its text and read back with bool.Parse, so a key
    /// holding other text throws.
    /// </summary>
    public interface ISettings
    {
        string GetValueOrDefault(string key, string defaultValue);

        bool GetValueOrDefault(string key, bool defaultValue);

        void AddOrUpdateValue(string key, string value);

        void AddOrUpdateValue(string key, bool value);
    }
}

namespace Plugin.Settings
{
    using Plugin.Settings.Abstractions;

    public static class CrossSettings
    {
        public static ISettings Current { get; } = new FileSettings();
    }

    class FileSettings : ISettings
    {
        private static readonly object sync = new object();

        private static string FilePath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "settings.json");
            }
        }

        private static Dictionary<string, string> Load()
        {
            if (!File.Exists(FilePath))
            {
                return new Dictionary<string, string>();
            }
            return JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath));
        }

        public string GetValueOrDefault(string key, string defaultValue)
        {
            lock (sync)
            {
                string value;
                return Load().TryGetValue(key, out value) ? value : defaultValue;
            }
        }

        public bool GetValueOrDefault(string key, bool defaultValue)
        {
            string value = GetValueOrDefault(key, null);
            return value == null ? defaultValue : bool.Parse(value);
        }

        public void AddOrUpdateValue(string key, string value)
        {
            lock (sync)
            {
                Dictionary<string, string> values = Load();
                values[key] = value;
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
            }
        }

        public void AddOrUpdateValue(string key, bool value)
        {
            AddOrUpdateValue(key, value.ToString());
        }
    }
}
