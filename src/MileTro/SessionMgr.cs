using Ixvera.Gs;
using Swift.Lib;
using SwiftFramework.Core;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class SessionMgr
    {
        public static SessionMgr Instance = new SessionMgr();

        // The server's pushes of the session that the managers apply: the daily and the weekly
        // reset, and a shop or select-card activity starting or ending.
        public const ushort GS2C_RefreshDaily = 1812;
        public const ushort GS2C_RefreshWeekly = 1813;
        public const ushort GS2C_ShoppingActivity = 1811;
        public const ushort GS2C_SelectCardActivity = 1814;

        public void Init()
        {
            PlayerMgr.Instance.Init();
            DailyRefreshMgr.Instance.Init();
            WeeklyRefreshMgr.Instance.Init();
            // A session made again without a Dispose between must not get each push twice.
            UnregisterPushes();
            MessageDispatcher.RegisterCallback(GS2C_RefreshDaily, OnMsgRefresh);
            MessageDispatcher.RegisterCallback(GS2C_RefreshWeekly, OnMsgRefresh);
            MessageDispatcher.RegisterCallback(GS2C_ShoppingActivity, OnMsgRefresh);
            MessageDispatcher.RegisterCallback(GS2C_SelectCardActivity, OnMsgRefresh);
        }

        public void Dispose()
        {
            // Shuts down the player, combat and refresh managers; the combat manager is set up by
            // the loading, not in Init.
            PlayerMgr.Instance.Dispose();
            CombatMgr.Instance.Dispose();
            DailyRefreshMgr.Instance.Dispose();
            WeeklyRefreshMgr.Instance.Dispose();
            UnregisterPushes();
        }

        private void UnregisterPushes()
        {
            MessageDispatcher.UnregisterCallback(GS2C_RefreshDaily, OnMsgRefresh);
            MessageDispatcher.UnregisterCallback(GS2C_RefreshWeekly, OnMsgRefresh);
            MessageDispatcher.UnregisterCallback(GS2C_ShoppingActivity, OnMsgRefresh);
            MessageDispatcher.UnregisterCallback(GS2C_SelectCardActivity, OnMsgRefresh);
        }

        private void OnMsgRefresh(ushort msgId, Dbase args)
        {
            switch (msgId)
            {
                case GS2C_RefreshDaily:
                    DailyRefreshMgr.Instance.OnMsgRefreshDaily(args);
                    break;
                case GS2C_RefreshWeekly:
                    WeeklyRefreshMgr.Instance.OnMsgRefreshWeekly(args);
                    break;
                case GS2C_ShoppingActivity:
                    ShopMgr.Instance.OnMsgRefreshShopActivity(args);
                    break;
                case GS2C_SelectCardActivity:
                    SelectCardActivityMgr.Instance.OnMsgRefreshShopActivity(args);
                    break;
            }
        }
    }
}
