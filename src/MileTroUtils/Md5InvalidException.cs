using System;

namespace MileTroUtils
{
    /// <summary>
    /// A downloaded file whose MD5 is not the one expected.
    /// </summary>
    public class Md5InvalidException : Exception
    {
        public Md5InvalidException(string file, string expected, string actual)
            : base(string.Format("md5 of {0} is {1}, expected {2}", file, actual, expected))
        {
        }
    }
}
