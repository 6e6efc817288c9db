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

        public void Init()
        {
            PlayerMgr.Instance.Init();
            DailyRefreshMgr.Instance.Init();
        }

        public void Dispose()
        {
            // Shuts down the player, combat and daily refresh managers; only the player and daily
            // refresh managers are set up in Init.
            PlayerMgr.Instance.Dispose();
            CombatMgr.Instance.Dispose();
            DailyRefreshMgr.Instance.Dispose();
        }
    }
}
