using Ixvera.Gs;
using Swift;
using Swift.Lib;
using Swift.Server;

namespace MileTro
{
    /// <summary>
    /// The rewarded ads. While the player has an ad reward left today (each reward has its daily
    /// count), the dragon of the main screen (ADDragon) flies with it; clicking the dragon offers
    /// the reward (AdvertisementDlg), playing the video is the ad network's (TgsdkMgr), and a
    /// video watched to the end claims the reward from the server. The reward an ad gives is the
    /// "bonus" the server put in the player's ad reward record.
    /// </summary>
    public class AdvertisementMgr
    {
        public static AdvertisementMgr Instance = new AdvertisementMgr();

        // Request: the reward of a watched ad {id}; the answer carries its bonus.
        public const ushort C2GS_AdReward = 4050;

        // The ad reward the dragon offers now.
        private AdRewardData current;

        /// <summary>
        /// Picks one of today's ad rewards still left and shows the dragon with it; with none
        /// left the dragon goes.
        /// </summary>
        public void ShowAdDragon()
        {
            PlayerData player = PlayerMgr.Instance.Player;
            current = null == player ? null : CommonLayerExtra.GetAdReward(player);
            if (null == ADDragon.Current)
            {
                return;
            }
            ADDragon.Current.SetVisible(null != current);
        }

        /// <summary>
        /// The dragon was clicked: offers its reward.
        /// </summary>
        public void OnDragonClick()
        {
            if (null == current)
            {
                return;
            }
            var go = DlgMgr.Instance.OpenDlg("AdvertisementDlg", DlgGroup.Top);
            if (null != go)
            {
                go.GetComponent<AdvertisementDlg>().SetData(current.Export().QueryDbaseArray("bonus"));
            }
        }

        /// <summary>
        /// The ad network says the video was watched to the end: claims the offered reward.
        /// </summary>
        public void OnAdWatched()
        {
            if (null == current)
            {
                return;
            }
            GameSession.Instance.SendAsyn(C2GS_AdReward, new Dbase("id", int.Parse(current.Index)), (response) =>
            {
                if (!RpcResponseUtil.IsSuccessAll(response))
                {
                    WarningMgr.Instance.WarningTip(response);
                    return;
                }
                Dbase[] bonus = response.QueryDbaseArray("bonus");
                if (null != bonus && null != PlayerMgr.Instance.Player)
                {
                    BonusMgr.Instance.DoBonus(PlayerMgr.Instance.Player, bonus, "ad");
                    DlgUtil.OpenBoxDlg(bonus);
                }
                ShowAdDragon();
            });
        }
    }
}
