// Stand-in for Unity's WWW: fetches http(s):// and file:// addresses when made (3 s time-out), then is done (engine not available here).
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(3) };
        byte[] data;

        public string url { get; private set; }
        public bool isDone { get; private set; }
        public string error { get; private set; }
        public float progress { get { return isDone ? 1f : 0f; } }
        public byte[] bytes { get { return data ?? new byte[0]; } }
        public string text
        {
            get
            {
                byte[] b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }
        public override bool keepWaiting { get { return !isDone; } }

        public WWW(string url)
        {
            this.url = url;
            // The download finishes inside the constructor and blocks the caller, so isDone is
            // already true when the constructor returns; Unity's WWW downloads in the background
            // over later frames.
            try { Fetch(); }
            catch (Exception e) { error = Message(e); data = null; }
            isDone = true;
        }

        void Fetch()
        {
            Uri uri = new Uri(url);
            if (uri.IsFile) { data = File.ReadAllBytes(uri.LocalPath); return; }
            if (uri.Scheme != "http" && uri.Scheme != "https") throw new NotSupportedException("Unsupported protocol");
            using (HttpResponseMessage r = http.GetAsync(uri).GetAwaiter().GetResult())
            {
                data = r.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                if ((int)r.StatusCode >= 400) error = (int)r.StatusCode + " " + r.ReasonPhrase;
            }
        }

        static string Message(Exception e)
        {
            if (e is FileNotFoundException || e is DirectoryNotFoundException) return "Couldn't open file " + e.Message;
            if (e is TaskCanceledException || e is OperationCanceledException) return "Request timeout";
            if (e is HttpRequestException) return "Cannot connect to destination host";
            return e.Message;
        }

        public void Dispose() { data = null; }
    }
}
