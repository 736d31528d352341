// Stand-in for the game's content server (a game's server, not rebuilt): makes the level files and serves a folder on 127.0.0.1.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using SharpCompress.Compressors.LZMA;

public class ContentServer : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    readonly string folder;

    public ContentServer(string folder, int port)
    {
        this.folder = folder;
        MakeLevelFiles(folder);
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    // "Level 6" ... "Level 10": the world 2 level bundles, LZMA with the 13-byte header AssetsController reads
    public static void MakeLevelFiles(string folder)
    {
        for (int level = 6; level <= 10; level++)
        {
            File.WriteAllBytes(Path.Combine(folder, "Level " + level), Compress(Encoding.UTF8.GetBytes("scene: Level " + level + "\n")));
        }
    }

    // 5 bytes of decoder properties, 8 bytes of unpacked size, the LZMA data
    public static byte[] Compress(byte[] data)
    {
        MemoryStream packed = new MemoryStream();
        byte[] properties;
        using (LzmaStream lzma = new LzmaStream(new LzmaEncoderProperties(), false, packed))
        {
            lzma.Write(data, 0, data.Length);
            properties = lzma.Properties;
        }
        MemoryStream file = new MemoryStream();
        file.Write(properties, 0, 5);
        file.Write(BitConverter.GetBytes((long)data.Length), 0, 8);
        byte[] body = packed.ToArray();
        file.Write(body, 0, body.Length);
        return file.ToArray();
    }

    void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = listener.GetContext(); }
            catch (HttpListenerException) { return; }
            catch (ObjectDisposedException) { return; }

            string path = Path.Combine(folder, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/'));
            if (File.Exists(path))
            {
                byte[] bytes = File.ReadAllBytes(path);
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            else
            {
                context.Response.StatusCode = 404;
            }
            Console.WriteLine(context.Response.StatusCode + " " + context.Request.Url.AbsolutePath);
            context.Response.Close();
        }
    }

    public void Dispose()
    {
        listener.Close();
    }

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
        string files = Path.Combine(AppContext.BaseDirectory, "files");
        using (new ContentServer(files, port))
        {
            Console.WriteLine("Serving " + files + " on http://127.0.0.1:" + port + "/ (Ctrl+C ends)");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
