// Stand-in for Unity's PlayerPrefs: kept in memory, saved as JSON in persistentDataPath, read back lazily (engine not available here).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints;
        static Dictionary<string, float> floats;
        static Dictionary<string, string> strings;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); } }

        // Read back from the file on first use after a start or a PlayerLoop.Reset.
        static void Ensure()
        {
            if (ints != null) return;
            ints = new Dictionary<string, int>();
            floats = new Dictionary<string, float>();
            strings = new Dictionary<string, string>();
            if (!File.Exists(FilePath)) return;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(FilePath)))
                {
                    JsonElement e;
                    if (doc.RootElement.TryGetProperty("ints", out e)) foreach (JsonProperty p in e.EnumerateObject()) ints[p.Name] = p.Value.GetInt32();
                    if (doc.RootElement.TryGetProperty("floats", out e)) foreach (JsonProperty p in e.EnumerateObject()) floats[p.Name] = p.Value.GetSingle();
                    if (doc.RootElement.TryGetProperty("strings", out e)) foreach (JsonProperty p in e.EnumerateObject()) strings[p.Name] = p.Value.GetString();
                }
            }
            catch (System.Exception ex) { Debug.LogWarning("PlayerPrefs file unreadable: " + ex.Message); }
        }

        internal static void Unload() { ints = null; floats = null; strings = null; }

        public static void SetInt(string key, int value) { Ensure(); Remove(key); ints[key] = value; }
        public static void SetFloat(string key, float value) { Ensure(); Remove(key); floats[key] = value; }
        public static void SetString(string key, string value) { Ensure(); Remove(key); strings[key] = value ?? string.Empty; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { Ensure(); int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { Ensure(); float v; return floats.TryGetValue(key, out v) ? v : defaultValue; }
        public static string GetString(string key) { return GetString(key, string.Empty); }
        public static string GetString(string key, string defaultValue) { Ensure(); string v; return strings.TryGetValue(key, out v) ? v : defaultValue; }
        public static bool HasKey(string key) { Ensure(); return ints.ContainsKey(key) || floats.ContainsKey(key) || strings.ContainsKey(key); }
        public static void DeleteKey(string key) { Ensure(); Remove(key); }
        public static void DeleteAll() { Ensure(); ints.Clear(); floats.Clear(); strings.Clear(); }

        static void Remove(string key) { ints.Remove(key); floats.Remove(key); strings.Remove(key); }

        /// <summary>
        /// Writes a JSON file under persistentDataPath, through a temporary file moved over it;
        /// Unity keeps prefs elsewhere, such as the registry on Windows or a plist on macOS.
        /// </summary>
        public static void Save()
        {
            Ensure();
            var all = new SortedDictionary<string, object>
            {
                { "ints", new SortedDictionary<string, int>(ints) },
                { "floats", new SortedDictionary<string, float>(floats) },
                { "strings", new SortedDictionary<string, string>(strings) }
            };
            string tmp = FilePath + ".tmp";
            File.WriteAllText(tmp, JsonSerializer.Serialize(all, new JsonSerializerOptions { WriteIndented = true }));
            File.Move(tmp, FilePath, true);
        }

        // Harness: every key with its value (for the host's "prefs" command).
        public static SortedDictionary<string, object> All()
        {
            Ensure();
            var all = new SortedDictionary<string, object>();
            foreach (var p in ints) all[p.Key] = p.Value;
            foreach (var p in floats) all[p.Key] = p.Value;
            foreach (var p in strings) all[p.Key] = p.Value;
            return all;
        }
    }
}
