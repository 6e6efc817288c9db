using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading;

namespace MileTroUtils
{
    /// <summary>
    /// Downloads a URL into a file on a background thread; poll IsDone from the frames. Error is
    /// null on success, else an ExceptionShell ("web" for the request, "io" for the file) or a
    /// Md5InvalidException when md5 is given and the file's differs. timeout is in seconds.
    /// </summary>
    public class HttpGetFile
    {
        private volatile bool isDone;
        private volatile float progress;
        private volatile Exception error;

        public HttpGetFile(string url, string file, string md5, int timeout)
        {
            Thread thread = new Thread(() => Run(url, file, md5, timeout));
            thread.IsBackground = true;
            thread.Start();
        }

        public bool IsDone
        {
            get { return isDone; }
        }

        public float Progress
        {
            get { return progress; }
        }

        public Exception Error
        {
            get { return error; }
        }

        private void Run(string url, string file, string md5, int timeout)
        {
            try
            {
                FileStream stream;
                try
                {
                    stream = new FileStream(file, FileMode.Create, FileAccess.Write);
                }
                catch (Exception e)
                {
                    error = new ExceptionShell("io", e);
                    return;
                }
                Exception failure;
                using (stream)
                {
                    failure = HttpGetBytes.Download(url, timeout, stream, p => progress = p);
                }
                if (null == failure && !string.IsNullOrEmpty(md5))
                {
                    string actual = ComputeMd5(file);
                    if (!string.Equals(actual, md5.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        failure = new Md5InvalidException(file, md5, actual);
                    }
                }
                error = failure;
            }
            finally
            {
                isDone = true;
            }
        }

        private static string ComputeMd5(string file)
        {
            using (MD5 hasher = MD5.Create())
            using (FileStream stream = File.OpenRead(file))
            {
                return BitConverter.ToString(hasher.ComputeHash(stream)).Replace("-", string.Empty);
            }
        }
    }
}
