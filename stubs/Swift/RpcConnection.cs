// Stand-in for the Swift framework (Swift.RpcConnection): one RPC connection over TCP on loopback; frames of message id + Dbase, read on a socket thread and handed out on the owner's thread.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Swift.Lib;

namespace Swift
{
    /// <summary>
    /// Wire format, both ways: a frame is a 4-byte big-endian length of the rest, then one byte of
    /// kind (1 request, 2 response, 3 push), one byte of flags (1 = the payload is zlib-compressed),
    /// a 2-byte big-endian message id and the payload: the Dbase as UTF-8 JSON, or nothing for a
    /// null Dbase. A response carries the id of the request it answers; requests on one connection
    /// are answered in order. Payloads over 1024 bytes are compressed.
    /// A socket thread reads the frames into a queue; Poll hands them out, with the connect result
    /// and the loss of the connection, on whatever thread the owner polls from (the client polls on
    /// the engine's frames).
    /// </summary>
    public class RpcConnection
    {
        /// <summary>Event types of the NetEvent that Poll hands out.</summary>
        public const int kEventResponse = 1;
        public const int kEventPush = 2;
        public const int kEventRequest = 3;
        public const int kEventConnected = 4;
        public const int kEventConnectFailed = 5;
        public const int kEventConnectionLost = 6;

        public delegate void ConnectionLostCallback();

        const byte KindRequest = 1;
        const byte KindResponse = 2;
        const byte KindPush = 3;
        const byte FlagCompressed = 1;
        const int CompressAbove = 1024;
        const int HeaderLen = 4;

        static bool keepAlive;

        readonly ConcurrentQueue<Item> events = new ConcurrentQueue<Item>();
        readonly object sendLock = new object();
        Socket socket;
        volatile bool closed;
        int lost;

        class Item
        {
            internal NetEvent evt;
            internal Dbase data;
        }

        /// <summary>Turns TCP keep-alive on or off for the connections made after the call.</summary>
        public static void SetKeepAlive(bool keepAlive)
        {
            RpcConnection.keepAlive = keepAlive;
        }

        /// <summary>
        /// Starts connecting to ip:port; Poll later gives kEventConnected, or kEventConnectFailed
        /// with the reason as the data's "errDesc".
        /// </summary>
        public static RpcConnection Connect(string ip, int port)
        {
            RpcConnection conn = new RpcConnection();
            conn.MaxRecvPktLen = 1 << 20;
            IPAddress address;
            if (!IPAddress.TryParse(ip, out address))
            {
                conn.Enqueue(kEventConnectFailed, 0, new Dbase("errDesc", "bad address: " + ip));
                return conn;
            }
            Socket s = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            conn.socket = s;
            Thread thread = new Thread(() => conn.ConnectAndReceive(new IPEndPoint(address, port)));
            thread.IsBackground = true;
            thread.Name = "RpcConnection " + ip + ":" + port;
            thread.Start();
            return conn;
        }

        RpcConnection()
        {
        }

        /// <summary>A connection accepted by a server: already open, reading at once.</summary>
        public RpcConnection(Socket socket)
        {
            this.socket = socket;
            MaxRecvPktLen = 1 << 20;
            socket.NoDelay = true;
            Thread thread = new Thread(ReceiveLoop);
            thread.IsBackground = true;
            thread.Name = "RpcConnection " + socket.RemoteEndPoint;
            thread.Start();
        }

        /// <summary>The largest frame accepted; a longer one drops the connection.</summary>
        public int MaxRecvPktLen { get; set; }

        /// <summary>The next event, if any: its type and message id, and the Dbase it carries.</summary>
        public bool Poll(out NetEvent evt, out Dbase data)
        {
            Item item;
            if (events.TryDequeue(out item))
            {
                evt = item.evt;
                data = item.data;
                return true;
            }
            evt = null;
            data = null;
            return false;
        }

        public void SendRequest(ushort id, Dbase data)
        {
            Send(KindRequest, id, data);
        }

        public void SendResponse(ushort id, Dbase data)
        {
            Send(KindResponse, id, data);
        }

        public void SendPush(ushort id, Dbase data)
        {
            Send(KindPush, id, data);
        }

        /// <summary>Closes the socket; no kEventConnectionLost follows a close made here.</summary>
        public void Close()
        {
            closed = true;
            Socket s = socket;
            if (s == null)
                return;
            try
            {
                s.Shutdown(SocketShutdown.Both);
            }
            catch (Exception)
            {
            }
            s.Close();
        }

        void Send(byte kind, ushort id, Dbase data)
        {
            byte[] payload = data == null ? new byte[0] : Encoding.UTF8.GetBytes(data.ToString());
            byte flags = 0;
            if (payload.Length > CompressAbove)
            {
                payload = CompressUtil.SharpZipCompress(payload, 0, payload.Length);
                flags = FlagCompressed;
            }
            int bodyLen = 4 + payload.Length;
            byte[] frame = new byte[HeaderLen + bodyLen];
            WriteInt(frame, 0, bodyLen);
            frame[4] = kind;
            frame[5] = flags;
            frame[6] = (byte)(id >> 8);
            frame[7] = (byte)id;
            Buffer.BlockCopy(payload, 0, frame, 8, payload.Length);
            if (closed || socket == null)
                return;
            try
            {
                lock (sendLock)
                {
                    int sent = 0;
                    while (sent < frame.Length)
                        sent += socket.Send(frame, sent, frame.Length - sent, SocketFlags.None);
                }
            }
            catch (Exception e)
            {
                Lose(e.Message);
            }
        }

        void ConnectAndReceive(IPEndPoint endPoint)
        {
            try
            {
                socket.NoDelay = true;
                if (keepAlive)
                    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                socket.Connect(endPoint);
            }
            catch (Exception e)
            {
                if (!closed)
                    Enqueue(kEventConnectFailed, 0, new Dbase("errDesc", e.Message));
                return;
            }
            if (closed)
                return;
            Enqueue(kEventConnected, 0, null);
            ReceiveLoop();
        }

        void ReceiveLoop()
        {
            byte[] header = new byte[HeaderLen];
            try
            {
                while (!closed)
                {
                    if (!ReadFully(header, HeaderLen))
                    {
                        Lose("closed by peer");
                        return;
                    }
                    int bodyLen = ReadInt(header, 0);
                    if (bodyLen < 4 || bodyLen > MaxRecvPktLen)
                    {
                        Lose("bad frame length " + bodyLen);
                        return;
                    }
                    byte[] body = new byte[bodyLen];
                    if (!ReadFully(body, bodyLen))
                    {
                        Lose("closed by peer");
                        return;
                    }
                    byte kind = body[0];
                    byte flags = body[1];
                    ushort id = (ushort)((body[2] << 8) | body[3]);
                    Dbase data = null;
                    if (bodyLen > 4)
                    {
                        byte[] payload = (flags & FlagCompressed) != 0
                            ? CompressUtil.SharpZipDecompress(body, 4, bodyLen - 4)
                            : CopyOf(body, 4, bodyLen - 4);
                        data = Dbase.RestoreJson(Encoding.UTF8.GetString(payload));
                    }
                    int type = kind == KindResponse ? kEventResponse : kind == KindPush ? kEventPush : kEventRequest;
                    Enqueue(type, id, data);
                }
            }
            catch (Exception e)
            {
                Lose(e.Message);
            }
        }

        bool ReadFully(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = socket.Receive(buffer, read, count - read, SocketFlags.None);
                if (n <= 0)
                    return false;
                read += n;
            }
            return true;
        }

        void Lose(string reason)
        {
            if (closed || Interlocked.Exchange(ref lost, 1) != 0)
                return;
            try
            {
                socket.Close();
            }
            catch (Exception)
            {
            }
            Enqueue(kEventConnectionLost, 0, new Dbase("errDesc", reason));
        }

        void Enqueue(int type, ushort id, Dbase data)
        {
            Item item = new Item();
            item.evt = new NetEvent();
            item.evt.EventType = type;
            item.evt.RequestId = id;
            item.data = data;
            events.Enqueue(item);
        }

        static byte[] CopyOf(byte[] source, int offset, int count)
        {
            byte[] copy = new byte[count];
            Buffer.BlockCopy(source, offset, copy, 0, count);
            return copy;
        }

        static void WriteInt(byte[] buffer, int offset, int value)
        {
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }

        static int ReadInt(byte[] buffer, int offset)
        {
            return (buffer[offset] << 24) | (buffer[offset + 1] << 16) | (buffer[offset + 2] << 8) | buffer[offset + 3];
        }
    }
}
