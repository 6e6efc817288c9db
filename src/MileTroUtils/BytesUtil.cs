using System;

namespace MileTroUtils
{
    public static class BytesUtil
    {
        /// <summary>
        /// The bytes without a leading UTF-8 byte order mark (EF BB BF), so text files saved with
        /// one parse the same as files without; other content, and null, come back unchanged.
        /// </summary>
        public static byte[] EscapeBom(string path, byte[] bytes)
        {
            if (bytes == null || bytes.Length < 3)
                return bytes;
            if (bytes[0] != 0xEF || bytes[1] != 0xBB || bytes[2] != 0xBF)
                return bytes;
            byte[] ret = new byte[bytes.Length - 3];
            Array.Copy(bytes, 3, ret, 0, ret.Length);
            return ret;
        }
    }
}
