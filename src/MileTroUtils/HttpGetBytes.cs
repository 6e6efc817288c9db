/*
 * Downloads a URL into memory on a thread started by the constructor, while the frames poll its
 * state. Run sends the response through Download into a MemoryStream and publishes progress as it
 * goes. At the end it stores either the bytes or the error, then raises isDone last. Download is
 * internal and also serves other sinks; it returns its failure instead of throwing.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace MileTroUtils
{
    /// <summary>
    /// Downloads a URL into memory on a background thread; poll IsDone from the frames. Error is
    /// null on success, else an ExceptionShell with state "web". timeout is in seconds.
    /// </summary>
    public class HttpGetBytes
    {
        /// <summary>
        /// Volatile, and written last in Run. Once a reader sees IsDone true, the bytes or error
        /// written before it are visible too, so read them only after that.
        /// </summary>
        private volatile bool isDone;
        private volatile float progress;
        private volatile Exception error;
        private byte[] bytes;

        public HttpGetBytes(string url, int timeout)
        {
            // The download starts as soon as the object is built, and nothing here can cancel it.
            Thread thread = new Thread(() => Run(url, timeout));
            // A background thread does not keep the process alive when the game exits.
            thread.IsBackground = true;
            thread.Start();
        }

        public bool IsDone
        {
            get { return isDone; }
        }

        /// <summary>From 0 to 1; stays 0 while the length of the answer is unknown.</summary>
        public float Progress
        {
            get { return progress; }
        }

        public Exception Error
        {
            get { return error; }
        }

        public byte[] Bytes
        {
            get { return bytes; }
        }

        private void Run(string url, int timeout)
        {
            try
            {
                MemoryStream memory = new MemoryStream();
                // The progress callback runs on the download thread, which is why progress is
                // volatile.
                Exception e = Download(url, timeout, memory, p => progress = p);
                if (null != e)
                {
                    error = e;
                }
                else
                {
                    // Stays null on failure, so callers check Error before using Bytes.
                    bytes = memory.ToArray();
                }
            }
            finally
            {
                // Set in finally, so a poller stops waiting even if an exception escapes.
                isDone = true;
            }
        }

        /// <summary>
        /// Copies the answer of url into sink; returns the failure, or null. A failure of the
        /// request is an ExceptionShell "web", a failure of the sink an ExceptionShell "io".
        /// </summary>
        internal static Exception Download(string url, int timeout, Stream sink, Action<float> onProgress)
        {
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                // Seconds become milliseconds. Timeout bounds GetResponse, and ReadWriteTimeout
                // bounds each read from the stream.
                request.Timeout = timeout * 1000;
                request.ReadWriteTimeout = timeout * 1000;
                // For error status codes GetResponse throws a WebException, which the catch below
                // reports as "web".
                response = (HttpWebResponse)request.GetResponse();
                // This is -1 when the server sends no Content-Length, and then no progress is
                // reported.
                long length = response.ContentLength;
                byte[] buffer = new byte[16384];
                long read = 0;
                using (Stream stream = response.GetResponseStream())
                {
                    while (true)
                    {
                        int n;
                        try
                        {
                            n = stream.Read(buffer, 0, buffer.Length);
                        }
                        catch (IOException e)
                        {
                            // A failed read is a network failure, so it is reported as "web", not
                            // "io".
                            return new ExceptionShell("web", new WebException(e.Message, e));
                        }
                        if (n <= 0)
                        {
                            break;
                        }
                        try
                        {
                            sink.Write(buffer, 0, n);
                        }
                        catch (Exception e)
                        {
                            // Only a write to the sink counts as "io".
                            return new ExceptionShell("io", e);
                        }
                        read += n;
                        if (length > 0)
                        {
                            // For example, reading 16384 of 100000 bytes reports 0.16384. Math.Min
                            // caps the value at 1 when the body is longer than the declared
                            // length.
                            onProgress(Math.Min(1f, (float)read / length));
                        }
                    }
                }
                return null;
            }
            catch (WebException e)
            {
                return new ExceptionShell("web", e);
            }
            catch (Exception e)
            {
                // Any other failure, for example from WebRequest.Create on a bad URL, is wrapped
                // in a WebException and reported as "web".
                return new ExceptionShell("web", new WebException(e.Message, e));
            }
            finally
            {
                if (null != response)
                {
                    // Runs on every path, including the early returns inside the read loop.
                    response.Close();
                }
            }
        }
    }
}
