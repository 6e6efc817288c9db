/*
 * Applies a server message that adds or removes one select-card activity in the current player's
 * SelectCardActivity store, keyed by the id as a string, and notifies onSelectCardActivityRefresh
 * listeners.
 */
using System;
using System.Collections.Generic;
using MileTro;
using Ixvera.Gs;
using Swift.Lib;
using XLua;

namespace MileTro{

[Hotfix]
public class SelectCardActivityMgr {
    public static SelectCardActivityMgr Instance = new SelectCardActivityMgr();

    public static Action onSelectCardActivityRefresh = null;

    public void OnMsgRefreshShopActivity(Dbase args){
        // Messages that arrive before a player exists are dropped.
        if(PlayerMgr.Instance.Player==null)
            return;
        int id = args.QueryInt("id");
        if(args.QueryBoolean("remove")){
            PlayerMgr.Instance.Player.SelectCardActivity.Remove(id.ToString());
            if(onSelectCardActivityRefresh!=null)
                onSelectCardActivityRefresh();
        }
        else{
            string key = id.ToString();
            SelectCardStageData data = (SelectCardStageData)PlayerMgr.Instance.Player.SelectCardActivity.Query(key);
            // An existing entry is left unchanged and raises no refresh; only a new id builds its
            // data from args, e.g. id 7 is stored under key "7".
            if(data==null){
                CommonLayerExtra.CreateSelectCardActivityData(PlayerMgr.Instance.Player,key,args);
                if(onSelectCardActivityRefresh!=null)
                    onSelectCardActivityRefresh();
            }
        }
    }
}
}
