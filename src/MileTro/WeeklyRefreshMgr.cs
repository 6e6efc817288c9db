/*
 * Handles the weekly refresh message by refreshing the current player from its profile Dbase, when
 * present, and then raising onWeeklyRefresh.
 */
using UnityEngine;
using System;

using Ixvera.Gs;
using Swift.Lib;
using Swift.Server;
using XLua;

namespace MileTro{
[Hotfix]
public class WeeklyRefreshMgr {
    public Action onWeeklyRefresh;

    public static WeeklyRefreshMgr Instance = new WeeklyRefreshMgr();

    /// <summary>
    /// Init and Dispose both clear every subscriber.
    /// </summary>
    public void Init(){
        onWeeklyRefresh = null;
    }

    public void Dispose(){
        onWeeklyRefresh = null;
    }

	public void OnMsgRefreshWeekly(Dbase args){
        if(args==null)
            return;
        Ixvera.Gs.PlayerData player = PlayerMgr.Instance.Player;
        if(player==null)
            return;
        Dbase profile = args.QueryDbase("profile");
        if(profile!=null){
            player.Refresh(profile);
        }

        // Listeners run even without a profile, but not when args or the player is null.
        if(onWeeklyRefresh!=null)
            onWeeklyRefresh();
    }
}

}
