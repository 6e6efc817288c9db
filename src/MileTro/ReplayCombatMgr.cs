/*
 * Starts combat replays from a client and a server Dbase, raising the static onBeginReplayCombat
 * callback and then handing both to CombatMgr.
 */
using Ixvera.Gs;
using Swift.Lib;
using XLua;

namespace MileTro{

[Hotfix]
public class ReplayCombatMgr {
    public static ReplayCombatMgr Instance = new ReplayCombatMgr();

    public static System.Action onBeginReplayCombat = null;

    public void CreateReplayCombat(Dbase clientDb,Dbase serverDb){
        if(onBeginReplayCombat!=null)
            onBeginReplayCombat();

        CombatMgr.Instance.CreateCombatReplay(clientDb,serverDb);
    }

    public void ReplayCombatAgain(Dbase clientDb,Dbase serverDb){
        // The new replay is started from the callback passed to LeaveReplayCombat, not right after
        // this call returns.
        CombatMgr.Instance.LeaveReplayCombat(() => {
            if(onBeginReplayCombat!=null)
                onBeginReplayCombat();
            CreateReplayCombat(clientDb,serverDb);
        });
    }
}

}
