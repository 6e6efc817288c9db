using Swift;
using Swift.Lib;

namespace MileTro
{
    /// <summary>
    /// One login server of the channel: LoginDlg and DistServerSelecter pick one and log in there.
    /// </summary>
    public class ServerInfo
    {
        public string LoginIp;
        public int Port;
    }

    /// <summary>
    /// The channel the package was built for, read from the channel config shipped in the package:
    /// its name and id, which the login reports, and the list of its login servers.
    /// </summary>
    public class Channel
    {
        public static Channel Instance = new Channel();

        const string CfgName = "Configs/Client/ChannelCfg_json.txt";

        public string Name { get; private set; }
        public int Id { get; private set; }
        public ServerInfo[] Servers { get; private set; }

        public Channel()
        {
            Name = string.Empty;
            Servers = new ServerInfo[0];
        }

        /// <summary>
        /// Reads the channel config through ResourceMgr, so a patched copy wins over the packaged
        /// one; InitApk must have run. A missing or unreadable config leaves no server, logged.
        /// </summary>
        public void InitChannelCfg()
        {
            byte[] bytes = ResourceMgr.Instance.ReadBytes(CfgName);
            if (null == bytes)
            {
                LogManager.Instance.Error("can not find channel config: {0}", CfgName);
                return;
            }
            Dbase db = SerializeUtil.BinaryDeserialize<Dbase>(bytes);
            if (null == db)
            {
                LogManager.Instance.Error("bad channel config: {0}", CfgName);
                return;
            }
            Name = db.QueryString("channel", string.Empty);
            Id = db.QueryInt("channelId");
            ServerInfo[] servers = db.QueryArray<ServerInfo>("servers");
            Servers = null != servers ? servers : new ServerInfo[0];
        }
    }
}
