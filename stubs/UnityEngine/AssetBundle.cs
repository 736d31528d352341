// Stand-in for Unity's AssetBundle: LoadFromFileAsync is done the next frame; a bundle holds the scenes and pictures its file lists as "scene: NAME" and "texture: NAME" lines (engine not available here).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public sealed class AssetBundle : Object
    {
        static readonly List<AssetBundle> loaded = new List<AssetBundle>();
        readonly string path;
        readonly string[] sceneNames, textureNames;

        AssetBundle(string path, string text)
        {
            this.path = path;
            sceneNames = Listed(text, "scene:");
            textureNames = Listed(text, "texture:");
            name = Path.GetFileName(path);
        }

        // The names the file lists on lines "KIND NAME".
        static string[] Listed(string text, string kind)
        {
            return text.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith(kind))
                .Select(l => l.Substring(kind.Length).Trim()).Where(s => s.Length > 0).ToArray();
        }

        // A picture the file lists as "texture: NAME": a blank placeholder Texture2D (no image data here); null when not listed.
        public T LoadAsset<T>(string name) where T : Object
        {
            return textureNames.Contains(name) ? new Texture2D(1, 1) { name = name } as T : null;
        }

        // Unload removes the bundle's scenes from the loadable ones.
        public void Unload(bool unloadAllLoadedObjects) { loaded.Remove(this); }

        internal static bool NamesScene(string scene) { return loaded.Any(b => b.sceneNames.Contains(scene)); }
        internal static void UnloadAllForReset() { loaded.Clear(); }

        // Reads the file; null when it is missing or a loaded bundle already comes from it (as Unity refuses a second copy).
        internal static AssetBundle Open(string path)
        {
            if (!File.Exists(path)) { Debug.LogError("Unable to open archive file: " + path); return null; }
            string full = Path.GetFullPath(path);
            // Only the same full path counts as the same bundle here; Unity also refuses a copy of
            // the bundle from another path.
            if (loaded.Any(b => b.path == full))
            {
                Debug.LogError("The AssetBundle '" + path + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            AssetBundle b = new AssetBundle(full, Encoding.UTF8.GetString(File.ReadAllBytes(path)));
            loaded.Add(b);
            return b;
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            AssetBundleCreateRequest r = new AssetBundleCreateRequest(path);
            PlayerLoop.pendingOperations.Add(r);
            return r;
        }
    }

    public sealed class AssetBundleCreateRequest : AsyncOperation
    {
        readonly string path;
        internal AssetBundleCreateRequest(string path) { this.path = path; }
        public AssetBundle assetBundle { get; private set; }
        internal override void Complete()
        {
            assetBundle = AssetBundle.Open(path);
            base.Complete();
        }
    }
}
