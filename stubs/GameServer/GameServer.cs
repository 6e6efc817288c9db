// Stand-in for the game's server (login server and game server in one): accepts the client's Swift RPC connections on 127.0.0.1, holds the accounts and their players in memory and answers each request id with its handler.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Swift;
using Swift.Lib;
using Swift.Server;

namespace MileTroServer
{
    /// <summary>
    /// One server: the accept thread takes connections, one loop thread reads the requests of all
    /// of them and runs the handlers one at a time under the state lock, so handlers need no locks
    /// of their own. Every request gets a reply (errType 0 or an error); the pushes a handler queues
    /// go out after its reply. The state (accounts, players) lives as long as this object, so a
    /// Stop and a new Start keep it.
    /// </summary>
    public class GameServer
    {
        /// <summary>Builds the reply to a request (null means a plain success).</summary>
        public delegate Dbase Handler(ClientSession session, Dbase args);

        /// <summary>The only address the stand-in listens on and hands out.</summary>
        public const string Host = "127.0.0.1";

        public const ushort PushKick = 1005;
        public const ushort PushSyncData = 1009;

        readonly object stateLock = new object();
        readonly Dictionary<ushort, Handler> handlers = new Dictionary<ushort, Handler>();
        readonly List<ClientSession> sessions = new List<ClientSession>();
        readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        TcpListener listener;
        Thread acceptThread;
        Thread loopThread;
        volatile bool running;
        PatchHttpServer patchServer;
        int lastGuid;
        DateTime nextTick;

        /// <summary>
        /// settings is the settings file's tree; baseDir is the folder relative paths in it
        /// (the patch folder) are read from.
        /// </summary>
        public GameServer(Dbase settings, string baseDir)
        {
            Settings = settings ?? new Dbase();
            BaseDir = baseDir ?? Directory.GetCurrentDirectory();
            LoginHandlers.Register(this);
            PlayerHandlers.Register(this);
            CombatHandlers.Register(this);
            MetaHandlers.Register(this);
        }

        public Dbase Settings { get; private set; }

        public string BaseDir { get; private set; }

        /// <summary>The port listened on, once started.</summary>
        public int Port { get; private set; }

        /// <summary>The HTTP port serving the patch, 0 when no patch is served.</summary>
        public int HttpPort { get; private set; }

        /// <summary>Reads a settings file (JSON).</summary>
        public static Dbase LoadSettings(string file)
        {
            return Dbase.RestoreJson(File.ReadAllText(file));
        }

        public void Register(ushort requestId, Handler handler)
        {
            handlers[requestId] = handler;
        }

        /// <summary>The handler registered for a request id, or null (to wrap it).</summary>
        public Handler GetHandler(ushort requestId)
        {
            Handler handler;
            handlers.TryGetValue(requestId, out handler);
            return handler;
        }

        /// <summary>Runs about once a second on the request loop, under the state lock.</summary>
        public event Action Tick;

        /// <summary>
        /// Listens on 127.0.0.1:port (0 takes a free port) and returns the port. When the settings
        /// name a patch, its zip is served over HTTP on the settings' "httpPort" (0 or missing
        /// also takes a free one).
        /// </summary>
        public int Start(int port)
        {
            if (running)
                throw new InvalidOperationException("the server is already running on port " + Port);
            listener = new TcpListener(IPAddress.Parse(Host), port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            running = true;
            Dbase patch = Settings.QueryDbase("patch");
            if (patch != null)
            {
                patchServer = new PatchHttpServer(this, patch);
                HttpPort = patchServer.Start(Settings.QueryInt("httpPort"));
            }
            acceptThread = new Thread(AcceptLoop);
            acceptThread.IsBackground = true;
            acceptThread.Name = "GameServer accept";
            acceptThread.Start();
            loopThread = new Thread(RequestLoop);
            loopThread.IsBackground = true;
            loopThread.Name = "GameServer requests";
            loopThread.Start();
            Log("listening on {0}:{1}", Host, Port);
            return Port;
        }

        /// <summary>Stops listening and closes every connection; the accounts stay.</summary>
        public void Stop()
        {
            if (!running)
                return;
            running = false;
            listener.Stop();
            if (patchServer != null)
            {
                patchServer.Stop();
                patchServer = null;
                HttpPort = 0;
            }
            acceptThread.Join();
            loopThread.Join();
            lock (stateLock)
            {
                foreach (ClientSession session in sessions)
                    session.Conn.Close();
                sessions.Clear();
                foreach (Account account in accounts.Values)
                    account.EndSession();
            }
            Log("stopped");
        }

        /// <summary>
        /// Pushes 1005 {reason} to the account's game connection and closes it a moment later.
        /// False when the account is not connected.
        /// </summary>
        public bool Kick(string account, string reason)
        {
            lock (stateLock)
            {
                Account acc;
                if (!accounts.TryGetValue(account, out acc) || acc.Session == null)
                    return false;
                KickSession(acc.Session, reason);
                return true;
            }
        }

        /// <summary>The accounts known, with the name of each one's player.</summary>
        public List<string> ListAccounts()
        {
            lock (stateLock)
            {
                List<string> list = new List<string>();
                foreach (Account acc in accounts.Values)
                {
                    Dbase profile = acc.Player == null ? null : acc.Player.QueryDbase("profile");
                    list.Add(string.Format("{0} guid={1} name={2} {3}", acc.Name, acc.Guid, profile == null ? "" : profile.QueryString("name"),
                        acc.Session != null ? "online" : "offline"));
                }
                return list;
            }
        }

        // ---- for the handlers (called under the state lock) ----

        internal Account FindAccount(string name)
        {
            Account acc;
            accounts.TryGetValue(name ?? string.Empty, out acc);
            return acc;
        }

        internal Account AddAccount(string name, int platform)
        {
            Account acc = new Account();
            acc.Name = name;
            acc.Platform = platform;
            accounts.Add(name, acc);
            return acc;
        }

        internal IEnumerable<Account> Accounts
        {
            get { return accounts.Values; }
        }

        internal string NewGuid()
        {
            lastGuid++;
            return Settings.QueryInt("distId") + "_" + lastGuid.ToString("D6");
        }

        /// <summary>
        /// Makes session the game connection of acc; another connection still open for the
        /// account is kicked.
        /// </summary>
        internal void Bind(ClientSession session, Account acc)
        {
            if (acc.Session != null && acc.Session != session)
                KickSession(acc.Session, "Your account has logged in elsewhere");
            acc.Session = session;
            session.Account = acc;
        }

        internal void KickSession(ClientSession session, string reason)
        {
            Log("kick {0}: {1}", session.Account == null ? "?" : session.Account.Name, reason);
            session.Conn.SendPush(PushKick, new Dbase("reason", reason));
            // Closed from the loop a little later, so the push is read before the connection goes.
            session.CloseAt = DateTime.UtcNow.AddMilliseconds(500);
            if (session.Account != null && session.Account.Session == session)
                session.Account.EndSession();
            session.Account = null;
        }

        internal static void Log(string format, params object[] args)
        {
            Console.WriteLine("[GameServer] " + string.Format(format, args));
        }

        // ---- threads ----

        void AcceptLoop()
        {
            while (running)
            {
                Socket socket;
                try
                {
                    socket = listener.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                ClientSession session = new ClientSession(new RpcConnection(socket));
                lock (stateLock)
                    sessions.Add(session);
            }
        }

        void RequestLoop()
        {
            while (running)
            {
                bool busy = false;
                ClientSession[] current;
                lock (stateLock)
                    current = sessions.ToArray();
                foreach (ClientSession session in current)
                {
                    NetEvent evt;
                    Dbase data;
                    while (session.Conn.Poll(out evt, out data))
                    {
                        busy = true;
                        lock (stateLock)
                            Handle(session, evt, data);
                    }
                    if (session.CloseAt != DateTime.MinValue && DateTime.UtcNow >= session.CloseAt)
                    {
                        session.Conn.Close();
                        lock (stateLock)
                            Drop(session);
                    }
                }
                if (Tick != null && DateTime.UtcNow >= nextTick)
                {
                    nextTick = DateTime.UtcNow.AddSeconds(1);
                    lock (stateLock)
                        Tick();
                }
                if (!busy)
                    Thread.Sleep(1);
            }
        }

        void Handle(ClientSession session, NetEvent evt, Dbase data)
        {
            if (evt.EventType == RpcConnection.kEventConnectionLost)
            {
                Drop(session);
                return;
            }
            if (evt.EventType != RpcConnection.kEventRequest)
                return;
            ushort id = (ushort)evt.RequestId;
            Dbase reply;
            Handler handler;
            if (!handlers.TryGetValue(id, out handler))
            {
                Log("no handler for request {0}: {1}", id, data);
                reply = RpcResponseUtil.CommonError("UnknownRequest");
            }
            else
            {
                try
                {
                    reply = handler(session, data ?? new Dbase());
                }
                catch (Exception e)
                {
                    Log("request {0} failed: {1}", id, e);
                    reply = RpcResponseUtil.CommonError("ServerError");
                }
            }
            if (reply == null)
                reply = new Dbase();
            if (reply.Query("errType") == null)
                reply["errType"] = 0;
            session.Conn.SendResponse(id, reply);
            session.FlushPushes();
        }

        void Drop(ClientSession session)
        {
            sessions.Remove(session);
            if (session.Account != null && session.Account.Session == session)
                session.Account.EndSession();
            session.Account = null;
        }
    }

    /// <summary>One connection of a client.</summary>
    public class ClientSession
    {
        readonly List<KeyValuePair<ushort, Dbase>> pushes = new List<KeyValuePair<ushort, Dbase>>();

        public ClientSession(RpcConnection conn)
        {
            Conn = conn;
            CloseAt = DateTime.MinValue;
        }

        public RpcConnection Conn { get; private set; }

        /// <summary>The account logged in on this connection (game server side), or null.</summary>
        public Account Account { get; set; }

        internal DateTime CloseAt { get; set; }

        /// <summary>Queues a push that goes out right after the reply being built.</summary>
        public void PushAfterReply(ushort id, Dbase data)
        {
            pushes.Add(new KeyValuePair<ushort, Dbase>(id, data));
        }

        internal void FlushPushes()
        {
            foreach (KeyValuePair<ushort, Dbase> push in pushes)
                Conn.SendPush(push.Key, push.Value);
            pushes.Clear();
        }
    }

    /// <summary>
    /// An account (a guest's generated name) with its login tokens and its player, kept as the
    /// tree the client's PlayerData is built from.
    /// </summary>
    public class Account
    {
        public string Name;
        public int Platform;
        /// <summary>The re-login ticket (tkt) handed out by the last 1000/1001.</summary>
        public string Ticket;
        /// <summary>The one-use logincookie and seed for the next 1002/1003.</summary>
        public string LoginCookie;
        public string Seed;
        public Dbase Player;
        public ClientSession Session;

        public string Guid
        {
            get { return Player == null ? null : Player.QueryString("guid"); }
        }

        /// <summary>
        /// When (seconds) the account's last game connection ended; the next login (1002) gives
        /// it to the player as its profile's lastOfflineTime.
        /// </summary>
        public int OfflineTime;

        internal void EndSession()
        {
            if (Session != null)
                OfflineTime = (int)(TimeUtil.GetTime() / 1000);
            Session = null;
        }
    }
}
