// Stand-in for the game's server, login part: the version config (1013), the login server's login and re-login (1000, 1001) and the game server's login and re-login (1002, 1003, then push 1009).
using System;
using System.Security.Cryptography;
using MileTro;
using Swift;
using Swift.Lib;
using Swift.Server;

namespace MileTroServer
{
    /// <summary>
    /// Guests only: an account is made on its first 1000 (platform 0, or -1 for a typed debug
    /// account); a sign-in platform (Facebook, 1) is refused, as the sign-in service is not there.
    /// 1000/1001 hand out a ticket (tkt) for later re-logins and a one-use logincookie + seed that
    /// 1002/1003 must present on the game server (this same server, same port).
    /// </summary>
    public static class LoginHandlers
    {
        const string VersionMapFile = "Configs/Client/VersionMap_json.txt";
        const string OS = "Android";

        public static void Register(GameServer server)
        {
            server.Register(1013, (session, args) => VersionConfig(server));
            server.Register(1000, (session, args) => LoginLS(server, args));
            server.Register(1001, (session, args) => ReloginLS(server, args));
            server.Register(1002, (session, args) => LoginGS(server, session, args));
            server.Register(1003, (session, args) => ReloginGS(server, session, args));
        }

        /// <summary>
        /// The version map the client shipped with ("ClientVer_Android", "path"...). Settings
        /// "clientVersion" replaces the version (a newer one with no path makes the client too
        /// old); settings "patch" {version, dir} announces that version with a path from the
        /// shipped one, so the client downloads differ_&lt;shipped&gt;_&lt;version&gt;.txt.
        /// </summary>
        static Dbase VersionConfig(GameServer server)
        {
            Dbase map = ReadShippedVersionMap();
            if (map == null)
                return RpcResponseUtil.CommonError("PrepareRes14");
            string key = "ClientVer_" + OS;
            string shipped = map.QueryString(key);
            string version = server.Settings.QueryString("clientVersion", string.Empty);
            if (!string.IsNullOrEmpty(version))
                map[key] = version;
            Dbase patch = server.Settings.QueryDbase("patch");
            if (patch != null)
            {
                string target = patch.QueryString("version");
                Dbase path = map.QueryDbase("path") ?? new Dbase();
                path[shipped] = target;
                map["path"] = path;
                map[key] = target;
            }
            map["errType"] = 0;
            return map;
        }

        /// <summary>The client's own version map, from the package (not from a patch).</summary>
        internal static Dbase ReadShippedVersionMap()
        {
            ResourceMgr resources = ResourceMgr.Instance;
            if (!resources.ExistInPackage(VersionMapFile))
                return null;
            return SerializeUtil.BinaryDeserialize<Dbase>(resources.ReadBytesFromPackage(VersionMapFile));
        }

        internal static string ShippedVersion()
        {
            Dbase map = ReadShippedVersionMap();
            return map == null ? null : map.QueryString("ClientVer_" + OS);
        }

        /// <summary>
        /// {account, password, channel, channelId, deviceId, OS, DevModel, platform, [extra]} ->
        /// {account, platform, ip, port, logincookie, seed, tkt, distId}.
        /// </summary>
        static Dbase LoginLS(GameServer server, Dbase args)
        {
            string name = args.QueryString("account");
            int platform = args.QueryInt("platform");
            if (string.IsNullOrEmpty(name))
                return RpcResponseUtil.CommonError("InputAccount");
            if (platform != 0 && platform != -1)
                return RpcResponseUtil.CommonError("PlatformNotSupport");
            Account acc = server.FindAccount(name);
            if (acc == null)
            {
                acc = server.AddAccount(name, platform);
                GameServer.Log("new account {0} (device {1})", name, args.QueryString("deviceId"));
            }
            return IssueTokens(server, acc);
        }

        /// <summary>{account, channel, channelId, tkt, deviceId} -> as 1000.</summary>
        static Dbase ReloginLS(GameServer server, Dbase args)
        {
            Account acc = server.FindAccount(args.QueryString("account"));
            if (acc == null || string.IsNullOrEmpty(acc.Ticket) || acc.Ticket != args.QueryString("tkt"))
                return RpcResponseUtil.CommonError("LoginInvalid");
            return IssueTokens(server, acc);
        }

        /// <summary>
        /// {distId, logincookie, seed, account, platform, ..., clientVersion} -> the player (the
        /// PlayerData layout) plus {guid, newCreate, serTime, timeZone}. A new account gets a new
        /// player from settings "newPlayer"; a known one gets its player back, with the end of its
        /// last session as lastOfflineTime.
        /// </summary>
        static Dbase LoginGS(GameServer server, ClientSession session, Dbase args)
        {
            Account acc = CheckCookie(server, args);
            if (acc == null)
                return RpcResponseUtil.CommonError("LoginInvalid");
            bool newCreate = false;
            if (acc.Player == null)
            {
                acc.Player = NewPlayer(server, acc);
                newCreate = true;
                GameServer.Log("new player {0} for {1}", acc.Guid, acc.Name);
            }
            server.Bind(session, acc);
            if (acc.OfflineTime > 0)
                acc.Player.QueryDbase("profile")["lastOfflineTime"] = acc.OfflineTime;
            Dbase reply = PlayerReply(acc);
            reply["newCreate"] = newCreate;
            return reply;
        }

        /// <summary>
        /// {distId, logincookie, seed, account, guid, ...} -> as 1002; then push 1009 (the data is
        /// in step again).
        /// </summary>
        static Dbase ReloginGS(GameServer server, ClientSession session, Dbase args)
        {
            Account acc = CheckCookie(server, args);
            if (acc == null || acc.Player == null || acc.Guid != args.QueryString("guid"))
                return RpcResponseUtil.CommonError("LoginInvalid");
            server.Bind(session, acc);
            session.PushAfterReply(GameServer.PushSyncData, new Dbase("guid", acc.Guid));
            return PlayerReply(acc);
        }

        static Dbase IssueTokens(GameServer server, Account acc)
        {
            acc.Ticket = RandomToken();
            acc.LoginCookie = RandomToken();
            acc.Seed = RandomToken();
            Dbase reply = new Dbase();
            reply["errType"] = 0;
            reply["account"] = acc.Name;
            reply["platform"] = acc.Platform;
            reply["ip"] = GameServer.Host;
            reply["port"] = server.Port;
            reply["logincookie"] = acc.LoginCookie;
            reply["seed"] = acc.Seed;
            reply["tkt"] = acc.Ticket;
            reply["distId"] = server.Settings.QueryInt("distId");
            return reply;
        }

        /// <summary>The account whose cookie and seed these are; the cookie is used up.</summary>
        static Account CheckCookie(GameServer server, Dbase args)
        {
            Account acc = server.FindAccount(args.QueryString("account"));
            if (acc == null || string.IsNullOrEmpty(acc.LoginCookie))
                return null;
            if (acc.LoginCookie != args.QueryString("logincookie") || acc.Seed != args.QueryString("seed"))
                return null;
            if (args.QueryInt("distId") != server.Settings.QueryInt("distId"))
                return null;
            acc.LoginCookie = null;
            acc.Seed = null;
            return acc;
        }

        static Dbase NewPlayer(GameServer server, Account acc)
        {
            Dbase player = new Dbase();
            player.CopyDbase(server.Settings.QueryDbase("newPlayer"));
            player["guid"] = server.NewGuid();
            Dbase profile = player.QueryDbase("profile");
            if (profile == null)
            {
                profile = new Dbase();
                player["profile"] = profile;
            }
            profile["platform"] = acc.Platform;
            return player;
        }

        static Dbase PlayerReply(Account acc)
        {
            Dbase reply = new Dbase();
            reply.CopyDbase(acc.Player);
            reply["errType"] = 0;
            reply["guid"] = acc.Guid;
            reply["serTime"] = TimeUtil.GetTime();
            reply["timeZone"] = (long)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMilliseconds;
            return reply;
        }

        static string RandomToken()
        {
            byte[] bytes = new byte[12];
            RandomNumberGenerator.Fill(bytes);
            return BitConverter.ToString(bytes).Replace("-", string.Empty).ToLowerInvariant();
        }
    }
}
