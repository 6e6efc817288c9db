// Stand-in for the game's server, player requests of a logged-in game connection: naming the player (1008).
using Ixvera.Common;
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using Swift.Server;

namespace MileTroServer
{
    /// <summary>
    /// A change to the player is answered with the reply's "extraResponse": the records
    /// ({erId, para1}) the client applies to its PlayerData before the request's callback runs.
    /// </summary>
    public static class PlayerHandlers
    {
        /// <summary>ExtraResponseIds.RefreshSimpleData: para1 is one refresh record.</summary>
        const int ErRefreshSimpleData = 1;

        public static void Register(GameServer server)
        {
            server.Register(1008, (session, args) => SetName(server, session, args));
        }

        /// <summary>
        /// {name} -> the profile's new name and lastNameTime. Refused: a name the shared rules
        /// reject (NamedUtil, its tip as errDesc), the same name, a name another player has
        /// ("NameRepeated"), a rename within GlobalConst.NameCd of the last one ("NameInCd").
        /// </summary>
        static Dbase SetName(GameServer server, ClientSession session, Dbase args)
        {
            Account acc = session.Account;
            if (acc == null || acc.Player == null)
                return RpcResponseUtil.CommonError("NotLogin");
            string name = args.QueryString("name");
            string tip = NamedUtil.CheckNameValid(ref name, 12);
            if (!string.IsNullOrEmpty(tip))
                return RpcResponseUtil.CommonError(tip);
            Dbase profile = acc.Player.QueryDbase("profile");
            string oldName = profile.QueryString("name", string.Empty);
            if (name == oldName)
                return RpcResponseUtil.CommonError("SameNameTip");
            foreach (Account other in server.Accounts)
            {
                if (other != acc && other.Player != null && name == other.Player.QueryDbase("profile").QueryString("name"))
                    return RpcResponseUtil.CommonError("NameRepeated");
            }
            long now = TimeUtil.GetTime();
            if (!string.IsNullOrEmpty(oldName) && now - profile.QueryLong("lastNameTime") < GlobalConst.NameCd)
                return RpcResponseUtil.CommonError("NameInCd");
            Dbase changes = new Dbase("name", name, "lastNameTime", now);
            profile.CopyDbase(changes);
            GameServer.Log("{0} named {1}", acc.Guid, name);
            Dbase reply = new Dbase();
            reply["errType"] = 0;
            reply["extraResponse"] = new Dbase[] { RefreshRecord("profile", changes) };
            return reply;
        }

        /// <summary>An extra response that merges changes into one section of the player.</summary>
        internal static Dbase RefreshRecord(string key, Dbase changes)
        {
            return new Dbase("erId", ErRefreshSimpleData, "para1", new Dbase("key", key, "data", changes));
        }
    }
}
