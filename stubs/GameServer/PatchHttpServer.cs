// Stand-in for the game's server, HTTP part: serves the patch the settings name, as the zip file the client's RemotePackageLoader downloads.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Swift.Lib;

namespace MileTroServer
{
    /// <summary>
    /// Listens on http://127.0.0.1:port/. A GET whose path ends in
    /// "packages/Android/differ_&lt;shipped version&gt;_&lt;patch version&gt;.txt" gets a zip of
    /// every file under the patch folder (entry names relative to it, e.g.
    /// "Configs/SCShare/GlobalConst_json.txt"); anything else is 404.
    /// </summary>
    public class PatchHttpServer
    {
        readonly GameServer server;
        readonly Dbase patch;
        HttpListener listener;
        Thread thread;

        public PatchHttpServer(GameServer server, Dbase patch)
        {
            this.server = server;
            this.patch = patch;
        }

        /// <summary>Starts listening (0 takes a free port) and returns the port.</summary>
        public int Start(int port)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            listener = new HttpListener();
            listener.Prefixes.Add("http://" + GameServer.Host + ":" + port + "/");
            listener.Start();
            thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Name = "GameServer http";
            thread.Start();
            GameServer.Log("patch {0} served on http://{1}:{2}/ as {3}", patch.QueryString("version"), GameServer.Host, port, FileName());
            return port;
        }

        public void Stop()
        {
            listener.Close();
            thread.Join();
        }

        /// <summary>The file name the client asks for.</summary>
        public string FileName()
        {
            return string.Format("differ_{0}_{1}.txt", LoginHandlers.ShippedVersion(), patch.QueryString("version"));
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    string path = context.Request.Url.AbsolutePath;
                    if (context.Request.HttpMethod == "GET" && path.EndsWith("/packages/Android/" + FileName(), StringComparison.Ordinal))
                    {
                        byte[] zip = BuildZip();
                        context.Response.StatusCode = 200;
                        context.Response.ContentType = "application/zip";
                        context.Response.ContentLength64 = zip.Length;
                        context.Response.OutputStream.Write(zip, 0, zip.Length);
                        GameServer.Log("GET {0}: {1} bytes", path, zip.Length);
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                        GameServer.Log("GET {0}: not found", path);
                    }
                }
                catch (Exception e)
                {
                    GameServer.Log("http: {0}", e.Message);
                    context.Response.StatusCode = 500;
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        byte[] BuildZip()
        {
            string dir = Path.GetFullPath(Path.Combine(server.BaseDir, patch.QueryString("dir", "patch")));
            MemoryStream memory = new MemoryStream();
            using (ZipArchive zip = new ZipArchive(memory, ZipArchiveMode.Create, true))
            {
                foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                {
                    string entry = Path.GetRelativePath(dir, file).Replace('\\', '/');
                    zip.CreateEntryFromFile(file, entry);
                }
            }
            return memory.ToArray();
        }
    }
}
