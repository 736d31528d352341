// Stand-in for Unity's asset types: Font, Sprite, Texture/Texture2D, TextAsset (engine not available here).
using System.Text;

namespace UnityEngine
{
    public class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        /// <summary>
        /// Only the size is kept; Unity's Texture2D(width, height) also makes an RGBA32 texture
        /// with pixel data and mipmaps, which this stub has no storage for.
        /// </summary>
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Sprite() { }
        public Sprite(string name) { this.name = name; }
    }

    public class TextAsset : Object
    {
        readonly byte[] data;
        public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? string.Empty); }
        internal TextAsset(string name, byte[] bytes) { this.name = name; data = bytes; }
        public byte[] bytes { get { return (byte[])data.Clone(); } }
        public string text
        {
            get
            {
                int skip = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(data, skip, data.Length - skip);
            }
        }
        public override string ToString() { return text; }
    }
}
