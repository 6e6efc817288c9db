namespace MileTro
{
    /// <summary>
    /// The ad network (TGSDK) the rewarded videos come from. This build links no ad network, so
    /// no video is ever ready: asking for one says so. A network would call OnVideoFinished when
    /// its video closes.
    /// </summary>
    public class TgsdkMgr
    {
        public static TgsdkMgr Instance = new TgsdkMgr();

        public bool IsAdReady
        {
            get { return false; }
        }

        public void ShowAd()
        {
            if (!IsAdReady)
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("AdNotReady"));
                return;
            }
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
