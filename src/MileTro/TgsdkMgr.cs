using Together;

namespace MileTro
{
    /// <summary>
    /// The ad network (TGSDK) the rewarded videos come from: asks it for a video of the reward
    /// scene, and hears from it when the video closes.
    /// </summary>
    public class TgsdkMgr
    {
        public static TgsdkMgr Instance = new TgsdkMgr();

        // The ad scene of the rewarded videos.
        const string RewardScene = "reward";

        public TgsdkMgr()
        {
            TGSDK.AdCloseCallback = (scene, network, couldReward) => OnVideoFinished(couldReward);
        }

        public bool IsAdReady
        {
            get { return TGSDK.CouldShowAd(RewardScene); }
        }

        public void ShowAd()
        {
            if (!IsAdReady)
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("AdNotReady"));
                return;
            }
            TGSDK.ShowAd(RewardScene);
        }

        /// <summary>
        /// The video closed; completed tells whether it was watched to the end, which earns the
        /// reward.
        /// </summary>
        public void OnVideoFinished(bool completed)
        {
            if (completed)
            {
                AdvertisementMgr.Instance.OnAdWatched();
            }
        }
    }
}
