using System;
using Ixvera.Common;
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using Swift.Server;

namespace MileTro
{
    /// <summary>
    /// Claims the rewards for stars collected (the legend cards of the star book). They are
    /// claimed in order: the profile holds the key of the next one, which the server moves on.
    /// </summary>
    public class CollectStarMgr
    {
        public static CollectStarMgr Instance = new CollectStarMgr();

        // Request: claim one star reward {key}; the answer carries its bonus.
        public const ushort C2GS_ClaimCollectStarReward = 4048;

        /// <summary>
        /// Claims the reward of that key when the rules allow it, shows what it gave, then runs
        /// onSuccess.
        /// </summary>
        public void GetReward(int key, Action onSuccess)
        {
            PlayerData player = PlayerMgr.Instance.Player;
            if (null == player)
            {
                return;
            }
            CollectStarRewardInfo info;
            string err = CommonLayerExtra.CheckClaimCollectStarReward(player, key, out info);
            if (!string.IsNullOrEmpty(err))
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(err));
                return;
            }
            GameSession.Instance.SendAsyn(C2GS_ClaimCollectStarReward, new Dbase("key", key), (response) =>
            {
                if (!RpcResponseUtil.IsSuccessAll(response))
                {
                    WarningMgr.Instance.WarningTip(response);
                    return;
                }
                Dbase[] bonus = response.QueryDbaseArray("bonus");
                if (null != bonus && null != PlayerMgr.Instance.Player)
                {
                    BonusMgr.Instance.DoBonus(PlayerMgr.Instance.Player, bonus, "collectStar");
                }
                if (null != onSuccess)
                {
                    onSuccess();
                }
                if (null != bonus && bonus.Length > 0)
                {
                    DlgUtil.OpenBoxDlg(bonus, DlgUtil.GetBoxType(bonus));
                }
            });
        }
    }
}
