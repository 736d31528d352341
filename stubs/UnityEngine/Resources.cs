// Stand-in for Unity's Resources: Load reads Assets/Resources/<path>.<ext> next to the running program as a TextAsset (engine not available here).
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        static string Root
        {
            get
            {
                string dir = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources");
                if (Directory.Exists(dir)) return dir;
                return Path.Combine(Path.GetDirectoryName(typeof(Resources).Assembly.Location) ?? ".", "Assets", "Resources");
            }
        }

        // The first file named <path>.<any extension> (not .meta), or null.
        public static Object Load(string path)
        {
            string dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? string.Empty);
            string name = Path.GetFileName(path);
            if (!Directory.Exists(dir)) return null;
            string file = Directory.GetFiles(dir, name + ".*").Where(f => !f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase))
                .Where(f => Path.GetFileNameWithoutExtension(f) == name).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault();
            return file == null ? null : new TextAsset(name, File.ReadAllBytes(file));
        }
        public static T Load<T>(string path) where T : Object { return Load(path) as T; }

        public static AsyncOperation UnloadUnusedAssets() { return AsyncOperation.Done(); }

        // Every live object of that type, inactive ones too.
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return FindObjectsOfTypeAll(typeof(T)).Cast<T>().ToArray(); }
        public static Object[] FindObjectsOfTypeAll(Type type) { return PlayerLoop.AllObjects(true).Where(type.IsInstanceOfType).ToArray(); }
    }
}
