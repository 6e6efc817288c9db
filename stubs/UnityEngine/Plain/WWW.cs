// Stand-in for the Unity engine (UnityEngine.WWW): downloads a URL in the background (http/https through System.Net.Http, file:// from disk); a coroutine yielding it waits until it is done.
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine {
    public class WWW : CustomYieldInstruction, IDisposable {
        private static readonly HttpClient s_Client = new HttpClient();

        private readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();

        private volatile bool m_IsDone;
        private volatile float m_Progress;
        private volatile byte[] m_Bytes;
        private volatile string m_Error;

        public WWW(string url) {
            CancellationToken token = m_Cancel.Token;
            Task.Run(() => Download(url, token));
        }

        public bool isDone {
            get { return m_IsDone; }
        }

        // The part downloaded so far, 0 to 1 (0 while the size is not known).
        public float progress {
            get { return m_IsDone ? 1f : m_Progress; }
        }

        // The downloaded data; empty while the download runs or when it failed.
        public byte[] bytes {
            get {
                byte[] data = m_Bytes;
                return m_IsDone && data != null ? data : new byte[0];
            }
        }

        // Null while running and after a success; otherwise why it failed (an HTTP status as "404 Not Found").
        public string error {
            get { return m_IsDone ? m_Error : null; }
        }

        // The game ships no asset bundles here: downloaded data is never a bundle.
        public AssetBundle assetBundle {
            get { return null; }
        }

        public override bool keepWaiting {
            get { return !m_IsDone; }
        }

        // Stops a download still running; its result is not kept.
        public void Dispose() {
            m_Cancel.Cancel();
        }

        private async Task Download(string url, CancellationToken token) {
            try {
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) {
                    string path = new Uri(url).LocalPath;
                    if (!File.Exists(path)) {
                        m_Error = "Couldn't open file " + path;
                    } else {
                        m_Bytes = File.ReadAllBytes(path);
                    }
                    return;
                }
                using (HttpResponseMessage response = await s_Client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, token)) {
                    long? length = response.Content.Headers.ContentLength;
                    MemoryStream received = new MemoryStream();
                    using (Stream stream = await response.Content.ReadAsStreamAsync(token)) {
                        byte[] buffer = new byte[81920];
                        int count;
                        while ((count = await stream.ReadAsync(buffer, 0, buffer.Length, token)) > 0) {
                            received.Write(buffer, 0, count);
                            if (length.HasValue && length.Value > 0) {
                                m_Progress = Math.Min(1f, (float)received.Length / length.Value);
                            }
                        }
                    }
                    if (!response.IsSuccessStatusCode) {
                        m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    } else {
                        m_Bytes = received.ToArray();
                    }
                }
            } catch (Exception e) {
                m_Error = e is OperationCanceledException ? "Aborted" : e.Message;
            } finally {
                m_IsDone = true;
            }
        }
    }
}
