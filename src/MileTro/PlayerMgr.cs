using System;
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using Swift.Server;

namespace MileTro
{
    /// <summary>
    /// The logged-in player: PlayerData made from the game server's login reply (1002), made anew
    /// from the re-login reply (1003), plus what the client keeps beside it (the login data, the
    /// stage difficulty being played) and the events the views listen to.
    /// </summary>
    public class PlayerMgr
    {
        public static PlayerMgr Instance = new PlayerMgr();

        public static event Action onUnlockCardSlot;
        public static event Action onChangePortrait;
        public static event Action onChangeName;
        public static event Action onChangeDifficulty;
        public static event Action<Dbase> onBindAccount;

        /// <summary>
        /// account, ticket, guid, lsIp and lsPort of the last login; the re-login reads them.
        /// </summary>
        public Dbase LoginData { get; private set; }

        public PlayerData Player { get; private set; }

        /// <summary>1 normal, 2 difficult.</summary>
        public int CurrentStageDiffculty { get; private set; }

        public PlayerMgr()
        {
            LoginData = new Dbase();
            CurrentStageDiffculty = 1;
        }

        /// <summary>
        /// Runs when the session starts, after the player was made from the login reply.
        /// </summary>
        public void Init()
        {
            MessageDispatcher.RegisterCallback(1012, OnMsgBindAccount);
        }

        public void Dispose()
        {
            MessageDispatcher.UnregisterCallback(1012, OnMsgBindAccount);
            Player = null;
            CurrentStageDiffculty = 1;
        }

        public void CreatePlayerData(Dbase loginGsReply)
        {
            Player = new PlayerData(loginGsReply);
            CurrentStageDiffculty = 1;
        }

        /// <summary>
        /// After a re-login the server's state replaces the local one; the difficulty being played
        /// stays.
        /// </summary>
        public void ReBuildPlayerData(Dbase reloginGsReply)
        {
            Player = new PlayerData(reloginGsReply);
        }

        public void ChangeDiffculty(int diffculty)
        {
            CurrentStageDiffculty = diffculty;
            if (null != onChangeDifficulty)
            {
                onChangeDifficulty();
            }
        }

        /// <summary>
        /// Asks the server to unlock a card slot (it takes the runes); the views hear of it through
        /// onUnlockCardSlot once the player data has been changed.
        /// </summary>
        public void UnlockCardSlot(int slot)
        {
            Dbase args = new Dbase();
            args.Add("slot", slot);
            GameSession.Instance.SendAsyn(NetMessageID.C2GS_UnlockCardSlot, args, (response) =>
            {
                if (!RpcResponseUtil.IsSuccessAll(response))
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(RpcResponseUtil.Desc(response)));
                    return;
                }
                if (null != onUnlockCardSlot)
                {
                    onUnlockCardSlot();
                }
            }, true, 4000L, false);
        }

        /// <summary>
        /// True when the player owns the card and has the cards and coins for its next level.
        /// </summary>
        public bool CheckUpgradeCard(int id)
        {
            if (null == Player)
            {
                return false;
            }
            int needCards;
            int needCoins;
            return string.IsNullOrEmpty(CommonLayerExtra.CheckUpgradeCard(Player, id, false, out needCards, out needCoins));
        }

        public void OnChangeName()
        {
            if (null != onChangeName)
            {
                onChangeName();
            }
        }

        public void OnChangePortrait()
        {
            if (null != onChangePortrait)
            {
                onChangePortrait();
            }
        }

        /// <summary>
        /// The outcome of binding the account to a sign-in platform (asked with 1011) comes as a
        /// push once the platform has answered the server.
        /// </summary>
        private void OnMsgBindAccount(ushort msgId, Dbase args)
        {
            if (null != onBindAccount)
            {
                onBindAccount(args);
            }
        }
    }
}
