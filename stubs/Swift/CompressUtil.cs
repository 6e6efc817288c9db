// Stand-in for the Swift framework (Swift.CompressUtil): zlib (deflate) compression through SharpZipLib.
using System.IO;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace Swift
{
    public static class CompressUtil
    {
        /// <summary>count bytes of data from offset, compressed in the zlib format.</summary>
        public static byte[] SharpZipCompress(byte[] data, int offset, int count)
        {
            MemoryStream output = new MemoryStream();
            DeflaterOutputStream deflate = new DeflaterOutputStream(output);
            deflate.IsStreamOwner = false;
            deflate.Write(data, offset, count);
            deflate.Finish();
            deflate.Dispose();
            return output.ToArray();
        }

        /// <summary>count bytes of zlib data from offset, decompressed.</summary>
        public static byte[] SharpZipDecompress(byte[] data, int offset, int count)
        {
            MemoryStream output = new MemoryStream();
            using (InflaterInputStream inflate = new InflaterInputStream(new MemoryStream(data, offset, count)))
            {
                inflate.CopyTo(output);
            }
            return output.ToArray();
        }
    }
}
