/*
 * Applies a daily-reset payload to the current player. It reads up to seven named sub-records from
 * the message and passes each one that is present to the player's Refresh. Once all of them are
 * applied, it raises onDailyRefresh. Both Init and Dispose clear that event, so listeners must
 * subscribe after Init.
 */
using Ixvera.Gs;
using Swift.Lib;
using SwiftFramework.Core;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class DailyRefreshMgr
    {
        public static DailyRefreshMgr Instance = new DailyRefreshMgr();

        public Action onDailyRefresh;

        public void Init()
        {
            onDailyRefresh = null;
        }

        public void Dispose()
        {
            onDailyRefresh = null;
        }

        public void OnMsgRefreshDaily(Dbase args)
        {
            if (args == null)
                return;
            var player = PlayerMgr.Instance.Player;
            // Without a loaded player, the payload is dropped and listeners are not told.
            if (player == null)
                return;

            var dbProfile = args.QueryDbase("profile");
            var dbStage = args.QueryDbase("stage");
            var dbStageHard = args.QueryDbase("stageHard");
            var dbShopping = args.QueryDbase("shopping");
            var dbShoppingD = args.QueryDbase("shoppingD");
            var dbDailyTask = args.QueryDbase("dailyTask");
            var dbAdReward = args.QueryDbase("adReward");

            if (dbProfile != null)
                player.Refresh(dbProfile);
            if (dbStage != null)
                player.Refresh(dbStage);
            if (dbStageHard != null)
                player.Refresh(dbStageHard);
            if (dbShopping != null)
                player.Refresh(dbShopping);
            if (dbShoppingD != null)
                player.Refresh(dbShoppingD);
            if (dbDailyTask != null)
                player.Refresh(dbDailyTask);
            if (dbAdReward != null)
                player.Refresh(dbAdReward);

            // Raised only after every present section is applied, so handlers see the refreshed
            // state.
            if (onDailyRefresh != null)
                onDailyRefresh();
        }
    }
}
