// Stand-in for the 7-Zip SDK's LZMA decoder (SevenZip.Compression.LZMA.Decoder): hands on to SharpCompress's LzmaStream.
using System;
using System.IO;
using System.Threading;
using SharpCompress.Compressors.LZMA;

namespace SevenZip
{
    public interface ICodeProgress
    {
        void SetProgress(long inSize, long outSize);
    }
}

namespace SevenZip.Compression.LZMA
{
    public class Decoder
    {
        byte[] properties;
        long written, total;

        // The 5 property bytes of an .lzma header (lc/lp/pb and dictionary size).
        public void SetDecoderProperties(byte[] properties)
        {
            // Short properties throw ArgumentException here, whereas the SDK's decoder throws its
            // own InvalidParamException.
            if (properties == null || properties.Length < 5) throw new ArgumentException("LZMA properties need 5 bytes");
            this.properties = (byte[])properties.Clone();
        }

        // Decodes outSize bytes (all, when -1) from inStream (at the start of the compressed data) into outStream.
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            if (properties == null) throw new InvalidOperationException("SetDecoderProperties first");
            long compressed = inStream.CanSeek ? inStream.Length - inStream.Position : -1;
            if (inSize >= 0 && (compressed < 0 || inSize < compressed)) compressed = inSize;
            Interlocked.Exchange(ref total, outSize);
            Interlocked.Exchange(ref written, 0);
            long startIn = inStream.CanSeek ? inStream.Position : 0;
            using (LzmaStream lzma = new LzmaStream(properties, inStream, compressed, outSize))
            {
                byte[] buffer = new byte[1 << 16];
                while (outSize < 0 || Interlocked.Read(ref written) < outSize)
                {
                    int want = outSize < 0 ? buffer.Length : (int)Math.Min(buffer.Length, outSize - Interlocked.Read(ref written));
                    int n = lzma.Read(buffer, 0, want);
                    if (n <= 0) break;
                    outStream.Write(buffer, 0, n);
                    Interlocked.Add(ref written, n);
                    if (progress != null) progress.SetProgress(inStream.CanSeek ? inStream.Position - startIn : -1, Interlocked.Read(ref written));
                }
            }
            if (outSize >= 0 && Interlocked.Read(ref written) < outSize) throw new InvalidDataException("LZMA data ended early");
        }

        // Percent of the output written so far.
        public int GetCurrentProgress()
        {
            long t = Interlocked.Read(ref total);
            return t <= 0 ? 0 : (int)(Interlocked.Read(ref written) * 100 / t);
        }
    }
}
