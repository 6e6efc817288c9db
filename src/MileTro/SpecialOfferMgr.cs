/*
 * Claims a special-offer reward by sending its key to the server, playing the "life" sound once
 * the reply passes CheckResult.
 */
using Ixvera.Gs;
using Swift.Lib;
using Swift.Server;
using XLua;

namespace MileTro{
[Hotfix]
public class SpecialOfferMgr {
    public static SpecialOfferMgr Instance = new SpecialOfferMgr();

    public void Init(){
		
	}

    public void ClaimSpecialOfferReward(string key){
		// A null or empty key sends nothing.
		if(string.IsNullOrEmpty(key))
			return;
		
		Dbase request = new Dbase();
		request.Add("key",key);
        GameSession.Instance.SendAsyn(4003,request, (Dbase response) => {
			if(!CheckResult(response))
				return;

			SoundMgr.Instance.PlayShot("life");
		},true,4000L,false);
	}

    /// <summary>
    /// A failed reply shows its localized description as a warning tip; a successful reply still
    /// returns false while the main stage is disabled, so no sound plays.
    /// </summary>
    private bool CheckResult(Dbase response){
        if(!RpcResponseUtil.IsSuccessAll(response)){
            WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(RpcResponseUtil.Desc(response)));
            return false;
        }
        Stage stage = StageMgr.Instance.GetStage(StageType.Main);
        if(!stage.IsEnable())
            return false;

        return true;
    }
}
}
